/*
 * Drives the approval screens FormRemoteAudit and FormAudit, and the remoteAudit class, against
 * the fixture's database and service address. The constructor resets runtime, user and cache state
 * before every test. It seeds the two sites, check class RA01 and samples RA-001 and RA-002 only
 * once per database, so later tests add their own samples under other IDs. Tree and grid clicks
 * are made by invoking the forms' private handlers through reflection, and ModalSteps answers the
 * dialogs and records their messages. Each test ends by reading T_CK_CheckFlowInfo through rows to
 * check the step reached, the send-back flag and the reason.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Base.CommonFunctions;
using LorvoVel;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrAudit;

namespace Enterprise.Tests
{
    /// <summary>
    /// 061_ZrAudit: the remote approval screen (FormRemoteAudit): the sites, the samples waiting
    /// for approval with their report shown, one approved and one sent back, against the stand-in.
    /// </summary>
    public class ZrAuditTests : IClassFixture<StandInFixture>
    {
        private static void x(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);
        /// <summary>
        /// Flattens a query into text, with fields joined by commas and rows by semicolons. No rows
        /// gives an empty string, and a null field leaves nothing between its commas, as in the
        /// trailing empty reason of RA-001,报告,0,.
        /// </summary>
        private static string rows(string sql) => string.Join(";", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
        /// <summary>
        /// Sample IDs in the grid's current display order.
        /// </summary>
        private static string[] ids(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SampleID"].Value.ToString()).ToArray();

        public ZrAuditTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.ReportTempFolder = Path.Combine(standIn.Folder, "Temp");
            ApplicationData.PathConfigUser = standIn.Folder;
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.IsAdmin = true;
            ApplicationData.IsUsingAssignTrialTasks = false;
            ApplicationData.JCTreeItemHeaderText = "样品名称";
            // Step settings and column layouts are cached per process; other classes' databases differ.
            ZrCache.Helper.RemoveAll();
            // The password hash logs through ZrLog4Net.dll, which it looks for beside the runner.
            typeof(ReflectZrLog4Net).GetField("funcWriteLine", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, typeof(ZrLog4Net.File).GetMethod("WriteLine", new[] { typeof(string) }));
            // Set before the early return below, so every test sees the same ages whichever test
            // class ran before.
            ApplicationData.SystemUsingAgeDay = "1d,2d,3d,7d,28d,56d".Split(',');
            // Everything above runs for each test; the seeding below runs only while check class
            // RA01 is not yet in the database.
            if (Runtime.SQLObbeVik.QueryTable("SELECT 1 FROM T_CK_CheckClass WHERE ZRCode='RA01'").Rows.Count > 0) return;
            // The site table, the step settings and the columns that 060_TalriDex's steps add.
            Assert.True(new Helper<IUp>().Up());
            // A site of this program's own service, signed in with the administrator.
            x($"INSERT INTO T_RP_TrustReportData_OtherDB_Config(FC,Name,WebApiURL,UserCode,UserPassword,UrlClassify,Status) VALUES('ZR001ZR',N'本站','{standIn.BaseAddress}','admin','{DES.Encrypt("123456")}',0,1)");
            x($"INSERT INTO T_RP_TrustReportData_OtherDB_Config(FC,Name,WebApiURL,UserCode,UserPassword,UrlClassify,Status) VALUES('ZR001ZR',N'旧站','{standIn.BaseAddress}','admin','{DES.Encrypt("654321")}',0,1)");
            // Report BG-RA-001 of trust WT-RA-001, the row the site test expects at the top of
            // 本站's list.
            x("INSERT INTO T_RP_TrustReportData(IsDel,FC,ZrCode,TrustId,ReportId,ReportType) VALUES(0,'ZR001ZR','RA01','WT-RA-001','BG-RA-001',N'报告')");
            // An approval sent back goes to 审核 (the 流程阶段配置 screen's setting).
            x("UPDATE T_CM_CheckStepSet SET BackStepType=N'审核' WHERE StepType=N'批准' AND FC='ZR001ZR'");
            // Check class RA01 and its tree node, which the tests pick by calling the tree click
            // handler with ZrCode RA01.
            x("INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode) VALUES(0,'ZR001ZR','RA01')");
            x("INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,IsDel,FC) VALUES('RA01','',N'RA01',N'混凝土抗压',0,'ZR001ZR')");
            foreach (var id in new[] { "RA-001", "RA-002" })
            {
                x($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,ReportID) VALUES(0,'ZR001ZR','RA01','WT-{id}','{id}','BG-{id}')");
                // Both samples wait at 批准 with a single 28d flow and results of 合格.
                x($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,CurrentFlow,AllFlow,CurrentStep,CheckResultValue,CheckResultValue28d) VALUES(0,'ZR001ZR','RA01','{id}','28d','28d',N'批准',N'合格',N'合格')");
            }
            // Only RA-001 gets a stored report: a minimal PDF passed as a byte parameter, which
            // the approval test reads back from the file the viewer shows.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_RP_SampleReportData(SampleId,ReportFile,ReportType,Days,ZrCode,IsDel,FC) VALUES('RA-001',@f,N'报告','28d','RA01',0,'ZR001ZR')",
                new[] { new System.Data.SqlClient.SqlParameter("@f", System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n")) });
        }

        [Fact]
        public void ASampleIsApprovedWithItsReportShownAndAnotherSentBack()
        {
            using (var form = new FormRemoteAudit())
            {
                form.Show();
                Application.DoEvents();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var site = ModalSteps.Get<ComboBox>(form, "cmbSite");
                // 旧站 is listed before 本站, so index 1 below selects 本站.
                Assert.Equal(new[] { "旧站", "本站" }, site.Items.Cast<string>());
                // Choosing a site raises the no-items message, as the site test shows; ModalSteps
                // takes it here.
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    site.SelectedIndex = 1;
                }
                // Calls the private tree handler with RA01 as a tree click would, which fills the
                // grid with the samples waiting at 批准.
                typeof(FormRemoteAudit).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new ClassTreeOut { IsCheckClass = true, ZrCode = "RA01", Name = "混凝土抗压" } });
                // Newest sample first, as the list's default order.
                Assert.Equal(new[] { "RA-002", "RA-001" }, ids(grid));

                // Clicking a row shows its stored report in the PDF panel.
                grid.ClearSelection();
                // Newest comes first, so row 1 is RA-001, the only sample with a stored report.
                grid.Rows[1].Selected = true;
                // The private cell click handler is invoked directly, with the grid as sender and
                // column 1, row 1 as the cell.
                typeof(FormRemoteAudit).GetMethod("dgvData_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(1, 1) });
                var pdf = ModalSteps.Get<Panel>(form, "panPdf").Controls.OfType<AxAcroPDFLib.AxAcroPDF>().Single();
                // The viewer's Text holds the path of the file written from the stored bytes, so
                // its contents must equal the inserted PDF text.
                Assert.Equal("%PDF-1.4\n%%EOF\n", File.ReadAllText(pdf.Text));

                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // The pass asks for one confirmation and goes through: RA-001 leaves the list
                    // and ends at 报告.
                    ModalSteps.Click(form, "btnPass");
                    Assert.Equal(new[] { "是否确定通过所选样品" }, d.Messages);
                }
                Assert.Equal(new[] { "RA-002" }, ids(grid));

                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // The second handler fills the reason dialog's only TextBox and returns OK, which
                // sends RA-002 back with that reason.
                using (var d = new ModalSteps(null, f => { f.Controls.OfType<TextBox>().Single().Text = "报告结论有误"; f.DialogResult = DialogResult.OK; }))
                {
                    ModalSteps.Click(form, "btnBack");
                    Assert.Equal(new[] { "是否确定退回所选样品" }, d.Messages);
                }
                Assert.Empty(ids(grid));
            }
            // RA-001 moved on to 报告 with IsBack 0 and no reason. RA-002 went to 审核, the
            // BackStepType set for 批准, with IsBack 1 and the typed reason.
            Assert.Equal("RA-001,报告,0,;RA-002,审核,1,报告结论有误", rows("SELECT SampleID,CurrentStep,IsBack,BackReason FROM T_CK_CheckFlowInfo WHERE SampleID IN ('RA-001','RA-002') ORDER BY SampleID"));
        }

        /// <summary>
        /// 校核, 审核 and 批准 as their menu rows open FormAudit: a sample passed through all three
        /// to 报告 (its trust report listed in 报告打印列表), another sent back from 批准 with its reason after
        /// the empty reason was refused.
        /// </summary>
        [Fact]
        public void TheAuditStepsPassASampleOnAndSendOneBackWithItsReason()
        {
            // RA-011 starts at 校核 so it can pass through all three steps; RA-012 starts at 批准 so
            // it can be sent back there.
            foreach (var (id, at) in new[] { ("RA-011", "校核"), ("RA-012", "批准") })
            {
                x($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,ReportID) VALUES(0,'ZR001ZR','RA01','WT-{id}','{id}','BG-{id}')");
                x($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,CurrentFlow,AllFlow,CurrentStep,CheckResultValue28d) VALUES(0,'ZR001ZR','RA01','{id}','28d','28d',N'{at}',N'合格')");
            }
            // The admin's menus whose form is FormAudit; each step below is opened from its own
            // menu row through BllMenu.loadForm.
            var menus = ZrSystemManage.ZrUserLoginFactory.CreateInstace().GetUserMenu("admin", "ZR001ZR").Where(m => m.FrmName == "FormAudit").ToList();
            foreach (var step in new[] { "校核", "审核", "批准" })
            {
                var m = menus.Single(i => i.MenuName == step);
                // For 批准 only, the reason dialog handler first clicks 确定 on an empty reason, which
                // is refused with 请输入原因. It then types the reason and clicks again.
                using (var d = new ModalSteps(null, null, null, step == "批准" ? (Action<Form>)(f =>
                {
                    var ok = f.Controls.OfType<Button>().Single(b => b.Text == "确定");
                    ok.PerformClick();
                    f.Controls.OfType<TextBox>().Single().Text = "签字不全";
                    ok.PerformClick();
                }) : null, null))
                using (var form = (FormAudit)new ZrSystemManage.BLL.BllMenu().loadForm(m.DllName, m.FrmNameSapce, m.FrmName, m.MenuParamter))
                {
                    form.Show();
                    Application.DoEvents();
                    // The handler is looked up on FormRemoteAudit but invoked on a FormAudit,
                    // which reflection accepts only because FormAudit is that type or derives from
                    // it.
                    typeof(FormRemoteAudit).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { new ClassTreeOut { IsCheckClass = true, ZrCode = "RA01", Name = "混凝土抗压" } });
                    var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                    // Each menu row opens a form titled with its step.
                    Assert.Equal(step, form.Text);
                    Assert.Contains("RA-011", ids(grid));
                    grid.ClearSelection();
                    grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["SampleID"].Value.ToString() == "RA-011").Selected = true;
                    // Passing moves RA-011 on to the next step and out of this step's list: 校核 to
                    // 审核, 审核 to 批准, and 批准 to 报告.
                    ModalSteps.Click(form, "btnPass");
                    Assert.DoesNotContain("RA-011", ids(grid));
                    if (step == "批准")
                    {
                        grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["SampleID"].Value.ToString() == "RA-012").Selected = true;
                        ModalSteps.Click(form, "btnBack");
                    }
                    // Every opening shows the no-items message before RA01 is picked, then a
                    // confirmation for the pass. At 批准, the send-back adds its own confirmation
                    // and the refusal of the empty reason.
                    Assert.Equal(step == "批准" ? new[] { $"没有项目权限或者在 [{step}] 阶段没有需要处理的项目。", "是否确定通过所选样品", "是否确定退回所选样品", "请输入原因" }
                        : new[] { $"没有项目权限或者在 [{step}] 阶段没有需要处理的项目。", "是否确定通过所选样品" }, d.Messages);
                }
            }
            // RA-011 reached 报告; RA-012 went back to 审核 with the reason typed on the second try.
            Assert.Equal("RA-011,报告,0,;RA-012,审核,1,签字不全", rows("SELECT SampleID,CurrentStep,IsBack,BackReason FROM T_CK_CheckFlowInfo WHERE SampleID IN ('RA-011','RA-012') ORDER BY SampleID"));
            // Each step records the signed-in CurrentUserName, 管理员, in its own 28d person column.
            Assert.Equal("管理员,管理员,管理员", rows("SELECT ProvePerson28d,AuditPerson28d,ApprovePerson28d FROM T_CK_CheckFlowInfo WHERE SampleID='RA-011'"));
            // 批准 has the trust report made (025 Create.ByTrustID), whose rows, written behind it, 报告打印 → 报告打印列表 lists.
            for (int i = 0; i < 100 && rows("SELECT 1 FROM T_CK_TrustReportInfo WHERE TrustID='WT-RA-011'") == ""; i++) System.Threading.Thread.Sleep(100);
            using (var list = new FenmeFen.Report.FormReportPrintList())
            {
                list.Show();
                var row = ModalSteps.Get<DataGridView>(list, "dgvData").Rows.Cast<DataGridViewRow>().First(r => r.Cells["委托编号"].Value.ToString() == "WT-RA-011");
                // 批准日期 is MAX() of the ApproveDate 批准 wrote as text: a date, as the grid's 日期 formatting casts it.
                Assert.IsType<DateTime>(row.Cells["批准日期"].Value);
                // Closed as a user closes it: its cached query panel is taken off first (FormClosed).
                list.Close();
            }
        }

        [Fact]
        public void ASitesReportsAreListedAndAWrongSitePasswordIsRefused()
        {
            using (var form = new FormRemoteAudit())
            {
                form.Show();
                Application.DoEvents();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var site = ModalSteps.Get<ComboBox>(form, "cmbSite");
                var refresh = ModalSteps.Get<Button>(form, "btnRefreshSite");
                // All four handler slots are null, and the recorder collects every message for the
                // comparison at the end.
                using (var d = new ModalSteps(null, null, null, null))
                {
                    // Refreshing with no site chosen gives 请选择站点。.
                    refresh.PerformClick();
                    // 本站 signs in, and its refresh lists report BG-RA-001 first.
                    site.SelectedIndex = 1;
                    refresh.PerformClick();
                    Assert.Equal("BG-RA-001", grid.Rows[0].Cells["报告编号"].Value.ToString());
                    // 旧站's stored password does not match, so its refresh gives the mismatch
                    // message for account admin.
                    site.SelectedIndex = 0;
                    refresh.PerformClick();
                    // Each site chosen sets the list up again, which has no check item picked yet.
                    Assert.Equal(new[] { "请选择站点。", "没有项目权限或者在 [批准] 阶段没有需要处理的项目。", "没有项目权限或者在 [批准] 阶段没有需要处理的项目。",
                        "配置的账号:admin,与密码不匹配，或者账号已被停用。" }, d.Messages);
                }
            }
        }

        /// <summary>
        /// The mobile app's route: an approval records the given approver, a send-back goes to the
        /// step set for it; both are logged as 主动接口.
        /// </summary>
        [Fact]
        public void TheAppsApprovalAndSendBackGoThroughTheFlow()
        {
            // RA-003 and RA-004 wait at 批准 with no results, under IDs kept apart from the other
            // tests' samples.
            foreach (var id in new[] { "RA-003", "RA-004" })
            {
                x($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,ReportID) VALUES(0,'ZR001ZR','RA01','WT-{id}','{id}','BG-{id}')");
                x($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,CurrentFlow,AllFlow,CurrentStep) VALUES(0,'ZR001ZR','RA01','{id}','28d','28d',N'批准')");
            }
            // remoteAudit is called directly, with no form open.
            var app = new remoteAudit();
            // The approver given, 张三, is stored as ApprovePerson28d in place of the signed-in 管理员.
            app.passData("RA-003", "u01", "张三", new DateTime(2026, 12, 1, 9, 30, 0), "ZR001ZR");
            // The send-back stores the reason and goes to 审核, as set for 批准, leaving
            // ApprovePerson28d empty.
            app.backData("RA-004", "签字不全", "u01", "张三", "ZR001ZR");
            Assert.Equal("RA-003,报告,0,,张三;RA-004,审核,1,签字不全,", rows("SELECT SampleID,CurrentStep,IsBack,BackReason,ApprovePerson28d FROM T_CK_CheckFlowInfo WHERE SampleID IN ('RA-003','RA-004') ORDER BY SampleID"));
            // The pattern matches content ending in RA-00, any single character, then ,28d, which
            // covers these two samples. rows joins the two log rows with a semicolon, which is
            // replaced here by a comma.
            Assert.Equal("主动接口,主动接口", rows("SELECT OperationType FROM T_Log_Operate WHERE OperationContent LIKE '%RA-00_,28d' ORDER BY RowID").Replace(";", ","));
        }
    }
}
