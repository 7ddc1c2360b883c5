/*
 * Drives the print preview and printer settings screens by reaching their private controls and
 * click handlers through reflection. The first test writes a two-page PDF with iTextSharp and a
 * one-paragraph Word file with NPOI, queues both in FormPrint, and checks the page count of the
 * merged PDF that appears in the folder. The other tests fill FormSet for the print types listed
 * in T_SYS_SystemConfig and read the saved values back through PrinterParams. DialogCloser answers
 * the message boxes the handlers raise and keeps their texts, so a test can count them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;
using ZrApplicationMap;
using ZrPrinter;

namespace Enterprise.Tests
{
    /// <summary>
    /// 024_ZrPrinter: the print preview that merges the chosen files by their copies, and the
    /// printer settings screen with what PrinterParams reads back, against the stand-in.
    /// </summary>
    public class ZrPrinterTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// The StandInFixture folder where the test PDFs are written; the merge test finds its
        /// output by comparing the *.pdf files in it before and after.
        /// </summary>
        private readonly string folder;

        public ZrPrinterTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            // 'ZR001ZR' is the same FC that the configuration rows inserted below carry and that
            // the lookups filter on.
            ApplicationData.FC1 = "ZR001ZR";
            folder = standIn.Folder;
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for a misspelt name, so a
        /// typo ends in a NullReferenceException rather than a failed assertion.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls a private event handler with a null sender and EventArgs.Empty, the way the wired
        /// click event would call it but without a real control as sender.
        /// </summary>
        private static void Click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        [Fact]
        public void PrintMergesTheCheckedFilesByTheirCopies()
        {
            // A.pdf gets two pages because NewPage falls between its two paragraphs; the page
            // count at the end depends on this.
            string a = Path.Combine(folder, "A.pdf");
            var pdf = new Document();
            PdfWriter.GetInstance(pdf, new FileStream(a, FileMode.Create));
            pdf.Open();
            pdf.Add(new Paragraph("A 1"));
            pdf.NewPage();
            pdf.Add(new Paragraph("A 2"));
            pdf.Close();
            string c = Path.Combine(folder, "C.docx");
            var docx = new NPOI.XWPF.UserModel.XWPFDocument();
            docx.CreateParagraph().CreateRun().SetText("记录表 C");
            using (var fs = File.Create(c)) docx.Write(fs);

            var form = new FormPrint();
            // The second argument is the number of copies: two of A and one of C.
            form.AddPrintFile(a, 2, "报告A");
            form.AddPrintFile(c, 1, "记录表C");
            form.GetForm();
            form.Show();
            Application.DoEvents();
            var list = Field<ListView>(form, "listView1");
            // The third column of the Word file's row names C.pdf in the same folder, so the form
            // turns the .docx into a PDF before listing it.
            Assert.Equal(Path.Combine(folder, "C.pdf"), list.Items[1].SubItems[2].Text);
            list.FocusedItem = list.Items[1];
            // The handler shows the focused row, so FocusedItem has to be set first for the viewer
            // to load C.pdf.
            Click(form, "listView1_Click");
            Assert.Equal(list.Items[1].SubItems[2].Text, Field<AxAcroPDFLib.AxAcroPDF>(form, "axAcroPDF1").Text);

            // Taken after C.pdf already exists, so the merge's output is the only new PDF found
            // afterwards.
            var before = Directory.GetFiles(folder, "*.pdf");
            using (new DialogCloser(DialogResult.OK))
            {
                Click(form, "合并打印ToolStripMenuItem_Click");
                string merged = Directory.GetFiles(folder, "*.pdf").Except(before).Single();
                // 5 pages = 2 copies × 2 pages of A + 1 copy × 1 page of C.
                Assert.Equal(5, new PdfReader(merged).NumberOfPages);

                foreach (ListViewItem item in list.Items) item.Checked = false;
                // With every row unchecked the second merge writes nothing, so the folder still
                // holds just the one new PDF.
                Click(form, "合并打印ToolStripMenuItem_Click");
                Assert.Equal(before.Length + 1, Directory.GetFiles(folder, "*.pdf").Length);
                form.Close();
            }
        }

        [Fact]
        public void SettingsAreSavedPerPrintTypeAndReadBack()
        {
            string ini = Path.Combine(Application.StartupPath, "Printer.ini");
            // Starts without the ini, so a save that is refused can be seen by the file staying
            // absent.
            File.Delete(ini);
            // The comma-separated value becomes the items of cmbPrintName in the order given.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_SystemConfig (ConfigKey, ConfigValue, Tag, Classify, FC) VALUES ('打印类型', N'报告打印,封面打印', N'系统', 1, 'ZR001ZR')");
            var form = new FormSet();
            var names = Field<ComboBox>(form, "cmbPrintName");
            Assert.Equal(new object[] { "报告打印", "封面打印" }, names.Items.Cast<object>().ToArray());
            // No printer is installed here: the list gets one, as the system would list it.
            var printer = Field<ComboBox>(form, "cmbPrinter");
            printer.Items.Add("HP-LaserJet");
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                form.Show();
                // No printer has been chosen yet: the save shows one message and writes no ini.
                Click(form, "btnSave_Click");
                Assert.Single(closer.Texts);
                Assert.False(File.Exists(ini));

                printer.Text = "HP-LaserJet";
                Field<ComboBox>(form, "cmbPrintType").Text = "按顺序打印";
                Field<NumericUpDown>(form, "nudReportPrintCount").Value = 2;
                Field<CheckBox>(form, "chkDouble").Checked = true;
                Field<ComboBox>(form, "cmbPageMode1").Text = "双面打印";
                Field<ComboBox>(form, "cmbPageSelect1").Text = "指定页";
                Field<NumericUpDown>(form, "nudToPage1").Value = 2;
                Field<ComboBox>(form, "cmbPageMode2").Text = "单面打印";
                Field<ComboBox>(form, "cmbPageSelect2").Text = "剩余页";
                Click(form, "btnSave_Click");

                // Index 1 is 封面打印. Its settings are saved separately from those of 报告打印, which are
                // read back afterwards unchanged.
                names.SelectedIndex = 1;
                printer.Text = "HP-LaserJet";
                Field<NumericUpDown>(form, "nudReportPrintCount").Value = 1;
                Field<CheckBox>(form, "chkDouble").Checked = false;
                Click(form, "btnSave_Click");
                form.Close();
            }
            var report = new PrinterParams("报告打印");
            Assert.Equal("HP-LaserJet", report.Name);
            Assert.Equal(PrintMode.按顺序打印, report.Mode);
            Assert.Equal(2, report.ReportCount);
            Assert.True(report.DoubleMode.IsOpenDouble);
            Assert.Equal(PageSelect.指定页, report.DoubleMode.PageSelect1);
            Assert.Equal(2, report.DoubleMode.ToPage1);
            Assert.Equal(PageSelect.剩余页, report.DoubleMode.PageSelect2);
            var cover = new PrinterParams("封面打印");
            // cmbPrintType is never set for this print type, and 逐份打印 is what PrinterParams reads
            // back for it.
            Assert.Equal(PrintMode.逐份打印, cover.Mode);
            Assert.Equal(1, cover.ReportCount);
            Assert.False(cover.DoubleMode.IsOpenDouble);
            // Removes the ini so the next test again starts without one.
            File.Delete(ini);
        }

        [Fact]
        public void DuplexWithoutItsFirstPageRuleIsRefused()
        {
            string ini = Path.Combine(Application.StartupPath, "Printer.ini");
            File.Delete(ini);
            // The tests share one database and the other settings test inserts this row too, so it
            // is added only when it is missing, which keeps a single 打印类型 row.
            if (Runtime.SQLObbeVik.GetSingle("SELECT 1 FROM T_SYS_SystemConfig WHERE ConfigKey='打印类型' AND FC='ZR001ZR'") == null)
                Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_SystemConfig (ConfigKey, ConfigValue, Tag, Classify, FC) VALUES ('打印类型', N'报告打印,封面打印', N'系统', 1, 'ZR001ZR')");
            var form = new FormSet();
            var printer = Field<ComboBox>(form, "cmbPrinter");
            printer.Items.Add("HP-LaserJet");
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                form.Show();
                printer.Text = "HP-LaserJet";
                Field<ComboBox>(form, "cmbPrintType").Text = "按顺序打印";
                // Duplex is switched on while cmbPageMode1 and cmbPageSelect1 stay empty, and this
                // save must be refused with exactly one message.
                Field<CheckBox>(form, "chkDouble").Checked = true;
                Click(form, "btnSave_Click");
                form.Close();
                Assert.Single(closer.Texts);
            }
            Assert.False(File.Exists(ini));
        }
    }
}
