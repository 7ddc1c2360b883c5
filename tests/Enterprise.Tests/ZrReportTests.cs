using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BRARITOR.Model.Enums;
using NPOI.XSSF.UserModel;
using BRARITOR;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using TalriDex;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 023_ZrReport and 025_BRARITORReport: a sample's report made from its Word and from its Excel
    /// template held in the database, its bookmarks and notes filled from the sample's row, turned
    /// into PDF, stored on the file server (the FTP stand-in) and fetched again.
    /// </summary>
    public class ZrReportTests : IClassFixture<StandInFixture>, IDisposable
    {
        private const string FC = "ZR001ZR";
        private readonly string temp = Path.Combine(Path.GetTempPath(), "zr-report023-" + Guid.NewGuid().ToString("N"));
        private readonly Process ftpd;
        private static bool upgraded;

        public ZrReportTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            ApplicationData.FC1 = FC;
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.ReportTempFolder = temp;
            // Reports are kept for the whole trust and fetched by their stored path.
            ApplicationData.AllStepShowTrustReport = true;
            Directory.CreateDirectory(temp);
            var db = Runtime.SQLObbeVik;
            if (!upgraded)
            {
                // The tables as the sign-in's upgrade steps leave them.
                Assert.True(new Helper<IUp>().Up());
                upgraded = true;
            }
            // The template and tag columns that schema_060.sql's base tables leave out.
            addColumns(db, "T_RP_ReportModel", "ZrCode varchar(50)", "ModelFile image", "ModelFileName nvarchar(100)", "Status int", "UseWhere nvarchar(500)", "SampleCount int", "OrderNumber int");
            addColumns(db, "T_RP_ReportDataModel", "TagType nvarchar(20)", "Prefix nvarchar(50)", "Suffix nvarchar(50)", "DefaultValue nvarchar(100)", "UseWhere nvarchar(500)", "FormatDes varchar(50)");

            // The file server the reports go to.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Directory.CreateDirectory(Path.Combine(temp, "ftp"));
            ftpd = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{Path.Combine(StandInFixture.Bin, "ftpd.py")}\" {port} \"{Path.Combine(temp, "ftp")}\"") { UseShellExecute = false, RedirectStandardError = true });
            ftpd.ErrorDataReceived += (s, e) => { };
            ftpd.BeginErrorReadLine();
            System.Threading.Thread.Sleep(1000);
            ApplicationData.FileExplainFtpAddress = "127.0.0.1";
            ApplicationData.FileExplainFtpPort = port;
        }

        public void Dispose()
        {
            ftpd.Kill();
            ftpd.WaitForExit(5000);
        }

        private static void addColumns(BRARITOR.DB.AbstractDBHelper db, string table, params string[] columns)
        {
            var have = db.QueryTable($"SELECT * FROM {table} WHERE 1=0").Columns;
            foreach (var c in columns)
                if (!have.Contains(c.Split(' ')[0])) db.ExecuteSql($"ALTER TABLE {table} ADD {c}");
        }

        /// <summary>
        /// The samples of one trust, of the given classify, with one template of that report type
        /// and its tags (name, field), if any.
        /// </summary>
        private static void trust(string zrCode, string[] sampleIds, CheckClassifyEnum classify, string reportType, string fileName, byte[] template, params string[] tags)
        {
            var db = Runtime.SQLObbeVik;
            foreach (string id in sampleIds)
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(SampleID,SampleGuid,TrustID,ZRCode,FC,CheckClassify,IsDel) VALUES('{id}','{id}','WT-{sampleIds[0]}','{zrCode}','{FC}',{(int)classify},0)");
                db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(SampleID,SampleGuid,ZRCode,FC,IsDel) VALUES('{id}','{id}','{zrCode}','{FC}',0)");
            }
            if (template == null) return;
            string guid = Guid.NewGuid().ToString();
            db.ExecuteSql("INSERT INTO T_RP_ReportModel(ModelGuid,ZrCode,ModelType,ModelFile,ModelFileName,Status,IsDel,OrderNumber,SampleCount,FC) VALUES(@g,@z,@t,@f,@n,1,0,1,1,@fc)",
                new[] { new SqlParameter("@g", guid), new SqlParameter("@z", zrCode), new SqlParameter("@t", reportType), new SqlParameter("@f", template), new SqlParameter("@n", fileName), new SqlParameter("@fc", FC) });
            for (int i = 0; i < tags.Length; i += 2)
                db.ExecuteSql($"INSERT INTO T_RP_ReportDataModel(ModelGuid,ZrCode,TagName,GetField,TagType,Status,IsDel,FC) VALUES('{guid}','{zrCode}','{tags[i]}','{tags[i + 1]}','0',1,0,'{FC}')");
        }

        /// <summary>
        /// The file the report stored on the file server under its path (ServerPath).
        /// </summary>
        private string onServer(string column, string sampleId) =>
            Path.Combine(temp, "ftp", Runtime.SQLObbeVik.GetSingle($"SELECT {column} FROM T_RP_SampleReportData WHERE SampleId='{sampleId}'").ToString().TrimStart('/'));

        private static string documentXml(string file)
        {
            using (var zip = ZipFile.OpenRead(file))
            using (var reader = new StreamReader(zip.GetEntry("word/document.xml").Open())) return reader.ReadToEnd();
        }

        private static byte[] docx(string body)
        {
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    void entry(string name, string text) { using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(text); }
                    entry("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                    entry("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                    entry("word/_rels/document.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"/>");
                    entry("word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>" + body + "</w:body></w:document>");
                }
                return ms.ToArray();
            }
        }

        private static string bookmark(int id, string label, string name) =>
            $"<w:p><w:r><w:t xml:space=\"preserve\">{label}</w:t></w:r><w:bookmarkStart w:id=\"{id}\" w:name=\"{name}\"/><w:r><w:t>____</w:t></w:r><w:bookmarkEnd w:id=\"{id}\"/></w:p>";

        [Fact]
        public void WordReportIsFilledWithTheSampleFormatStoredAndFetched()
        {
            // One trust of two samples; the report shows the whole trust, a page a sample.
            trust("ZR023", new[] { "YP-023", "YP-024" }, CheckClassifyEnum.Develop, "报告", "报告.docx",
                docx("<w:p><w:r><w:t>检测报告</w:t></w:r></w:p>" + bookmark(1, "样品编号：", "样品编号") + bookmark(2, "委托编号：", "委托编号")),
                "样品编号", "SampleID", "委托编号", "TrustID");
            // The second sample's own format for its SampleID: 16 pt, centred; for its TrustID 10.5 pt.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_RP_SampleFormat(SampleId,FieldName,FiledFormat,ZrCode,FC) VALUES('YP-024','SampleID','字体大小=16;对齐方式=居中','ZR023','{FC}')");
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_RP_SampleFormat(SampleId,FieldName,FiledFormat,ZrCode,FC) VALUES('YP-024','TrustID','字体大小=10.5','ZR023','{FC}')");

            BaseResult made = BRARITOR.Report.Create.BySampleID("ZR023", "YP-023", "28d", FC, "报告");
            Assert.True(string.IsNullOrEmpty(made.Error), made.Error);
            string pdf = BRARITOR.Report.Get.BySampleIDPdf("ZR023", "28d", "YP-023", "报告", FC);
            Assert.True(File.Exists(pdf), pdf);
            Assert.Equal(2, new iTextSharp.text.pdf.PdfReader(pdf).NumberOfPages);
            Assert.Equal(File.ReadAllBytes(onServer("ServerPath", "YP-023")), File.ReadAllBytes(pdf));
            // The filled Word file of the last page kept beside it: the SampleID written in that
            // sample's format, the TrustID as it is.
            string xml = documentXml(onServer("SourceFileServerPath", "YP-023"));
            Assert.Matches("<w:jc w:val=\"center\" ?/>.*<w:sz w:val=\"32\" ?/>.*YP-024<", xml);
            Assert.Matches("<w:sz w:val=\"21\" ?/>.*>WT-YP-023<", xml);
        }

        [Fact]
        public void TagsWithNoBookmarkOrImageFileInTheTemplateAreSkipped()
        {
            string file = Path.Combine(temp, "报告.docx");
            File.WriteAllBytes(file, docx(bookmark(1, "样品编号：", "样品编号")));
            var doc = new Aspose.Words.Document(file);
            var set = new ZrReport.BookmarkSetValue("28d", null, "ZR023", FC, doc, new Aspose.Words.DocumentBuilder(doc));
            var row = new System.Data.DataTable();
            row.Columns.Add("SampleID");
            row.Rows.Add("YP-023");
            // An empty slot, an image tag and the page number, none with a bookmark here.
            set.SetBookmarkNullValue("强度", "", 0);
            set.SetBookmarkValue(1, 1, row.Rows[0], "ZR023", "", "", "YP-023", "页码", "0", "", "", "", "", "", FC, 0);
            set.SetBookmarkValue(1, 1, row.Rows[0], "ZR023", "", "", "YP-023", "签名", "1", "", "", "", "", "", FC, 0);
            Assert.Equal("____", doc.Range.Bookmarks["样品编号"].Text);

            // In an Excel template the image tag's note is there, but its value, the null text
            // "/", is no file.
            var book = new XSSFWorkbook();
            var cell = book.CreateSheet("报告").CreateRow(0).CreateCell(0);
            cell.CellComment = book.GetSheetAt(0).CreateDrawingPatriarch().CreateCellComment(book.GetCreationHelper().CreateClientAnchor());
            cell.CellComment.String = new XSSFRichTextString("签名");
            string xlsx = Path.Combine(temp, "报告.xlsx");
            using (var fs = File.Create(xlsx)) book.Write(fs);
            var workbook = new Aspose.Cells.Workbook(xlsx);
            new ZrReport.BookmarkSetValue("28d", null, "ZR023", FC, workbook).SetBookmarkValue(1, 1, row.Rows[0], "ZR023", "", "", "YP-023", "签名", "1", "", "", "", "", "", FC, 0);
            Assert.Equal(0, workbook.Worksheets[0].Pictures.Count);
        }

        [Fact]
        public void ASampleOfTheShippedClassLoadsItsPlugInAndGetsItsReport()
        {
            // A sample of the class Database/ ships (JC0001), numbered as the trust entry numbers it.
            trust("JC0001", new[] { "SN-0001" }, "JC0001".CheckClassify(FC, false), "报告", null, null);
            Assert.Equal("ZrCHKCommonXls", ZrCHKCommonFrom.CheckClassGetInstance.GetCheckClassUIInstance("JC0001", FC, "SN-0001").GetType().Assembly.GetName().Name);
            // 通过's report task, then 报告预览's look-up.
            BaseResult made = BRARITOR.Report.Create.BySampleID("JC0001", "SN-0001", "28d", FC, "报告");
            Assert.True(string.IsNullOrEmpty(made.Error), made.Error);
            Assert.True(File.Exists(BRARITOR.Report.Get.BySampleIDPdf("JC0001", "28d", "SN-0001", SampleFileEnum.报告.ToString(), FC)));
            Assert.Contains(">SN-0001<", documentXml(onServer("SourceFileServerPath", "SN-0001")));
        }

        [Fact]
        public void ExcelRecordOfTheTrustLeavesItsUploadSheetOutOfThePdf()
        {
            string record = SampleFileEnum.Record.ToString();
            trust("ZR025", new[] { "YP-025" }, CheckClassifyEnum.Template, record, null, null);
            // The trust's filled workbook as the record screen stores it: the record sheet and the
            // sheet of the data for the upload.
            var book = new XSSFWorkbook();
            book.CreateSheet("记录").CreateRow(0).CreateCell(0).SetCellValue("混凝土抗压强度检测记录");
            book.CreateSheet("hmupload").CreateRow(0).CreateCell(0).SetCellValue("上传数据");
            var ms = new MemoryStream();
            book.Write(ms);
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_RP_SampleReportDataXls(TrustID,ReportFile,ReportType,Days,ZrCode,IsDel,FC,SheetNames) VALUES('WT-YP-025',@f,@t,'28d','ZR025',0,@fc,'记录,hmupload')",
                new[] { new SqlParameter("@f", ms.ToArray()), new SqlParameter("@t", record), new SqlParameter("@fc", FC) });

            BaseResult made = BRARITOR.Report.Create.BySampleID("ZR025", "YP-025", "28d", FC, record);
            Assert.True(string.IsNullOrEmpty(made.Error), made.Error);
            string pdf = BRARITOR.Report.Get.BySampleIDPdf("ZR025", "28d", "YP-025", record, FC);
            // Only the record sheet is in the PDF: the upload sheet was hidden first.
            Assert.Equal(1, new iTextSharp.text.pdf.PdfReader(pdf).NumberOfPages);
            Assert.Equal(File.ReadAllBytes(onServer("ServerPath", "YP-025")), File.ReadAllBytes(pdf));
        }
    }
}
