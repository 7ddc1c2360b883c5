/*
 * Checks what follows a published trust: the tester assignment tab of FormAfterTrust and the due
 * dates that FormTrialAlert saves. xUnit builds a new instance for each test, so the constructor
 * runs before every test. The database, though, is shared by all tests of the class through the
 * fixture. Each test seeds users, menus and check classes with Runtime.SQLObbeVik, drives the form
 * through its named controls, and then reads the saved rows back from T_CK_TaskList or
 * T_CK_TrialAlertList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using TalriDex;
using Xunit;
using ZrAfterTrust;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 044_ZrAfterTrust: the steps after a trust is published (FormAfterTrust with the plug-in
    /// tabs it finds in ZrAfterTrust.dll): testers assigned (FormTrialTask) and trial alert dates
    /// (FormTrialAlert), against the stand-in with the upgrade steps run as at sign-in.
    /// </summary>
    public class ZrAfterTrustTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// One trust with two samples and ages 7d and 28d, used by the first and third tests. The
        /// expected task end dates and alert due dates are all counted from its TrustDate, which
        /// falls on day 1 of the month.
        /// </summary>
        private readonly AfterTrustParameters trust = new AfterTrustParameters
        {
            IsAdd = true, ZrCode = "HNT001", TrustID = new List<string> { "WT001" }, SampleID = new List<string> { "YP001", "YP002" },
            NowAgeDay = "7", AllAgeDay = new[] { "7d", "28d" }, ReportID = new List<string> { "BG001", "BG002" }, TrustDate = new DateTime(2026, 12, 1)
        };

        public ZrAfterTrustTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // Runtime.StartUp is pointed at the fixture's folder before Runtime.Init runs, and the
            // user settings follow it.
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // Asserted so that a failed upgrade stops the test here rather than later inside the
            // form.
            Assert.True(new Helper<IUp>().Up());
        }

        [Fact]
        public void TestersAreRequiredThenOneTaskPerSampleAndTesterIsSaved()
        {
            var db = Runtime.SQLObbeVik;
            // The new tester reuses admin's role, so the role-menu link added below covers both
            // users.
            string role = db.GetSingle("SELECT RoleGuid FROM T_SYS_UserInfo WHERE UserCode='admin'").ToString();
            db.ExecuteSql($"INSERT INTO T_SYS_UserInfo (UserCode,UserName,RoleGuid,IsFilterZrCode,IsDel,FC) VALUES ('zs',N'张三','{role}',0,0,'ZR001ZR')");
            // Testers are the users whose role opens the trial screen.
            db.ExecuteSql("INSERT INTO T_SYS_Menu (MenuCode,MenuName,FrmName,FrmNameSapce,DllName,ParentMenuCode,Status,IsDel,FC) VALUES ('018001',N'试验','FormProcessData','ZrProcess','ZrProcess.dll','',1,0,'ZR001ZR')");
            db.ExecuteSql($"INSERT INTO T_SYS_Role_Menu (RoleGuid,MenuID,FC) SELECT '{role}',MenuID,FC FROM T_SYS_Menu WHERE MenuCode='018001'");
            db.ExecuteSql("INSERT INTO T_CK_CheckClass (ZRCode,IsAssignAuditPerson,FC) VALUES ('HNT001',1,'ZR001ZR')");
            var form = new FormAfterTrust(trust);
            form.Show();
            var tabs = (TabControl)form.Controls.Find("tcMain", true).Single();
            Assert.Equal(new[] { "任务分配" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            var grid = (DataGridView)tabs.TabPages[0].Controls.Find("dgvData", true).Single();
            var save = ((ToolStrip)form.Controls.Find("toolStripOperate", true).Single()).Items["btnSave"];
            // The Dialogs helper from ZrPayRecordTests stays open around both clicks, and its
            // Messages list is compared between them.
            using (var d = new ZrPayRecordTests.Dialogs((Action<Form>)null))
            {
                // The first save has no tester ticked and must be refused with exactly one
                // message.
                save.PerformClick();
                Assert.Equal(new[] { "没有选择任务分配的人员。" }, d.Messages);
                // Ticks the 选择 cell on the row whose 账号 is zs, so the second save goes through and
                // closes the form.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["账号"].Value.ToString() == "zs").Cells["选择"].Value = true;
                save.PerformClick();
            }
            Assert.True(form.IsDisposed);
            // One task is expected per sample and tester: two samples times one ticked tester
            // gives two rows for zs, tagged 试验, with AgeDay 7 from NowAgeDay and EndDate 28 days
            // after TrustDate (day 1 + 28 = day 29).
            var tasks = db.QueryTable("SELECT SampleID,ToUserCode,EndDate,Tag,AgeDay FROM T_CK_TaskList WHERE ZrCode='HNT001' ORDER BY SampleID");
            Assert.Equal(new[] { "YP001,zs,2026-12-29,试验,7", "YP002,zs,2026-12-29,试验,7" },
                tasks.Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]},{r[1]},{Convert.ToDateTime(r[2]):yyyy-MM-dd},{r[3]},{r[4]}"));
        }

        [Fact]
        public void TheTestersListedAreThoseWhosePermissionListNamesTheCodeAsAWholeEntry()
        {
            var db = Runtime.SQLObbeVik;
            string role = db.GetSingle("SELECT RoleGuid FROM T_SYS_UserInfo WHERE UserCode='admin'").ToString();
            // Menu 018001 and its role link are added only when absent, because the fixture's
            // database keeps what other tests of this class inserted.
            if (db.GetSingle("SELECT 1 FROM T_SYS_Menu WHERE MenuCode='018001'") == null)
            {
                db.ExecuteSql("INSERT INTO T_SYS_Menu (MenuCode,MenuName,FrmName,FrmNameSapce,DllName,ParentMenuCode,Status,IsDel,FC) VALUES ('018001',N'试验','FormProcessData','ZrProcess','ZrProcess.dll','',1,0,'ZR001ZR')");
                db.ExecuteSql($"INSERT INTO T_SYS_Role_Menu (RoleGuid,MenuID,FC) SELECT '{role}',MenuID,FC FROM T_SYS_Menu WHERE MenuCode='018001'");
            }
            // ls may test HNT002 only; ww may test XHNT002 (which ends with HNT002) and another code.
            foreach (var (user, list) in new[] { ("ls", "HNT002"), ("ww", "XHNT002,SJ001") })
            {
                // Unlike zs, these users are inserted with IsFilterZrCode set to 1. Each also gets
                // a T_CK_ZrCodePermissionConfig row under 试验 that holds its list.
                db.ExecuteSql($"INSERT INTO T_SYS_UserInfo (UserCode,UserName,RoleGuid,IsFilterZrCode,IsDel,FC) VALUES ('{user}','{user}','{role}',1,0,'ZR001ZR')");
                db.ExecuteSql($"INSERT INTO T_CK_ZrCodePermissionConfig (UserCode,PermissionName,PermissionList,IsDel,FC) VALUES ('{user}',N'试验','{list}',0,'ZR001ZR')");
            }
            db.ExecuteSql("INSERT INTO T_CK_CheckClass (ZRCode,IsAssignAuditPerson,FC) VALUES ('HNT002',1,'ZR001ZR')");
            var form = new FormAfterTrust(new AfterTrustParameters
            {
                IsAdd = true, ZrCode = "HNT002", TrustID = new List<string> { "WT002" }, SampleID = new List<string> { "YP003" },
                NowAgeDay = "7", AllAgeDay = new[] { "7d" }, ReportID = new List<string> { "BG003" }, TrustDate = new DateTime(2026, 12, 1)
            });
            form.Show();
            var tabs = (TabControl)form.Controls.Find("tcMain", true).Single();
            var grid = (DataGridView)tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "任务分配").Controls.Find("dgvData", true).Single();
            var listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["账号"].Value.ToString()).ToList();
            Assert.Contains("ls", listed);
            // ww must stay out even though XHNT002 contains HNT002, so only a whole
            // comma-separated entry counts, not a substring.
            Assert.DoesNotContain("ww", listed);
            form.Dispose();
        }

        [Fact]
        public void TrialAlertTabGivesOneDueDatePerAgeForEachTrust()
        {
            IAfterTrust alert = new ZrAfterTrust.TrialAlert.FormTrialAlert();
            // IsOpen is false for this trust, yet the other calls still work when made in this
            // order: GetShowInfo, BeforeSaveVerify, then GetSaveSQL.
            Assert.False(alert.IsOpen(trust));
            var form = alert.GetShowInfo();
            Assert.Null(alert.BeforeSaveVerify());
            // The returned statements run in one transaction and must affect at least one row.
            Assert.True(Runtime.SQLObbeVik.ExecuteSqlTran(alert.GetSaveSQL()) > 0);
            var rows = Runtime.SQLObbeVik.QueryTable("SELECT SampleID,Day,DueDate FROM T_CK_TrialAlertList WHERE ZrCode='HNT001' ORDER BY SampleID,DueDate");
            // Only YP001 gets rows, one per age: 7d falls due 7 days after TrustDate (day 8), and
            // 28d falls due 28 days after it (day 29).
            Assert.Equal(new[] { "YP001,7d,2026-12-08", "YP001,28d,2026-12-29" },
                rows.Rows.Cast<System.Data.DataRow>().Select(r => $"{r[0]},{r[1]},{Convert.ToDateTime(r[2]):yyyy-MM-dd}"));
            form.Dispose();
        }
    }
}
