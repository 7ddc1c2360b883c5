using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Model;
using NPOI.XSSF.UserModel;
using Xunit;
using ZrApplicationMap;
using ZrReportCommon;

namespace Enterprise.Tests
{
    /// <summary>
    /// 039_ZrReportCommon: the report templates' common bookmarks kept on their screen; an Excel
    /// and a Word template filled from a sample's row (a text and the sample's QR code), saved and
    /// turned into PDF, the PDFs joined; report attachments through the FTP server added to the
    /// report as pages.
    /// </summary>
    public class ZrReportCommonTests : IClassFixture<StandInFixture>
    {
        private const string FC = "ZR001ZR";
        private readonly string temp = Path.Combine(Path.GetTempPath(), "zr-report-" + Guid.NewGuid().ToString("N"));

        public ZrReportCommonTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = FC;
            ApplicationData.CurrentUserName = "admin";
            ApplicationData.ReportTempFolder = temp;
            Directory.CreateDirectory(temp);
            var db = Runtime.SQLObbeVik;
            // The bookmark columns that schema_060.sql's T_RP_CommonBookMark leaves out.
            var have = db.QueryTable("SELECT * FROM T_RP_CommonBookMark WHERE 1=0").Columns;
            foreach (var c in new[] { "TagName nvarchar(50)", "TagType tinyint", "Status tinyint", "UpdateTime datetime", "GetField nvarchar(50)", "DefaultValue nvarchar(100)", "FormatDes nvarchar(20)", "ImageSize nvarchar(50)" })
                if (!have.Contains(c.Split(' ')[0])) db.ExecuteSql("ALTER TABLE T_RP_CommonBookMark ADD " + c);
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM sysobjects WHERE name='T_RP_UploadFile'")) > 0) return;
            // The attachments' table as 060_TalriDex's steps make it at sign-in (V20180316, V20180622, V20200917; FC: V20180330).
            foreach (Match m in Regex.Matches(File.ReadAllText(source("060_TalriDex/src/Items/V20180316.cs")), "@\"((?:[^\"]|\"\")*)\""))
                db.ExecuteSql(m.Groups[1].Value.Replace("\"\"", "\""));
            db.ExecuteSql("ALTER TABLE T_RP_UploadFile ADD IsDel bit DEFAULT 0");
            db.ExecuteSql("ALTER TABLE T_RP_UploadFile ADD FtpPath varchar(255)");
            db.ExecuteSql("ALTER TABLE T_RP_UploadFile ADD FC varchar(100)");
        }

