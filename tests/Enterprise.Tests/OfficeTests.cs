/*
 * Builds small Word and Excel files with NPOI and checks two consumers of them: the Aspose18ToPdf
 * converter and the UCExcel control. The converter's PDFs are opened with PdfSharp to prove each
 * has pages. The control must show the workbook's sheet name and cells after opening it on a shown
 * form. MakeWorkbook is shared by both tests and writes the two-row sheet whose values the control
 * test reads back. Each NewFolder call makes its own directory, so the tests never share files.
 */
using System.IO;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using prireRen;
using prireRen.OfficeToPdf;
using Xunit;
using ZrXlsControl;

namespace Enterprise.Tests
{
    public class OfficeTests
    {
        private static string NewFolder()
        {
            // GetRandomFileName gives a new name on every call, so repeated or parallel runs get
            // separate folders.
            string dir = Path.Combine(Path.GetTempPath(), "ent-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string MakeWorkbook(string dir)
        {
            string file = Path.Combine(dir, "台帐.xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("原始记录");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("试件编号");
            sheet.GetRow(0).CreateCell(1).SetCellValue("抗压强度(MPa)");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("S-01");
            sheet.GetRow(1).CreateCell(1).SetCellValue(36.1);
            // The stream is disposed before the path is returned, so the file is complete and
            // closed before anything opens it.
            using (var fs = File.Create(file)) book.Write(fs);
            return file;
        }

        [Fact]
        public void Aspose18ConvertsWordAndExcelToPdf()
        {
            string dir = NewFolder();
            string docx = Path.Combine(dir, "报告.docx");
            var doc = new XWPFDocument();
            doc.CreateParagraph().CreateRun().SetText("混凝土抗压强度检测报告");
            using (var fs = File.Create(docx)) doc.Write(fs);

            IOfficeToPdf converter = new Aspose18ToPdf();
            Assert.Equal("Aspose18", converter.Tag);
            foreach (string source in new[] { docx, MakeWorkbook(dir) })
            {
                string pdf = Path.ChangeExtension(source, ".pdf");
                // Convert returns null on success and a message otherwise. The PDF goes beside its
                // source with the same base name, so 报告.docx becomes 报告.pdf.
                Assert.Null(converter.Convert(source, pdf));
                // Opening the output with PdfSharp proves it parses as a PDF. The page count then
                // proves it is not empty.
                using (var read = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import))
                {
                    Assert.True(read.PageCount >= 1);
                }
            }

            // Other file types are refused with a message, not converted.
            string txt = Path.Combine(dir, "a.txt");
            File.WriteAllText(txt, "x");
            // The refusal only has to contain the extension; the rest of its wording is not fixed.
            Assert.Contains(".txt", converter.Convert(txt, Path.Combine(dir, "a.pdf")));
        }

        [Fact]
        public void ExcelControlOpensAWorkbook()
        {
            string file = MakeWorkbook(NewFolder());
            using (var form = new Form())
            {
                var excel = new UCExcel { Dock = DockStyle.Fill };
                form.Controls.Add(excel);
                // Show creates the window handles before Open is called. DoEvents then processes
                // queued messages before the cells are read.
                form.Show();
                excel.FpSpread1.Open(file);
                Application.DoEvents();

                Assert.Equal("原始记录", excel.FpSpread1.ActiveSheet.SheetName);
                Assert.Equal("S-01", excel.FpSpread1.ActiveSheet.Cells[1, 0].Value);
                Assert.Equal(36.1, System.Convert.ToDouble(excel.FpSpread1.ActiveSheet.Cells[1, 1].Value));
                // The getter must reflect the value just set.
                excel.ToolBarVisible = false;
                Assert.False(excel.ToolBarVisible);
                form.Close();
            }
        }
    }
}
