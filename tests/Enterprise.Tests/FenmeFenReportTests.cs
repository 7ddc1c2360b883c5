/*
 * Drives the report screens of the FenmeFen module end to end: each test seeds rows with SQL
 * through Runtime.SQLObbeVik, opens the real form, presses its buttons or calls its handlers
 * through reflection, and then checks the grid, the messages shown or the database. xUnit builds a
 * new instance for each test, so the constructor sets the user and folders every time, while the
 * base trust, sample, flow and report rows are inserted just once thanks to a lookup on the trust.
 * Modal dialogs are answered either by DialogCloser, which only sets a result, or by ModalSteps,
 * which is given actions for the dialogs a step opens and whose Messages are compared with the
 * expected prompts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using FenmeFen;
using FenmeFen.LockReport;
using FenmeFen.PrintLog;
using FenmeFen.Report;
using FenmeFen.ReportModify;
using FenmeFen.ReportReceive;
using FenmeFen.Submandate;
using FenmeFen.WebTrust;
using Xunit;
using ZrApplicationMap;
using ZrRegistration;

namespace Enterprise.Tests
{
    /// <summary>
    /// 046_FenmeFen, the report half: the report ledger, printing and viewing refused by the licence
    /// check and the print it would record, the print log, receiving, locked reports, modification requests, sub-mandates,
    /// the web trusts, other sites' reports and the supervision upload, against the stand-in.
    /// </summary>
    public class FenmeFenReportTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Code is SelviLiaTests.Code, the ZRCode the seeded rows use; every other id carries 046
        /// so this class's rows can be picked out from other tests' rows in the shared database.
        /// </summary>
        private const string Code = SelviLiaTests.Code, Trust = "WT046", Report = "BG046", Sample = "YP046", Project = "pg-046";
        private readonly StandInFixture standIn;

        public FenmeFenReportTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            // SelviLiaTests.Setup prepares the fixture; the current user, report temp folder and
            // user config path are then set in ApplicationData before any form is built.
            SelviLiaTests.Setup(standIn);
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.ReportTempFolder = System.IO.Path.Combine(standIn.Folder, "Temp");
            ApplicationData.PathConfigUser = standIn.Folder;
            var db = Runtime.SQLObbeVik;
            // The fixture outlives each test instance, so once the trust row exists the
            // constructor returns early and the base rows are never inserted twice.
            if (db.GetSingle($"SELECT 1 FROM T_CK_CheckCommonInfo WHERE TrustID='{Trust}'") != null) return;
            // The project, check, flow, trust-report and report-data rows all share Trust, Sample,
            // Report and Project, so the ledger, print, receive, lock and web trust tests can join
            // them; the flow row puts the sample at step 批准 with flows 28d.
            db.ExecuteSql($"INSERT INTO T_SYS_Project(IsDel,FC,ProjectGuid,ProjectName,EntrustOrg,IsReportIssuance,DetectionType) VALUES(0,'ZR001ZR','{Project}',N'一号楼',N'建设公司',1,N'见证检测')");
            db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,SampleGuid,ReportID,ProjectName,ProjectGuid,ConstructDepartmentName,委托人,TrustDate) VALUES(0,'ZR001ZR','{Code}','{Trust}','{Sample}','sg-046','{Report}',N'一号楼','{Project}',N'建设公司',N'张三',getdate())");
            db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,SampleGuid,CurrentFlow,AllFlow,CurrentStep) VALUES(0,'ZR001ZR','{Code}','{Sample}','sg-046','28d','28d',N'批准')");
            db.ExecuteSql($"INSERT INTO T_CK_TrustReportInfo(IsDel,FC,ZRCode,TrustID,AgeDay,ReportID) VALUES(0,'ZR001ZR','{Code}','{Trust}','28d','{Report}')");
            db.ExecuteSql($"INSERT INTO T_RP_TrustReportData(IsDel,FC,ReportType,ReportID,ZrCode,Days,TrustId,SampleID) VALUES(0,'ZR001ZR',N'报告','{Report}','{Code}','28d','{Trust}','{Sample}')");
        }

        /// <summary>
        /// Hands the query to SelviLiaTests.Q; the assertions read its answer as the selected
        /// columns joined by "|", with "" when no row is found.
        /// </summary>
        private static string Q(string sql) => SelviLiaTests.Q(sql);

        /// <summary>
        /// Finds the tool strip by name, then the item by name including nested drop-down items
        /// (Find with true); Single throws if the button is missing or found twice, so a renamed
        /// button fails the test instead of being skipped.
        /// </summary>
        private static void Click(Control form, string strip, string button) =>
            ModalSteps.Get<ToolStrip>(form, strip).Items.Find(button, true).Single().PerformClick();

        /// <summary>
        /// Looks among the form's direct child controls only, so a button inside a panel or tool
        /// strip is not found; Single throws unless exactly one button has that caption.
        /// </summary>
        private static void Ok(Form f, string text) =>
            f.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();

        [Fact]
        public void PrintingIsRefusedByTheLicenceAndThePrintBehindItIsLogged()
        {
            // With no registration, viewing must show CodeVerification.UnregisteredMessage, which
            // the closer answers with OK, and FormReportPrint must never open.
            using (var form = new FormReportPrintList())
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                form.Show();
                Assert.Contains(ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>(), r => r.Cells["报告编号"].Value.ToString() == Report);
                Click(form, "toolStrip2", "btnViewRepor");
                Assert.Contains(CodeVerification.UnregisteredMessage, closer.Texts);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormReportPrint);
                // What 导出上报数据 (btnExportShangbao, no licence check) reads for the listed reports once it has its template.
                object bllList = typeof(FormReportPrintList).GetField("bllQueryReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                var dt = (System.Data.DataTable)bllList.GetType().GetMethod("GetShangbaoDataTable").Invoke(bllList, new[] { ModalSteps.Get<DataGridView>(form, "dgvData").DataSource });
                var row = dt.Rows.Cast<System.Data.DataRow>().Single(r => r["ReportID"].ToString() == Report);
                // SampleCount is 1 for the one seeded sample of the report; project name and 委托人
                // come from the seeded check row.
                Assert.Equal("1|一号楼|张三", string.Join("|", row["SampleCount"], row["ProjectName"], row["委托人"]));
                form.Close();
            }
            // What the print dialog does after the check: the report's print is recorded.
            Type bllType = typeof(FormReportPrintList).Assembly.GetType("FenmeFen.Report.BllQueryReport");
            // CreateInstance with nonPublic true also reaches a non-public constructor;
            // UpdatePrintReportState takes parallel lists of report id, age, ZRCode and trust, one
            // entry per report.
            object bll = Activator.CreateInstance(bllType, true);
            Assert.True((bool)bllType.GetMethod("UpdatePrintReportState").Invoke(bll, new object[] {
                new List<string> { Report }, new List<string> { "28d" }, new List<string> { Code }, new List<string> { Trust },
                "ZR001ZR", "admin", "管理员", BRARITOR.Base.SystemInfo.bratalinEnum.PrintTargetEnum.报告打印.ToString() }));
            // One print recorded: count 1, the current user's name and the print target's enum
            // name.
            Assert.Equal("1|管理员|报告打印", Q($"SELECT ReportPrintCount,PrintPerson,PrintTarget FROM T_CK_ReportPrint WHERE ReportID='{Report}'"));

            // The remark dialog gets 补打 in its first TextBox and its 确定 pressed; an empty Messages
            // list means no warning box appeared on the way.
            using (var log = new FormReportPrintLog(Code, Trust, Report))
            using (var steps = new ModalSteps(f => { f.Controls.OfType<TextBox>().First().Text = "补打"; Ok(f, "确定"); }))
            {
                log.Show();
                var grid = log.Controls.OfType<DataGridView>().Single();
                Assert.Equal(1, grid.Rows.Count);
                // The log's first strip item is pressed by position, so reordering that strip
                // changes what this test presses.
                log.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick();
                Assert.Empty(steps.Messages);
            }
            Assert.Equal("补打", Q($"SELECT Remark FROM T_CK_ReportPrint WHERE ReportID='{Report}'"));
        }

        [Fact]
        public void AReportWithoutItsFileIsToldAndNotMarkedPrinted()
        {
            // One copy on the report printer; the screen is not shown, as its preview plug-in is not beside the tests.
            string ini = System.IO.Path.Combine(Application.StartupPath, "Printer.ini");
            // Printer.ini is written beside the program and deleted in finally, so a failing
            // assertion still removes the print setting before later tests run.
            System.IO.File.WriteAllText(ini, "[报告打印]\r\n报告打印份数=1\r\n");
            // WP046 and BP046 are seeded nowhere, so this item has no report file to print.
            var item = new ReportItem { ZrCode = Code, TrustID = "WP046", ReportID = "BP046", AgeDay = "28d" };
            try
            {
                using (var form = new FormReportPrint(new List<ReportItem> { item }, false, BRARITOR.Base.SystemInfo.bratalinEnum.PrintTargetEnum.报告打印))
                using (var steps = new ModalSteps(null, null))
                {
                    ((ToolStripButton)typeof(FormReportPrint).GetField("tsbPrint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                    var bw = typeof(FormReportPrint).GetField("bw", BindingFlags.NonPublic | BindingFlags.Instance);
                    for (var end = DateTime.Now.AddSeconds(30); DateTime.Now < end && ((System.ComponentModel.BackgroundWorker)bw.GetValue(form)).IsBusy;)
                        Application.DoEvents();
                    // The confirm prompt comes first, then the missing-file notice built from the
                    // report id and its age.
                    Assert.Equal(new[] { "确认要确定打印文件么？？", "BP046 28d：没有Report文件。" }, steps.Messages);
                }
            }
            finally
            {
                System.IO.File.Delete(ini);
            }
            // No print row for BP046 means the failed print was not counted as printed.
            Assert.Equal("", Q("SELECT ReportID FROM T_CK_ReportPrint WHERE ReportID='BP046'"));
        }

        [Fact]
        public void ViewingAReportInTheReceiveListIsRefusedByTheLicence()
        {
            using (var form = new FormReportReceive("0"))
            using (var closer = new DialogCloser(DialogResult.OK))
            {
                form.Show();
                // As in the print list, viewing from the receive list must be refused with the
                // licence message.
                Click(form, "toolStripOperate", "btnViewReport");
                Assert.Contains(CodeVerification.UnregisteredMessage, closer.Texts);
            }
        }

        /// <summary>
        /// Three sent trusts (TrustTag 2) of the class, each with its report, as trust entry and
        /// the report step leave them; prints are recorded as the print dialog does after its check.
        /// </summary>
        private static void threeTrusts(string printType, params string[] printed)
        {
            var db = Runtime.SQLObbeVik;
            foreach (string t in new[] { "WR046A", "WR046B", "WR046C" })
            {
                // All three trusts are inserted together, so the first one already present ends
                // the loop; later calls in the same database reuse the trusts and only add prints.
                if (db.GetSingle($"SELECT 1 FROM T_CK_TrustCommonInfo WHERE TrustID='{t}'") != null) break;
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,TrustTag) VALUES(0,'ZR001ZR','{Code}','{t}','S{t}',2)");
                db.ExecuteSql($"INSERT INTO T_CK_TrustCommonInfo(IsDel,FC,ZRCode,TrustID,ProjectName,TrustDate,TrustTag) VALUES(0,'ZR001ZR','{Code}','{t}',N'二号楼',getdate(),2)");
                db.ExecuteSql($"INSERT INTO T_CK_TrustReportInfo(IsDel,FC,ZRCode,TrustID,AgeDay,ReportID) VALUES(0,'ZR001ZR','{Code}','{t}','28d','B{t}')");
            }
            // GetSavePrintLog appends the SQL for one print to prints, and the batch then runs in
            // one transaction; trust t's report id is "B" + t, matching TrustReportInfo above.
            var prints = new List<string>();
            foreach (string t in printed)
                new BllQueryBase().GetSavePrintLog(prints, Code, "", t, "B" + t, "28d", printType, "ZR001ZR");
            db.ExecuteSqlTran(prints);
        }

        /// <summary>
        /// Each row becomes the chosen cells joined by spaces, and the rows are sorted, so
        /// assertions do not depend on grid order.
        /// </summary>
        private static string[] listed(Form form, params string[] columns) =>
            ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", columns.Select(c => r.Cells[c].Value))).OrderBy(x => x).ToArray();

        [Fact]
        public void TheReceiveLedgerListsThePrintedReportsOfTheQueriedTrusts()
        {
            // Report prints for A and B only, so the receive ledger lists BWR046A and BWR046B and
            // leaves out C, which nothing printed.
            threeTrusts("报告", "WR046A", "WR046B");
            using (var form = new FormReportReceive("0"))
            {
                form.Show();
                // WR046 is the common prefix of the three trusts, so the filter covers all of
                // them.
                ModalSteps.Set(form, "txbTrustID", "WR046");
                ModalSteps.Get<Button>(form, "btnSearch").PerformClick();
                Assert.Equal(new[] { "BWR046A", "BWR046B" }, listed(form, "报告编号"));
            }
        }

        [Fact]
        public void TheRawMaterialPrintListShowsEachQueriedTrustsPrintState()
        {
            // Only B gets a 原材料 print, so A and C must be listed as not printed.
            threeTrusts("原材料", "WR046B");
            // As the program's start fills it (PelraNo InitSystemConfig).
            ApplicationData.DictSampleFileConfig["原材料"] = new BRARITOR.Model.SampleFileConfig();
            using (var form = new FormOtherPrintListByTrustID("原材料"))
            {
                form.Show();
                ModalSteps.Set(form, "txbTrustID", "WR046");
                ModalSteps.Click(form, "btnSearch");
                Assert.Equal(new[] { "WR046A 未打印", "WR046B 已打印", "WR046C 未打印" }, listed(form, "委托编号", "打印状态"));
                // Picking 已打印 in the print state combo narrows the next search to B.
                ModalSteps.Get<ComboBox>(form, "cmbIsReportPrinted").SelectedItem = "已打印";
                ModalSteps.Click(form, "btnSearch");
                Assert.Equal(new[] { "WR046B" }, listed(form, "委托编号"));
            }
        }

        [Fact]
        public void TheListByIdsKeepsToThePrintedTrusts()
        {
            threeTrusts("原材料", "WR046B");
            Type bllType = typeof(FormReportPrintList).Assembly.GetType("FenmeFen.Report.BllQueryReport");
            // PrintStatusEnum is a nested type of BllQueryReport, so IsPrinted is parsed by name;
            // the extra condition keeps b.TrustID to this class's three trusts, and IsPrinted
            // leaves just B.
            var page = (ZrDbComponent.PageInfo)bllType.GetMethod("GetPageInfoByIds").Invoke(Activator.CreateInstance(bllType, true), new[] {
                BRARITOR.Base.SystemInfo.bratalinEnum.IDClassifyEnum.TrustID, new List<string> { Code }, "b.TrustID LIKE 'WR046%'",
                Enum.Parse(bllType.GetNestedType("PrintStatusEnum"), "IsPrinted"), "原材料", "ZR001ZR" });
            page.WhereChange = true;
            Assert.Equal(new[] { "WR046B" }, new ZrDbComponent.DbPage().GetPageList(page).RecordDT.Rows.Cast<System.Data.DataRow>().Select(r => r["委托编号"].ToString()));
        }

        [Fact]
        public void TheRawMaterialPrintListSearchesEveryClassAgainOnceAPickedClassIsLeft()
        {
            var db = Runtime.SQLObbeVik;
            // One trust under Code and one under JC0001, so picking a check class can drop the
            // second.
            foreach (var (t, code) in new[] { ("WQ046A", Code), ("WQ046B", "JC0001") })
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,TrustTag) VALUES(0,'ZR001ZR','{code}','{t}','S{t}',2)");
                db.ExecuteSql($"INSERT INTO T_CK_TrustCommonInfo(IsDel,FC,ZRCode,TrustID,ProjectName,TrustDate,TrustTag) VALUES(0,'ZR001ZR','{code}','{t}',N'三号楼',getdate(),2)");
            }
            ApplicationData.DictSampleFileConfig["原材料"] = new BRARITOR.Model.SampleFileConfig();
            using (var form = new FormOtherPrintListByTrustID("原材料"))
            {
                form.Show();
                ModalSteps.Set(form, "txbTrustID", "WQ046");
                ModalSteps.Click(form, "btnSearch");
                Assert.Equal(new[] { "WQ046A", "WQ046B" }, listed(form, "委托编号"));
                // After SelviLiaTests.PickClass the list keeps WQ046A, the trust under Code.
                SelviLiaTests.PickClass(form, "lorvoVel1_CKTreeClickEvent");
                Assert.Equal(new[] { "WQ046A" }, listed(form, "委托编号"));
                // A node that is no check class leaves the pick: the search covers every class again.
                form.GetType().GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new LorvoVel.ClassTreeOut { IsCheckClass = false } });
                ModalSteps.Click(form, "btnSearch");
                Assert.Equal(new[] { "WQ046A", "WQ046B" }, listed(form, "委托编号"));
            }
        }

        [Fact]
        public void TheReportLedgerListsTwoTrustsByTrustAndClassAndClearsItsFilter()
        {
            var db = Runtime.SQLObbeVik;
            // A second check class T046 (砂浆) is added so the ledger holds trusts of two classes,
            // their ages 28d and 7d telling them apart.
            db.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass,Status) VALUES('T046','0','T046',N'砂浆','',0,'ZR001ZR',1,1)");
            foreach (var t in new[] { new[] { Code, "A", "28d" }, new[] { "T046", "B", "7d" } })
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,SampleGuid,ReportID,TrustTag) VALUES(0,'ZR001ZR','{t[0]}','WT046{t[1]}','YP046{t[1]}','sg-046{t[1]}','BG046{t[1]}',2)");
                db.ExecuteSql($"INSERT INTO T_RP_TrustReportData(IsDel,FC,ReportType,ReportID,ZrCode,Days,TrustId,SampleID) VALUES(0,'ZR001ZR',N'报告','BG046{t[1]}','{t[0]}','{t[2]}','WT046{t[1]}','YP046{t[1]}')");
            }
            using (var form = new FormReport("报告"))
            {
                form.Show();
                // query presses 查询 and keeps this test's two trusts, since the shared database
                // also holds other tests' rows.
                Func<string[]> query = () =>
                {
                    ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                    return ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["委托编号"].Value + "|" + r.Cells["报告天数"].Value)
                        .Where(r => r.StartsWith("WT046A") || r.StartsWith("WT046B")).ToArray();
                };
                Assert.Equal(new[] { "WT046A|28d", "WT046B|7d" }, query().OrderBy(r => r));
                // The filter text 046A must match WT046A alone.
                ModalSteps.Set(form, "txbTrustID", "046A");
                Assert.Equal(new[] { "WT046A|28d" }, query());
                // The class picker dialog selects the node whose Tag, a LorvoVel.TestItem, has
                // ZRCode T046, and confirms it.
                using (var d = new ModalSteps(f =>
                {
                    var tree = ModalSteps.Get<TreeView>(f, "tvCheckClass");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => ((LorvoVel.TestItem)n.Tag).ZRCode == "T046");
                    ModalSteps.Click(f, "btnOk");
                }))
                {
                    // Clear runs before the class is picked and must empty the trust filter, so
                    // the next query filters by class alone.
                    ModalSteps.Get<Button>(form, "btnClear").PerformClick();
                    Assert.Equal("", ModalSteps.Get<TextBox>(form, "txbTrustID").Text);
                    ModalSteps.Get<Button>(form, "btnSelectCheckClass").PerformClick();
                    Assert.Empty(d.Messages);
                }
                Assert.Equal("砂浆", ModalSteps.Get<TextBox>(form, "txbCheckClass").Text);
                // With the trust filter cleared and 砂浆 picked, WT046B is the one trust left.
                Assert.Equal(new[] { "WT046B|7d" }, query());
                // Cleared, every class of the tree is searched again.
                ModalSteps.Get<Button>(form, "btnClear").PerformClick();
                Assert.Equal(new[] { "WT046A|28d", "WT046B|7d" }, query().OrderBy(r => r));
            }
        }

        [Fact]
        public void RegeneratingAReportLeavesTheNextSearchOverEveryClass()
        {
            var db = Runtime.SQLObbeVik;
            // A cement class T046R is added so trusts C and D belong to different classes.
            db.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass,Status) VALUES('T046R','0','T046R',N'水泥','',0,'ZR001ZR',1,1)");
            foreach (var t in new[] { new[] { Code, "C" }, new[] { "T046R", "D" } })
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,SampleGuid,ReportID,TrustTag) VALUES(0,'ZR001ZR','{t[0]}','WT046{t[1]}','YP046{t[1]}','sg-046{t[1]}','BG046{t[1]}',2)");
                db.ExecuteSql($"INSERT INTO T_RP_TrustReportData(IsDel,FC,ReportType,ReportID,ZrCode,Days,TrustId,SampleID) VALUES(0,'ZR001ZR',N'报告','BG046{t[1]}','{t[0]}','28d','WT046{t[1]}','YP046{t[1]}')");
            }
            using (var form = new FormReport("报告"))
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                Func<string[]> query = () =>
                {
                    ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                    return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["委托编号"].Value.ToString())
                        .Where(r => r == "WT046C" || r == "WT046D").OrderBy(r => r).ToArray();
                };
                Assert.Equal(new[] { "WT046C", "WT046D" }, query());
                // D alone is selected, so regenerating acts on that one report.
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["委托编号"].Value.ToString() == "WT046D").Selected = true;
                using (new ModalSteps(null, null))
                    ModalSteps.Click(form, "btnCreateReport");
                // No class was chosen, so the next search still covers both classes.
                Assert.Equal("", ModalSteps.Get<TextBox>(form, "txbCheckClass").Text);
                Assert.Equal(new[] { "WT046C", "WT046D" }, query());
            }
        }

        [Fact]
        public void AReceiverIsRequiredAndTheReceiptIsSaved()
        {
            // 委托单位 and ProjectGuid tie the receipt to the seeded project.
            var item = new ItemReportReceive { ZrCode = Code, TrustID = Trust, ReportID = Report, AgeDay = "28d", 委托单位 = "建设公司", ProjectGuid = Project };
            List<ItemReportReceive> saved = null;
            using (var form = new FormReceive(false, new List<ItemReportReceive> { item }, false))
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                // As FormReportReceive's handler does: its BllReportReceive saves the list.
                Type bll = typeof(FormReceive).Assembly.GetType("FenmeFen.ReportReceive.BllReportReceive");
                // The handler records the list and saves it through BllReportReceive.SavaInfo,
                // with a zero window handle, so the receipt reaches T_CK_ReportReceived as it
                // would from the list form.
                form.SaveDataEvent += list => { saved = list; bll.GetMethod("SavaInfo").Invoke(Activator.CreateInstance(bll, true), new object[] { list, IntPtr.Zero, "ZR001ZR" }); };
                form.Show();
                // The first 确定, with no receiver entered, must show 请输入领取人。 and save nothing; the
                // second, after 李四 is set, saves.
                Ok(form, "确定");
                Assert.Equal(new[] { "请输入领取人。" }, steps.Messages);
                ModalSteps.Set(form, "txb领取人", "李四");
                Ok(form, "确定");
            }
            Assert.Single(saved);
            // The handler is the current user 管理员, the method 现场领取 and IsReceived true.
            Assert.Equal("李四|管理员|现场领取|True", Q($"SELECT 领取人,经办人,报告交接方式,IsReceived FROM T_CK_ReportReceived WHERE ReportID='{Report}'"));
            // The single-item constructor opens the stored receipt for viewing and must show the
            // saved receiver.
            using (var view = new FormReceive(new ItemReportReceive { ZrCode = Code, TrustID = Trust, AgeDay = "28d" }))
            {
                view.Show();
                Assert.Equal("李四", ModalSteps.Get<TextBox>(view, "txb领取人").Text);
            }
        }

        [Fact]
        public void ALockedReportIsIgnored()
        {
            // Seeded with Status 0, the state the lock list shows; after ignoring, the test
            // expects Status 2.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_LockReport(IsDel,FC,TrustID,ZRCode,ModifyPerson,ModifyReason,RemindUserCode,Status) VALUES(0,'ZR001ZR','{Trust}','{Code}',N'王五',N'改错字','admin',0)");
            var dt = new BllLockReport("admin", "ZR001ZR").GetDataTable();
            using (var form = new FormLockReportList(dt, "admin", "ZR001ZR"))
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                form.Show();
                // btnIgnore is made visible first so that it can be pressed here.
                var ignore = ModalSteps.Get<ToolStrip>(form, "toolStripOperate").Items["btnIgnore"];
                ignore.Visible = true;
                ignore.PerformClick();
                Assert.Equal(new[] { $"确认忽略委托编号为：{Trust} 的报告么？" }, steps.Messages);
                Assert.Equal(0, ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Count);
            }
            Assert.Equal("2", Q($"SELECT Status FROM T_CK_LockReport WHERE TrustID='{Trust}'"));
        }

        [Fact]
        public void AModifiedTrustLocksItsReportUntilTheTrialIsSavedAgain()
        {
            // The concrete press sample YP-001 of trust WT-001, at its check on 28d.
            ZrCHKCommonFromTests.Setup(standIn);
            // zr and fc come from ZrCHKCommonFromTests; the class tree row for zr is inserted only
            // if it is missing.
            const string zr = ZrCHKCommonFromTests.Zr, fc = ZrCHKCommonFromTests.FC;
            var db = Runtime.SQLObbeVik;
            if (db.GetSingle($"SELECT 1 FROM T_BASE_JCTreeForUser WHERE ZRCode='{zr}'") == null)
                db.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,IsCommon,Status,IsDel,FC) VALUES('01','0','{zr}',N'混凝土抗压','',1,0,1,0,'{fc}')");
            // Puts YP-001 at step 校核 for 28d, with admin as the 28d checker, and gives its check
            // row the same flow.
            db.ExecuteSql($"UPDATE T_CK_CheckFlowInfo SET CurrentStep=N'校核',CurrentFlow='28d',AllFlow='28d',CheckPersonID28d='admin' WHERE SampleID='YP-001' AND FC='{fc}'");
            db.ExecuteSql($"UPDATE T_CK_CheckCommonInfo SET AllFlow='28d' WHERE SampleID='YP-001' AND FC='{fc}'");
            // What 064's trust save adds when a trust past its check is modified.
            db.ExecuteSql(BRARITOR.Sample.Extend.Extend.GetReportLockSql("WT-001", zr, "28d", fc, "改强度等级"));
            // ReportIsLocking must report the lock as soon as the lock SQL has run.
            Assert.True(BRARITOR.Sample.Extend.Extend.ReportIsLocking("WT-001", zr, fc));
            using (var form = new FormLockReportList(new BllLockReport("admin", fc).GetDataTable(), "admin", fc))
            using (var steps = new ModalSteps(f => { Click(f, "toolStripOperate", "btnTempSave"); if (f.Visible) f.DialogResult = DialogResult.Cancel; }))
            {
                form.Show();
                // brnRefsh reloads the list so the new lock row appears.
                Click(form, "toolStripOperate", "brnRefsh");
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["委托编号"].Value.ToString() == "WT-001");
                // The class name comes from the tree row above, the person from the current user
                // and the reason from the lock SQL.
                Assert.Equal("混凝土抗压|管理员|改强度等级", string.Join("|", new[] { "检测项目", "修改人员", "修改原因" }.Select(c => row.Cells[c].Value)));
                grid.ClearSelection();
                row.Selected = true;
                Click(form, "toolStripOperate", "btnOpenTrial");
                Assert.Empty(steps.Messages);
            }
            // Saving the trial again moves the lock to Status 1.
            Assert.Equal("1", Q("SELECT Status FROM T_CK_LockReport WHERE TrustID='WT-001'"));
        }

        [Fact]
        public void AModificationRequestNeedsAReasonAndIsSaved()
        {
            using (var form = new FormApply(Code, "水泥", Trust, Report, "建设公司", "一号楼"))
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                form.Show();
                Click(form, "toolStripOperate", "btnPost");
                // Posting with no reason shows the prompt alone; the second post saves with Status
                // 0.
                Assert.Equal(new[] { "请输入修改原因及内容。" }, steps.Messages);
                ModalSteps.Set(form, "txbModifyReason", "强度值录错");
                Click(form, "toolStripOperate", "btnPost");
            }
            Assert.Equal($"{Report}|强度值录错|0", Q($"SELECT ReportID,ReasonAndContent,Status FROM T_RP_ReportModify_Apply WHERE TrustID='{Trust}'"));
        }

        [Fact]
        public void ASubMandateNeedsItsClientAndIsSaved()
        {
            using (var form = new FrmSubmandateEdit("1"))
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                form.Show();
                // Saving with no client shows the prompt; the second save, with client, project
                // and price filled, must set DialogResult to OK.
                Ok(form, "保存");
                Assert.Equal(new[] { "委托单位不能为空。" }, steps.Messages);
                ModalSteps.Set(form, "TrustDepartment", "监理公司");
                ModalSteps.Set(form, "ProjectName", "二号楼");
                ModalSteps.Set(form, "UnitPrice", "120");
                Ok(form, "保存");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // FC is filled with ZR001ZR and the price stored as entered.
            Assert.Equal("二号楼|120|ZR001ZR", Q("SELECT ProjectName,UnitPrice,FC FROM T_CK_Submandate WHERE TrustDepartment='监理公司'"));
            using (var list = new FrmSubmandate())
            {
                list.Show();
                // The list form must show the new sub-mandate by its project name.
                Assert.Contains(ModalSteps.Get<DataGridView>(list, "dgvData").Rows.Cast<DataGridViewRow>(), r => r.Cells["工程名称"].Value.ToString() == "二号楼");
            }
        }

        [Fact]
        public void AWebTrustIsListedAndSentBack()
        {
            // The web trust's ProjectGuid is Project, so the grid's 委托单位 shows 建设公司 from the
            // seeded project row.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CUS_CheckCommonInfo(FC,ProjectGuid,ProjectName,ReportIssue,SampleProcess,ZrCode,SampleName,DetectionParamItemName,DetectionParam,TrustNum,CreateUser,TrustDate) VALUES('ZR001ZR','{Project}',N'一号楼',N'自取',N'退回','{Code}',N'水泥',N'抗压强度',N'抗压强度','LS046','u046',getdate())");
            using (var form = new FormWebTrust())
            using (var steps = new ModalSteps(f => { f.Controls.OfType<TextBox>().First().Text = "资料不全"; Ok(f, "确定"); }))
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["委托流水号"].Value.ToString() == "LS046");
                Assert.Equal("建设公司", row.Cells["委托单位"].Value.ToString());
                row.Selected = true;
                Click(form, "toolStripOperate", "btnBack");
                Assert.Empty(steps.Messages);
            }
            // Sending back stores 未通过 together with the reason.
            Assert.Equal("未通过|资料不全", Q("SELECT AcceptState,AcceptStateReason FROM T_CUS_CheckCommonInfo WHERE TrustNum='LS046'"));
        }

        [Fact]
        public void AWebTrustIsApprovedInTheTrustEntryFilledFromItAndSaved()
        {
            // Yesterday's date, so the entry form's date is seen to come from the web trust rather
            // than from today.
            string date = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CUS_CheckCommonInfo(FC,ProjectGuid,ProjectName,ReportIssue,SampleProcess,ZrCode,SampleName,DetectionParamItemName,DetectionParam,TrustNum,CreateUser,TrustDate) VALUES('ZR001ZR','{Project}',N'一号楼',N'自取',N'退回','JC0001',N'水泥',N'抗压强度',N'抗压强度','LS046A','u046','{date}')");
            using (var form = new FormWebTrust())
            using (var steps = new ModalSteps(entry =>
            {
                // The web trust's project, with what 工程管理 holds for it, and its date.
                Assert.Equal("一号楼|建设公司|见证检测|" + date, string.Join("|", new[] { "txbProjectName", "txbTrustDepartmentName", "txbCheckKind" }.Select(n => ModalSteps.Get<Control>(entry, n).Text))
                    + "|" + ModalSteps.Get<DateTimePicker>(entry, "dtpTrustDate").Value.ToString("yyyy-MM-dd"));
                ModalSteps.Set(entry, "cmb资质类型", "CMA");
                ModalSteps.Get<Button>(entry, "btnCheckItems").PerformClick();
                ModalSteps.Click(entry, "btnSave");
            }, items =>
            {
                ModalSteps.Get<CheckBox>(items, "chkSelect").Checked = true;
                ModalSteps.Click(items, "btnSelect");
            }, null, null))
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["委托流水号"].Value.ToString() == "LS046A").Selected = true;
                Click(form, "toolStripOperate", "btnAudit");
                // The chosen parameters have no unit price, so saving first asks whether to
                // continue, then reports 保存成功.
                Assert.Equal(new[] { "当前所选参数中：抗折强度、抗压强度，单价为0，是否继续保存？", "保存成功" }, steps.Messages);
            }
            string web = Q("SELECT AcceptState,SampleID,TrustID,ReportID FROM T_CUS_CheckCommonInfo WHERE TrustNum='LS046A'");
            // Approval assigns new sample, trust and report numbers, starting SN, WT and BG with
            // digits after them.
            Assert.Matches(@"^已受理\|SN\d+\|WT\d+\|BG\d+$", web);
            // Substring(4) drops 已受理 and its "|" (three characters plus one), leaving the numbers,
            // which must equal the check row linked by CUSCheckCommonInfoRowID, with Project
            // appended.
            Assert.Equal(web.Substring(4) + "|" + Project, Q("SELECT c.SampleID,c.TrustID,c.ReportID,c.ProjectGuid FROM T_CK_CheckCommonInfo c JOIN T_CUS_CheckCommonInfo w ON c.CUSCheckCommonInfoRowID=w.RowID WHERE w.TrustNum='LS046A'"));
        }

        [Fact]
        public void AnAutomaticDataRowIsDeletedFromTheTalmeTorList()
        {
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_IFC_TalmeTorAutoData(IsDel,FC,ZrCode,trialDays,TrustID,ReportID,SampleID,TalmeTorStatus) VALUES(0,'ZR001ZR','{Code}','28d','{Trust}','{Report}','{Sample}',2)");
            using (var form = new FenmeFen.IfcDataUpload.TalmeTor.FormTalmeTorAutoData_Upload())
            {
                form.Show();
                ModalSteps.Set(form, "txbSampleID", Sample);
                ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                // Setting CurrentCell picks the row btnDelete acts on; Single fails unless the
                // sample filter matched exactly one row.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single().Cells["样品编号"];
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    ModalSteps.Get<ToolStrip>(form, "ts").Items["btnDelete"].PerformClick();
                    // Deleting asks for confirmation once, and that is the only message.
                    Assert.Equal(new[] { "是否确定操作？" }, d.Messages);
                }
            }
            // The row stays in the table with IsDel set, which Q reads back as True.
            Assert.Equal("True", Q($"SELECT IsDel FROM T_IFC_TalmeTorAutoData WHERE SampleID='{Sample}'"));
        }

        [Fact]
        public void TheTalmeTorFillingListKeepsToTheTickedReportDates()
        {
            var db = Runtime.SQLObbeVik;
            // Two reports, dated January and March, for the date filter to tell apart.
            foreach (var (report, date) in new[] { ("BH046A", "2024-01-10"), ("BH046B", "2024-03-10") })
            {
                db.ExecuteSql($"INSERT INTO T_CK_TrustCommonInfo(IsDel,FC,ZRCode,TrustID,ProjectName,TrustDate,TrustTag) VALUES(0,'ZR001ZR','{Code}','W{report}',N'四号楼',getdate(),2)");
                db.ExecuteSql($"INSERT INTO T_CK_TrustReportInfo(IsDel,FC,ZRCode,TrustID,AgeDay,ReportID,ReportDate) VALUES(0,'ZR001ZR','{Code}','W{report}','28d','{report}','{date}')");
                db.ExecuteSql($"INSERT INTO T_HM_UploadData(IsDel,FC,ZrCode,CreateUser,ReportID,AgeDay) VALUES(0,'ZR001ZR','{Code}','admin','{report}','28d')");
            }
            using (var form = new FenmeFen.IfcDataUpload.TalmeTor.FormTalmeTor_Upload())
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData_NoAuto");
                // The 填报信息 tab is selected before its controls are used.
                ModalSteps.Get<TabControl>(form, "tabControl1").SelectedTab = ModalSteps.Get<TabPage>(form, "tabPage_填报信息");
                ModalSteps.Set(form, "txbTrustID_NoAuto", "WBH046");
                // The report date range only applies while its check box is ticked; 1 to 31 March
                // keeps BH046B and drops BH046A.
                ModalSteps.Get<CheckBox>(form, "ckb报告日期NoAuto_Check").Checked = true;
                ModalSteps.Get<DateTimePicker>(form, "dtp报告日期From_NoAuto").Value = new DateTime(2024, 3, 1);
                ModalSteps.Get<DateTimePicker>(form, "dtp报告日期Tooo_NoAuto").Value = new DateTime(2024, 3, 31);
                ModalSteps.Get<Button>(form, "btnQuery_NoAuto").PerformClick();
                Assert.Equal(new[] { "BH046B" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["报告编号"].Value.ToString()));
            }
        }

        [Fact]
        public void AnotherSitesReportsAreListedThroughItsService()
        {
            // The site's service address is the fixture's base address, and its password is stored
            // encrypted with the same DES helper.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_RP_TrustReportData_OtherDB_Config(IsDel,FC,Name,WebApiURL,UserCode,UserPassword,UrlClassify,Status) VALUES(0,'ZR001ZR',N'分站','{standIn.BaseAddress}','admin','{BRARITOR.Base.CommonFunctions.DES.Encrypt("123456")}',0,1)");
            // The client's request log looks for ZrLog4Net.dll beside the test runner and says so.
            using (new DialogCloser(DialogResult.OK))
            {
            // ListSiteInfo is set before GetReportList, which is given the site by its name 分站.
            var bll = new FenmeFen.ReportTotalWithOtherDB.BllTeledata { ListSiteInfo = new FenmeFen.ReportTotalWithOtherDB.BllReportTotalWithOtherDB().GetAllSite("ZR001ZR") };
            Assert.Equal("分站", bll.ListSiteInfo.Single().Name);
            var r = bll.GetReportList("分站", $" AND a.ReportID LIKE '%{Report}%'");
            // Item1 must be null and Item2 must hold the report found through the site's service.
            Assert.Null(r.Item1);
            Assert.Equal(Report, r.Item2.Rows[0]["报告编号"].ToString());
            }
        }

        [Fact]
        public void ASupervisionUploadGoesToThePlatform()
        {
            // The platform client's BaseUrl is pointed at the fixture's address before the upload.
            ZrWebApi.JalleLor.BaseUrl = standIn.BaseAddress;
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_IFC_FJReportData(IsDel,FC,DataId,reportId,reportDate,projectSeatCode,projectSeatName,compactType,delegateId,checkUnitName,delegateDate,nodeCode,nodeName,twoCode,resultCode,resultName,trialDays,trialDaysReport) VALUES(0,'ZR001ZR',4601,'{Report}',getdate(),'s1',N'站',N'1','{Trust}',N'建设公司',getdate(),'n1',N'水泥','t1','1',N'合格',28,28)");
            // DataId 4601 ties the upload to the T_IFC_FJReportData row just inserted.
            var r = ZrCommon.FJJGOperate.FJJGHelper.GetInstance("admin", "管理员").FJJGReportUpload(new BRARITOR.Model.FJJG.FJJG_UploadInfo { ReportId = Report, AgeDay = 28, DataId = 4601 });
            Assert.Null(r.Error);
            Assert.Contains("dataid 4601 已上传", r.Result);
            // The row's RowID is read back by DataId, and after the status update the report's
            // JalleLorStatus is expected to be 0.
            Assert.True(new FenmeFen.FJJG_Upload.BllFJJGUpload().UpDate_FJReportDataStatus(new List<BRARITOR.Model.FJJG.FJJG_UploadInfo> { new BRARITOR.Model.FJJG.FJJG_UploadInfo { RowID = int.Parse(Q("SELECT RowID FROM T_IFC_FJReportData WHERE DataId=4601")), ReportId = Report, AgeDay = 28 } }));
            Assert.Equal("0", Q($"SELECT JalleLorStatus FROM T_CK_TrustReportInfo WHERE ReportID='{Report}'"));
        }

        [Fact]
        public void AnIssuanceRequestIsAuthorised()
        {
            // Seeded with Status 1; authorising is expected to set Status 2 and the approver's
            // name.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_RP_ReportIssuance_Apply(IsDel,FC,TrustID,ZRCode,ReportID,AgeDay,ApplyUserCode,ApplyUserName,Status) VALUES(0,'ZR001ZR','{Trust}','{Code}','{Report}','28d','admin',N'管理员',1)");
            using (var form = new FenmeFen.ReportReceive.FormApplyList())
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["报告编号"].Value.ToString() == Report).Selected = true;
                Click(form, "toolStripOperate", "btnAuth");
                // The count in the prompt is the number of selected rows, here 1.
                Assert.Equal(new[] { "确定同意授权所选的 1 条申请么？" }, steps.Messages);
            }
            Assert.Equal("2|管理员", Q($"SELECT Status,AuthUserName FROM T_RP_ReportIssuance_Apply WHERE ReportID='{Report}'"));
        }
    }
}