        private static string source(string path)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, path))) dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        private static void Click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        [Fact]
        public void BookmarksAreCheckedSavedAndSwitchedOff()
        {
            var form = new FormCommonBookmark();
            var grid = Field<DataGridView>(form, "dgvData");
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                form.Show();
                foreach (var r in new[] { new object[] { 0, "样品编号", "文本", "SampleID", "", "", "12*" }, new object[] { 0, "", "文本", "", "", "", "" }, new object[] { 0, "样签二维码", "图片", "SampleID", "", "", "80x80" } })
                    grid.Rows.Add(r);
                Click(form, "btnValidate_Click");
                // The blank name and the size that is not 宽*高 are marked; a size missing one side passes.
                Assert.Equal(Color.DarkOrange, grid.Rows[1].Cells["TagName"].Style.BackColor);
                Assert.Equal(Color.DarkOrange, grid.Rows[2].Cells["ImageSize"].Style.BackColor);
                Assert.Equal(Color.White, grid.Rows[0].Cells["ImageSize"].Style.BackColor);
                grid.Rows[2].Cells["ImageSize"].Value = "80*80";
                // The row without a name is left out with a warning (the second message), the others are saved.
                Click(form, "btnSave_Click");
                Assert.Equal(2, closer.Texts.Count);
                Assert.True(Convert.ToInt32(grid.Rows[2].Cells["RowID"].Value) > 0);
                // Read back from the database, then the first one switched off.
                Click(form, "btnQuery_Click");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => "样品编号".Equals(r.Cells["TagName"].Value));
                Assert.Equal("可用", row.Cells["Status"].Value);
                grid.ClearSelection();
                row.Selected = true;
                Click(form, "btnUpdate_Click");
                Assert.Equal("禁用", row.Cells["Status"].Value);
                form.Close();
            }
            var saved = BllCommonBookmark.GetCommonBookmarkField(FC);
            Assert.Equal(new[] { "样签二维码" }, saved.Keys.ToArray());
            Assert.Equal(1, saved["样签二维码"].TagType);
            Assert.Equal("80*80", saved["样签二维码"].ImageSize);
        }

        [Fact]
        public void TemplatesAreFilledFromTheSampleAndTurnedIntoOnePdf()
        {
            var bookmarks = new Dictionary<string, T_RP_CommonBookMark>
            {
                { "样品编号", new T_RP_CommonBookMark { TagName = "样品编号", TagType = 0, GetField = "SampleID" } },
                { "样签二维码", new T_RP_CommonBookMark { TagName = "样签二维码", TagType = 1, GetField = "SampleID", ImageSize = "60*60" } },
            };
            var data = new DataTable();
            data.Columns.Add("SampleID");
            data.Columns.Add("TrustID");
            data.Rows.Add("YP-039", "WT-039");
            var process = new ProcessOfficesTextBox(FC);

            // Excel: two text boxes holding the tags.
            string xlsx = Path.Combine(temp, "报告.xlsx");
            var book = new XSSFWorkbook();
            var drawing = (XSSFDrawing)book.CreateSheet("报告").CreateDrawingPatriarch();
            drawing.CreateTextbox(new XSSFClientAnchor(0, 0, 0, 0, 1, 1, 3, 2)).SetText("样品编号");
            drawing.CreateTextbox(new XSSFClientAnchor(0, 0, 0, 0, 1, 4, 3, 8)).SetText("样签二维码");
            using (var fs = File.Create(xlsx)) book.Write(fs);
            var cp = new CreateSampleFileParams();
            string xlsPdf = process.ProcessExcelFile(cp, "ZR039", "28d", new Aspose.Cells.Workbook(xlsx), xlsx, data.Rows[0], bookmarks, FC, "1");
            Assert.True(File.Exists(xlsPdf));
            using (var fs = File.OpenRead(cp.TemplateLastFilePath))
            {
                var shapes = ((XSSFSheet)new XSSFWorkbook(fs).GetSheetAt(0)).GetDrawingPatriarch().GetShapes();
                // The text tag holds the sample; the picture tag's box gave way to the QR code.
                Assert.Equal("YP-039", shapes.OfType<XSSFSimpleShape>().Single().Text);
                Assert.Single(shapes.OfType<XSSFPicture>());
            }

            // Word: the same tags in two text boxes.
            string docx = Path.Combine(temp, "报告.docx");
            writeDocx(docx, textBox("样品编号") + textBox("样签二维码"));
            string docPdf = process.ProcessWordFile(cp, "ZR039", "28d", new Aspose.Words.Document(docx), docx, data.Rows[0], bookmarks, FC, "2");
            Assert.True(File.Exists(docPdf));
            string xml;
            using (var zip = ZipFile.OpenRead(cp.TemplateLastFilePath))
            using (var reader = new StreamReader(zip.GetEntry("word/document.xml").Open())) xml = reader.ReadToEnd();
            Assert.Contains(">YP-039<", xml);
            Assert.Contains("<a:blip", xml);

            string joined = ReportTool.MergePdfFiles(new List<string> { xlsPdf, docPdf });
            Assert.Equal(2, new iTextSharp.text.pdf.PdfReader(joined).NumberOfPages);
        }

        private static string textBox(string text) =>
            "<w:p><w:r><w:pict><v:shape id=\"t\" style=\"width:120pt;height:30pt\"><v:textbox><w:txbxContent><w:p><w:r><w:t>" + text + "</w:t></w:r></w:p></w:txbxContent></v:textbox></v:shape></w:pict></w:r></w:p>";

        private static void writeDocx(string file, string body)
        {
            using (var zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                void entry(string name, string text) { using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(text); }
                entry("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                entry("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                entry("word/_rels/document.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"/>");
                entry("word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:v=\"urn:schemas-microsoft-com:vml\"><w:body><w:p><w:r><w:t>检测报告</w:t></w:r></w:p>" + body + "</w:body></w:document>");
            }
        }

        [Fact]
        public void AttachmentsGoThroughTheFtpServerIntoTheReport()
        {
            string root = Path.Combine(temp, "ftp");
            Directory.CreateDirectory(root);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var ftpd = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{Path.Combine(StandInFixture.Bin, "ftpd.py")}\" {port} \"{root}\"") { UseShellExecute = false, RedirectStandardError = true });
            ftpd.ErrorDataReceived += (s, e) => { };
            ftpd.BeginErrorReadLine();
            try
            {
                ApplicationData.FileExplainFtpAddress = "127.0.0.1";
                ApplicationData.FileExplainFtpPort = port;
                Thread.Sleep(1000);
                // The report's own file goes up and comes back.
                string report = Path.Combine(temp, "YP-F1.pdf");
                File.WriteAllBytes(report, new byte[] { 1, 2, 3 });
                var explain = FileExplainInstance.GetBySampleID("YP-F1", FC, "ZR039", "28d", FileExplainTagEnum.SampleReport, absoultePath: report);
                Assert.Null(Ftp.Upload(explain));
                // An older local copy of that name is replaced, not added to.
                File.WriteAllBytes(report + ".back", new byte[] { 9, 9 });
                Assert.Null(Ftp.Download(explain.UploadPath, report + ".back"));
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(report + ".back"));
                Assert.Equal("文件不存在", Ftp.Download(FC + "/none.pdf", report + ".none"));

                // A test photo goes up as the sample's attachment and comes into the report as a page.
                var pdf = new PdfSharp.Pdf.PdfDocument();
                pdf.AddPage();
                pdf.Save(report);
                string photo = Path.Combine(temp, "照片.png");
                using (var bmp = new Bitmap(40, 30)) bmp.Save(photo);
                var biz = new BllReportExcel();
                Assert.Null(biz.UploadAttachmentsToFtp("ZR039", "YP-F1", "28d", new List<string> { photo }, ReportAttachment.Classify[0], FC).Error);
                var result = new ProcessReportAttachment().Get(report, "ZR039", new List<string> { "YP-F1" }, "28d", "BG-039", FC);
                Assert.Null(result.Error);
                Assert.Equal(2, new iTextSharp.text.pdf.PdfReader(result.Result).NumberOfPages);
            }
            finally
            {
                ftpd.Kill();
                ftpd.WaitForExit(5000);
            }
        }
    }
}
