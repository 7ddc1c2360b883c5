/*
 * Drives the CHK_Currency plug-in's Windows Forms screens, using the static helpers imported from
 * ZrCHKCommonFromTests for setup, hosting controls and running SQL. The constructor puts an
 * Attachment class (Up) and an Excel class (Doc) into the database once, each with one sample that
 * has rows in the common, flow and currency tables. Later tests add their own rows as they need
 * them. Modal windows opened by the code under test are met by ModalSteps, and its Messages list
 * lets tests assert what the user was told. Workbook makes throwaway .xlsx files, WaitFor pumps
 * the message loop until a condition holds, and All walks a control tree so that controls can be
 * found by type.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Model;
using NPOI.XSSF.UserModel;
using Xunit;
using ZrApplicationMap;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using static Enterprise.Tests.ZrCHKCommonFromTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// 016_CHKCurrency: the general check-class plug-in, loaded by the name CHK_Currency.dll for the
    /// Attachment (report upload) and Excel (office document) classes: the sample field saved
    /// and read back, the report panel, the sheets of an Excel report chosen, and the report
    /// template opened in the office document control.
    /// </summary>
    public class CHKCurrencyTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// These are the check-class codes of the two classes set up below. Samples YP-161 and
        /// YP-164 belong to Up, and YP-162 belongs to Doc.
        /// </summary>
        const string Up = "ZE16001", Doc = "ZE16002";

        public CHKCurrencyTests(StandInFixture standIn)
        {
            Setup(standIn);
            ApplicationData.ReportTempFolder = Path.Combine(ApplicationData.StartupPath, "Temp");
            var db = BRARITOR.Runtime.SQLObbeVik;
            // Checking only Up is enough, because both classes are inserted in the same loop.
            if (db.GetSingle($"SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='{Up}'").ToString() != "0") return;
            foreach (var (zr, cc, sample) in new[] { (Up, CheckClassifyEnum.Attachment, "YP-161"), (Doc, CheckClassifyEnum.Excel, "YP-162") })
            {
                // CheckClassify is stored as the enum's integer value, and the same value goes
                // into the class row and the sample row.
                int c = (int)cc;
                db.ExecuteSql($"INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,CheckClassify) VALUES('{FC}','{zr}','CHK_Currency.dll','T_CK_CheckCurrencyCommonInfo',{c})");
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,CheckItems,CheckItemsReal,Qty,SaveTime,CheckClassify) VALUES('{FC}','{zr}','WT-{sample}','{sample}','','','1',1,{c})");
                db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID) VALUES('{FC}','{zr}','{sample}')");
                // The currency row lives in the table that the class row names in TableNames, and
                // the first test reads 结构部位 back from it.
                db.ExecuteSql($"INSERT INTO T_CK_CheckCurrencyCommonInfo(FC,ZRCode,SampleID) VALUES('{FC}','{zr}','{sample}')");
            }
        }

        /// <summary>
        /// Each sheet gets its own name in cell A1. The GUID in the file name keeps files apart in
        /// the shared temp folder.
        /// </summary>
        static string Workbook(params string[] sheets)
        {
            string file = Path.Combine(Path.GetTempPath(), "chk-" + Guid.NewGuid().ToString("N") + ".xlsx");
            var book = new XSSFWorkbook();
            foreach (var s in sheets) book.CreateSheet(s).CreateRow(0).CreateCell(0).SetCellValue(s);
            using (var fs = File.Create(file)) book.Write(fs);
            return file;
        }

        /// <summary>
        /// Pumps pending window messages every 50 ms so that work queued on the UI thread can run.
        /// After 20 seconds it returns without failing, leaving the next assertion to report the
        /// timeout.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        [Fact]
        public void PlugInSavesTheSampleFieldAndItsReportPanelAsksForAFile()
        {
            // Loading the instance by class code gives the object from CHK_Currency.dll, as the
            // assembly-name check confirms.
            var cc = CheckClassGetInstance.GetCheckClassUIInstance(Up, FC, "YP-161");
            Assert.Equal("CHK_Currency", cc.GetType().Assembly.GetName().Name);
            cc.UserZrCode = Up;
            var si = cc.GetSampleInfoControl();
            using (var steps = new ModalSteps())
            using (Host(si))
            {
                si.DataInitial(CHKFromTypeEnum.CheckSampleInfo, Up, "", "YP-161", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Trial, Data2(Up, "YP-161"));
                C(si, "txb结构部位").Text = "三层梁板";
                // If the save fails, the message texts collected so far become the assertion
                // message.
                Assert.True(si.SaveData(out Dictionary<string, StringBuilder> front, out _, out Dictionary<string, List<SqlParameter>> p, out _), string.Join(";", steps.Messages));
                // GetCheckSampleSql builds the sample's save statement from the fragments SaveData
                // returned, taking p by ref. The parameter lists then go to Exec together with it.
                Exec(new BllCheckClassData().GetCheckSampleSql(Up, front, ref p, "YP-161", FC), p.Values.ToList());
            }
            Assert.Equal("三层梁板", Q("SELECT 结构部位 FROM T_CK_CheckCurrencyCommonInfo WHERE SampleID='YP-161'"));

            // The report panel of the same plug-in: nothing uploaded yet, so entry mode cannot delete
            // and preview asks for a file first.
            var pi = cc.GetProcessInfoControl();
            Assert.Equal("UcProcessInfo", pi.GetType().Name);
            pi.DataInitial(CHKFromTypeEnum.CheckResult, Up, "", "YP-161", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.录入, Data2(Up, "YP-161"));
            // A single null step meets the one modal window that the preview click opens, and that
            // window's text lands in Messages.
            using (var steps = new ModalSteps(new Action<Form>[] { null }))
            using (Host(pi))
            {
                Assert.Equal("未上传文件", C(pi, "lblFileName").Text);
                Assert.False(C(pi, "btnDelete").Enabled);
                ((Button)C(pi, "btnPreview")).PerformClick();
                Assert.Equal(new[] { "请选选择文件。" }, steps.Messages);
            }
        }

        [Fact]
        public void ReadOnlyReportPanelLetsTheStoredReportBeDownloadedButNotReplacedOrDeleted()
        {
            var db = BRARITOR.Runtime.SQLObbeVik;
            if (db.GetSingle("SELECT COUNT(*) FROM T_CK_CheckCurrencyCommonInfo WHERE SampleID='YP-164'").ToString() == "0")
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,CheckItems,CheckItemsReal,Qty,SaveTime,CheckClassify) VALUES('{FC}','{Up}','WT-YP-164','YP-164','','','1',1,{(int)CheckClassifyEnum.Attachment})");
                db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID) VALUES('{FC}','{Up}','YP-164')");
                // The file name goes into the 28d column, matching the age 28d that the panel is
                // opened with below.
                db.ExecuteSql($"INSERT INTO T_CK_CheckCurrencyCommonInfo(FC,ZRCode,SampleID,IsDel,ReportAttachmentFileName28d) VALUES('{FC}','{Up}','YP-164',0,N'检测报告.pdf')");
            }
            var cc = CheckClassGetInstance.GetCheckClassUIInstance(Up, FC, "YP-164");
            cc.UserZrCode = Up;
            var pi = cc.GetProcessInfoControl();
            // The sample's report panel opened read-only, its report already uploaded.
            pi.DataInitial(CHKFromTypeEnum.CheckResult, Up, "", "YP-164", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.只读, Data2(Up, "YP-164"));
            using (new ModalSteps())
            using (Host(pi))
            {
                Assert.Equal("检测报告.pdf", C(pi, "lblFileName").Text);
                Assert.True(C(pi, "btnDownLoad").Enabled);
                Assert.False(C(pi, "btnUpload").Enabled);
                Assert.False(C(pi, "btnDelete").Enabled);
            }
        }

        [Fact]
        public void SheetDialogKeepsTheChosenSheetsOnly()
        {
            string file = Workbook("原始记录", "附页", "草稿");
            using (var f = new CHK_Currency.FormSelectExcelSheet(file))
            using (var steps = new ModalSteps(d =>
            {
                var list = (CheckedListBox)C(d, "checkedListBox1");
                // The sheet names fill the list only after the dialog opens, so the step waits for
                // all three before touching the list.
                WaitFor(() => list.Items.Count == 3);
                // Nothing ticked: a warning, and the dialog stays.
                ((Button)C(d, "btnOk")).PerformClick();
                // Ticking 原始记录 and 附页 and pressing OK again closes the dialog with OK, and 草稿 is
                // left out.
                list.SetItemChecked(0, true); list.SetItemChecked(1, true);
                ((Button)C(d, "btnOk")).PerformClick();
            }, null))
            {
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                // Tag carries the path of a newly written workbook that holds only the ticked
                // sheets, in their original order.
                var kept = new XSSFWorkbook(File.OpenRead(f.Tag.ToString()));
                Assert.Equal("原始记录|附页", string.Join("|", Enumerable.Range(0, kept.NumberOfSheets).Select(i => kept.GetSheetName(i))));
                Assert.NotEqual(file, f.Tag);
                Assert.Equal(new[] { "请选择 Sheet 页。" }, steps.Messages);
            }
            // A workbook of one sheet needs no choice: the dialog closes with the file itself.
            string one = Workbook("原始记录");
            using (var f = new CHK_Currency.FormSelectExcelSheet(one))
            {
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                Assert.Equal(one, f.Tag);
            }
        }

        [Fact]
        public void OfficeScreenOpensTheReportTemplateInTheDocumentControl()
        {
            // The report template: a cell whose note names the sample field.
            var t = new XSSFWorkbook();
            // The note sits on B2 (row 1, column 1, both zero-based). The anchor only places the
            // note's box, from B2 to D5.
            var cell = t.CreateSheet("报告").CreateRow(1).CreateCell(1);
            var anchor = t.GetCreationHelper().CreateClientAnchor(); anchor.Col1 = 1; anchor.Row1 = 1; anchor.Col2 = 3; anchor.Row2 = 4;
            cell.CellComment = t.GetSheetAt(0).CreateDrawingPatriarch().CreateCellComment(anchor);
            cell.CellComment.String = new XSSFRichTextString("[结构部位]");
            var ms = new MemoryStream(); t.Write(ms, true);
            // The workbook bytes are stored as Doc's report template (ModelType 报告), with status 1
            // and not deleted.
            BRARITOR.Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_RP_ReportModelXls(ZrCode,FC,IsDel,Status,ModelType,ModelGuid,ModelFile,OrderNumber,SampleCount) VALUES(@Z,@F,0,1,N'报告','m-162',@M,1,1)",
                new[] { new SqlParameter("@Z", Doc), new SqlParameter("@F", FC), new SqlParameter("@M", ms.ToArray()) });
            // This is the value the template's note should pull in. The next test checks that it
            // reaches the cell.
            BRARITOR.Runtime.SQLObbeVik.ExecuteSql($"UPDATE T_CK_CheckCurrencyCommonInfo SET 结构部位=N'二层柱' WHERE SampleID='YP-162'");

            var cc = CheckClassGetInstance.GetCheckClassUIInstance(Doc, FC, "YP-162");
            cc.UserZrCode = Doc;
            CHKProessFormBase pi;
            // The office control is not registered here: the screen says so and tries to register it.
            List<string> register;
            // Creating the panel opens the two modal messages about the control, so two null steps
            // meet them and their texts are kept for the count below.
            using (var steps = new ModalSteps(null, null)) { pi = cc.GetProcessInfoControl(); register = steps.Messages; }
            Assert.Equal("UserProcessInfoDSOFramer", pi.GetType().Name);
            Assert.Equal(2, register.Count);
            using (var steps = new ModalSteps())
            using (Host(pi))
            {
                pi.DataInitial(CHKFromTypeEnum.CheckResult, Doc, "", "YP-162", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.录入, Data2(Doc, "YP-162"));
                // This is the same sequence as the next test, which sets CurrentTrustIDData
                // between this call and Shown.
                pi.AllDataInitialAddtionAfter();
                pi.Shown();
                var office = All(pi).OfType<AxDSOFramer.AxFramerControl>().Single();
                ((ToolStrip)C(pi, "toolStrip1")).Items["toolStripButton2"].PerformClick();
                Assert.True(File.Exists(office.DocumentFullName));
                Assert.False(office.Toolbars);
                Assert.Empty(steps.Messages);
            }
            // Form1 of the plug-in is checked on its own: it must hold exactly one office control.
            using (var f = new CHK_Currency.Form1()) { f.Show(); Assert.Single(All(f).OfType<AxDSOFramer.AxFramerControl>()); }
        }

        [Fact]
        public void OfficeScreenFillsTheNotedCellAndItsReportGoesToTheFtpServer()
        {
            var t = new XSSFWorkbook();
            var cell = t.CreateSheet("报告").CreateRow(1).CreateCell(1);
            var anchor = t.GetCreationHelper().CreateClientAnchor(); anchor.Col1 = 1; anchor.Row1 = 1; anchor.Col2 = 3; anchor.Row2 = 4;
            cell.CellComment = t.GetSheetAt(0).CreateDrawingPatriarch().CreateCellComment(anchor);
            cell.CellComment.String = new XSSFRichTextString("[结构部位]");
            var ms = new MemoryStream(); t.Write(ms, true);
            BRARITOR.Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_RP_ReportModelXls(ZrCode,FC,IsDel,Status,ModelType,ModelGuid,ModelFile,OrderNumber,SampleCount) VALUES(@Z,@F,0,1,N'报告','m-163',@M,1,1)",
                new[] { new SqlParameter("@Z", Doc), new SqlParameter("@F", FC), new SqlParameter("@M", ms.ToArray()) });
            BRARITOR.Runtime.SQLObbeVik.ExecuteSql($"UPDATE T_CK_CheckCurrencyCommonInfo SET 结构部位=N'二层柱' WHERE SampleID='YP-162'");
            string root = Path.Combine(Path.GetTempPath(), "chk-ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // Binding port 0 lets the system pick a free port. The listener is stopped at once so
            // that ftpd.py can bind the same port, which the settings now name.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            ApplicationData.FileExplainFtpAddress = "127.0.0.1";
            ApplicationData.FileExplainFtpPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var ftpd = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/usr/bin/python3", $"\"{Path.Combine(StandInFixture.Bin, "ftpd.py")}\" {ApplicationData.FileExplainFtpPort} \"{root}\"") { UseShellExecute = false, RedirectStandardError = true });
            // Reading standard error asynchronously, even with an empty handler, keeps the
            // redirected pipe drained so the server never blocks on a full pipe.
            ftpd.ErrorDataReceived += (s, e) => { };
            ftpd.BeginErrorReadLine();

            var cc = CheckClassGetInstance.GetCheckClassUIInstance(Doc, FC, "YP-162");
            cc.UserZrCode = Doc;
            CHKProessFormBase pi;
            // These are the same two messages as in the previous test, met and dropped.
            using (new ModalSteps(null, null)) pi = cc.GetProcessInfoControl();
            try
            {
                using (var steps = new ModalSteps())
                using (Host(pi))
                {
                    pi.DataInitial(CHKFromTypeEnum.CheckResult, Doc, "", "YP-162", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.录入, Data2(Doc, "YP-162"));
                    pi.AllDataInitialAddtionAfter();
                    // The trust's samples, as the process screen (018 FormProcess) hands them to its panels.
                    pi.CurrentTrustIDData = new BllCheckClassData().GetSampleData(Doc, "WT-YP-162", FC, true);
                    pi.Shown();
                    var office = All(pi).OfType<AxDSOFramer.AxFramerControl>().Single();
                    var bar = (ToolStrip)C(pi, "toolStrip1");
                    bar.Items["toolStripButton2"].PerformClick();
                    // 报告操作 → 重新获取样品信息 writes the sample's values into the noted cells.
                    ((ToolStripDropDownButton)bar.Items["toolStripDropDownButton1"]).DropDownItems["重新获取样品信息ToolStripMenuItem"].PerformClick();
                    // B2 was empty in the template, so its value here can only have come from the
                    // sample row.
                    using (var f = File.OpenRead(office.DocumentFullName))
                        Assert.Equal("二层柱", new XSSFWorkbook(f).GetSheetAt(0).GetRow(1).GetCell(1).StringCellValue);

                    // Saving the trial uploads the report to the file server.
                    Assert.Null(pi.SaveSqlAddition(out _, out _).Error);
                    string sent = Directory.GetFiles(root, "*", SearchOption.AllDirectories).Single();
                    Assert.Equal(File.ReadAllBytes(office.DocumentFullName), File.ReadAllBytes(sent));
                    // Only the bare file name is stored, in the 28d column that matches the age
                    // passed to DataInitial.
                    Assert.Equal(Path.GetFileName(office.DocumentFullName), Q("SELECT ReportAttachmentFileName28d FROM T_CK_CheckCurrencyCommonInfo WHERE SampleID='YP-162'"));
                    Assert.Empty(steps.Messages);
                }
            }
            finally
            {
                // The finally block stops the server even when an assertion fails, and the bounded
                // wait keeps a stuck process from hanging the run.
                ftpd.Kill();
                ftpd.WaitForExit(5000);
            }
        }

        /// <summary>
        /// Walks depth-first, yielding each child before its own children. c itself is not
        /// included.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Returns the row data of one sample, which DataInitial takes as its last argument. The
        /// FTP test's call passes a trust ID instead.
        /// </summary>
        static System.Data.DataTable Data2(string zr, string sample) => new BllCheckClassData().GetSampleData(zr, sample, FC);
    }
}
