/*
 * Drives the ZrTrialTaskManage windows through ModalSteps and checks the rows they write. The
 * constructor starts the runtime as the administrator. Once per database it also adds the
 * T_CK_TaskList, T_CK_CheckCommonInfo and T_CK_CheckFlowInfo columns, user u01, and two check
 * classes: SN01 with sample S001 and SZ01 with S002, both in 试验 at flow 7. The tests cover the
 * task configuration, trial alerts, the group leader's allotment, the project transfer and the
 * next step's assignees, and they read results back through the q, x and col helpers. All of them
 * share the same seeded samples.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrTrialTaskManage;
using ZrTrialTaskManage.Audit;
using ZrTrialTaskManage.GroupLeaderAllot;
using AllotEnum = BRARITOR.Base.SystemInfo.bratalinEnum.ZrTaskAllotClassifyEnum;

namespace Enterprise.Tests
{
    /// <summary>
    /// 029_ZrTrialTaskManage: the persons of each check item's trial tasks, the trial alerts, the
    /// group leader's allotment and the next step's assignee, against the stand-in.
    /// </summary>
    public class ZrTrialTaskManageTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// q and x run SQL on the shared Runtime.SQLObbeVik; q returns the whole result table.
        /// </summary>
        private static DataTable q(string sql) => Runtime.SQLObbeVik.QueryTable(sql);
        private static void x(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);
        /// <summary>
        /// Joins the first column of every row with commas, so rows 'admin' and 'u01' give
        /// "admin,u01" and no rows give an empty string.
        /// </summary>
        private static string col(string sql) => string.Join(",", q(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()));

        public ZrTrialTaskManageTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.IsAdmin = true;
            // The SN01 tree row marks a seeded database. Without this return, the ALTER TABLE
            // statements below would fail on the next constructor call because the columns already
            // exist.
            if (q("SELECT 1 FROM T_BASE_JCTreeForUser WHERE ZRCode='SN01'").Rows.Count > 0) return;
            // The columns that 060_TalriDex's steps add at sign-in (V20180326, V2018032602, V20180426, V2018042602, V2019110503, V20171113).
            foreach (var c in new[] { "Tag nvarchar(10)", "AgeDay varchar(10)", "IsCancelled bit DEFAULT ((0))", "CancelledReason nvarchar(20)", "CancelledDate datetime", "CancelledUserCode varchar(20)", "CancelledUserName nvarchar(5)", "TaskAllotClassify int DEFAULT ((0))", "IsPrimary bit DEFAULT ((1))", "WorkloadPercent decimal(8,2) DEFAULT ((100))" })
                x("ALTER TABLE T_CK_TaskList ADD " + c);
            x("ALTER TABLE T_CK_CheckCommonInfo ADD RecordID varchar(50)");
            x("ALTER TABLE T_CK_CheckFlowInfo ADD SampleGuid varchar(36)");
            // u01 is active, not deleted and has IsFilterZrCode 0; it is the second person the
            // tests look for next to admin.
            x("INSERT INTO T_SYS_UserInfo(UserCode,UserName,Status,IsDel,IsFilterZrCode,RoleGuid,FC) VALUES('u01',N'张三',1,0,0,'0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87','ZR001ZR')");
            foreach (var s in new[] { "SN01|水泥|S001|01", "SZ01|砂|S002|02" })
            {
                // Each entry splits into ZRCode, name, sample number and tree Code. For example,
                // "SZ01|砂|S002|02" gives p[0] SZ01, p[1] 砂, p[2] S002 and p[3] 02.
                var p = s.Split('|');
                x($"INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,IsCommon,Status,IsDel,FC) VALUES('{p[3]}','0','{p[0]}','{p[1]}','',1,0,1,0,'ZR001ZR')");
                // The trust, guid and report numbers derive from the sample number, so S001 gets
                // WT-S001, G-S001 and BG-S001.
                x($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,TrustDate,SampleID,SampleGuid,ReportID,ProjectName) VALUES(0,'ZR001ZR','{p[0]}','WT-{p[2]}','2026-12-01','{p[2]}','G-{p[2]}','BG-{p[2]}',N'海景花园')");
                // The flow row carries the same G- guid. With CurrentFlow 7 of AllFlow 7,28 and
                // CurrentStep 试验, each sample sits at flow 7, the flow that the alert and
                // assignment calls below pass as "7".
                x($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,SampleGuid,CurrentFlow,AllFlow,CurrentStep) VALUES(0,'ZR001ZR','{p[0]}','{p[2]}','G-{p[2]}','7','7,28',N'试验')");
            }
        }

        /// <summary>
        /// Saves a screenshot only when ZR_SHOTS names a folder; otherwise it returns at once, so
        /// the tests need no screen.
        /// </summary>
        private static void shot(Form f, string name)
        {
            string dir = Environment.GetEnvironmentVariable("ZR_SHOTS");
            if (dir == null) return;
            // DoEvents lets the form paint first; without it the copy could show an unpainted
            // window.
            Application.DoEvents();
            using (var bmp = new Bitmap(f.Width, f.Height))
            {
                // CopyFromScreen copies the form's on-screen rectangle, so anything lying over the
                // form is captured as well.
                using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(f.Location, Point.Empty, f.Size);
                bmp.Save(Path.Combine(dir, name + ".png"));
            }
        }

        /// <summary>
        /// Leaves only the given sample's row selected. Single throws, and so fails the test, if
        /// that sample appears in the grid zero times or more than once.
        /// </summary>
        private static void select(DataGridView grid, string sampleID)
        {
            grid.ClearSelection();
            // ToString on the 样品编号 cell needs a non-null value in every row.
            grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == sampleID).Selected = true;
        }

        [Fact]
        public void TaskConfigKeepsThePersonsOfTheCheckedItems()
        {
            // Internal, as the menu loads it by name.
            using (var form = (Form)Activator.CreateInstance(typeof(ZrTrialTaskManage.Helper).Assembly.GetType("ZrTrialTaskManage.FormTrialTaskConfig")))
            {
                form.Show();
                // Both seeded classes are ticked in the tree, so one save applies to SN01 and SZ01
                // together; the confirmation below counts them as 2.
                ModalSteps.Get<LorvoVel.CheckClassTreeForUser>(form, "lorvoVel1").SetZRCodeCheck(new[] { "SN01", "SZ01" }, true);
                var chosen = ModalSteps.Get<CheckedListBox>(form, "clbAlreadySelected");
                // With no dialog steps, this ModalSteps only gathers the texts of the message
                // boxes into Messages, in the order they appear.
                using (var d = new ModalSteps(null, null))
                {
                    // No person chosen: refused. Then two persons for both items, confirmed.
                    ModalSteps.Click(form, "btnSave");
                    // admin goes straight into the chosen list already ticked, while u01 is added
                    // through the staff grid's 选择 cell; both appear in the confirmation.
                    chosen.Items.Add("admin:管理员", true);
                    // 张三 ticked in the staff grid, as a click does it.
                    var staff = ModalSteps.Get<DataGridView>(form, "dataGridView1");
                    ModalSteps.ClickCell(staff, staff.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["编号"].Value.ToString() == "u01").Index, "选择");
                    ModalSteps.Click(form, "btnSave");
                    Assert.Equal("请先选择人员。", d.Messages[0]);
                    // Only the start of the confirmation is compared; it names the persons in the
                    // order admin, u01.
                    Assert.StartsWith("确认设置这2个项目分配给这些人员:admin,u01", d.Messages[1]);
                }
                shot(form, "029-taskconfig");
            }
            // After the save, the configuration for SZ01 reads back as the comma-joined codes.
            Assert.Equal("admin,u01", new ZrTrialTaskManage.Helper().GetTrialTaskConfig("SZ01", "ZR001ZR"));
        }

        [Fact]
        public void TrialAlertsAreAddedMovedAndEnded()
        {
            // After both samples get alerts, dgvSample is empty and dgvAlert holds both, so adding
            // an alert moves a sample from one grid to the other.
            using (var list = new FormTrialTaskList("0"))
            {
                list.Show();
                var samples = ModalSteps.Get<DataGridView>(list, "dgvSample");
                var alerts = ModalSteps.Get<DataGridView>(list, "dgvAlert");
                foreach (var id in new[] { "S001", "S002" })
                {
                    select(samples, id);
                    // The dialog step first saves without a day, which raises 请输入天数, then enters 7
                    // and saves again; the accepted save adds no message.
                    using (var d = new ModalSteps(f =>
                    {
                        // The day is required, so the first save is refused.
                        ModalSteps.Click(f, "btnSave");
                        ModalSteps.Set(f, "txbDay", "7");
                        ModalSteps.Click(f, "btnSave");
                    }, null))
                    {
                        ModalSteps.Click(list, "btnAdd");
                        // Each loop pass uses its own ModalSteps, so each add is expected to show
                        // exactly one refusal.
                        Assert.Equal(new[] { "请输入天数" }, d.Messages);
                    }
                }
                Assert.Equal(new[] { "S001", "S002" }, alerts.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["样品编号"].Value.ToString()));
                Assert.Equal(0, samples.Rows.Count);
                // The due date is formatted as yyyy-MM-dd so that it compares as a string with
                // what col reads from DueDate.
                string due = DateTime.Now.AddDays(5).ToString("yyyy-MM-dd");
                select(alerts, "S002");
                // The edit dialog gets one step: it sets the picker to five days ahead and saves.
                using (new ModalSteps(f => { ModalSteps.Get<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Now.AddDays(5); ModalSteps.Click(f, "btnSave"); }))
                    ModalSteps.Click(list, "btnEdit");
                Assert.Equal(due, col("SELECT DueDate FROM T_CK_TrialAlertList WHERE SampleID='S002' AND IsDel=0"));
                shot(list, "029-trialalert");
                // The end SQL that the trial's save takes from the helper closes S001's alert.
                x(((ITrialAlert)new ZrTrialTaskManage.Helper()).EndTrialAlert("SN01", "S001", "7", "ZR001ZR"));
                // Refresh reloads the grids from the table, after which only S002's alert is left.
                ModalSteps.Click(list, "btnRefresh");
                Assert.Equal("S002", alerts.Rows.Cast<DataGridViewRow>().Single().Cells["样品编号"].Value.ToString());
            }
        }

        [Fact]
        public void GroupLeaderAllotsTheSelectedSamples()
        {
            // As 系统参数配置 saves the mode and the program's start reads it after sign-in.
            Assert.True(new ZrSystemSet.BllSystemConfig().AddConfig(new ZrSystemSet.T_SYS_SystemConfig { ConfigKey = "任务分配模式", ConfigValue = "组长统一指派", Tag = "系统", FC = "ZR001ZR" }));
            // InitSystemConfig reads the saved 任务分配模式 into ApplicationData.ZrTaskAllotClassify, so
            // it must run after AddConfig; the assertion confirms 组长统一指派 was taken.
            new PelraNo.Initialize.InitSystemConfig();
            Assert.Equal(AllotEnum.组长统一指派, ApplicationData.ZrTaskAllotClassify);
            using (var form = new FormTrustCommonInfo())
            {
                form.Show();
                Application.DoEvents();
                ModalSteps.Click(form, "btnQuery");
                var grid = ModalSteps.Get<DataGridView>(form, "dataGridView1");
                // Both seeded samples are unassigned, so the query lists two rows, and every 选择
                // cell is then ticked.
                Assert.Equal(2, grid.Rows.Count);
                foreach (DataGridViewRow r in grid.Rows) r.Cells["选择"].Value = true;
                using (var d = new ModalSteps(f =>
                {
                    // The primary tester is required, so the first save is refused.
                    ModalSteps.Click(f, "btnSave");
                    ModalSteps.Get<ComboBox>(f, "cmbTrial").SelectedItem = "admin:管理员";
                    var others = ModalSteps.Get<CheckedListBox>(f, "clbTrialOthers");
                    others.SetItemChecked(others.Items.IndexOf("u01:张三"), true);
                    // 60 is the primary tester's share; u01, ticked as the other tester, is read
                    // back with the remaining 40.
                    ModalSteps.Get<NumericUpDown>(f, "nudWorkload").Value = 60;
                    ModalSteps.Get<ComboBox>(f, "cmbAudit").SelectedItem = "u01:张三";
                    ModalSteps.Click(f, "btnSave");
                }, null))
                {
                    ModalSteps.Click(form, "btnAllot");
                    Assert.Equal(new[] { "请选择主试人员。" }, d.Messages);
                }
                shot(form, "029-groupleader");
                // Only unassigned samples are listed, so both are gone after the allotment.
                Assert.Equal(0, grid.Rows.Count);
            }
            var info = new BllTrustCommonInfo().GetZrTaskInfo("S002", "SZ01", "ZR001ZR");
            // WorkloadPercent is cast to int, so a share of 60 reads as "admin 60".
            Assert.Equal("admin 60", info.TrialPrimary.UserCode + " " + (int)info.TrialPrimary.WorkloadPercent);
            // 100 minus the primary's 60 leaves 40 for the one other tester.
            Assert.Equal("u01 40", string.Join(",", info.TrialOthers.Select(p => p.UserCode + " " + (int)p.WorkloadPercent)));
            // The auditor is the person picked in cmbAudit.
            Assert.Equal("u01", info.Audit.UserCode);
        }

        [Fact]
        public void ProjectTrialTasksAreTransferred()
        {
            using (var form = new ZrTrialTaskManage.ProjectAllot.FormTrustCommonInfo())
            {
                form.Show();
                ModalSteps.Click(form, "btnQuery");
                var grid = ModalSteps.Get<DataGridView>(form, "dataGridView1");
                select(grid, "S001");
                // Selecting the row does not tick it; the 选择 cell has to be set for S001 to be
                // part of the transfer.
                grid.SelectedRows[0].Cells["选择"].Value = true;
                // A single null step drives no dialog and only gathers messages.
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // No tester chosen: refused; then S001 goes to 张三.
                    ModalSteps.Click(form, "btnTransfer");
                    ((ToolStripComboBox)ModalSteps.Get<ToolStrip>(form, "toolStripOperate").Items["cmbUser"]).SelectedItem = "u01:张三";
                    ModalSteps.Click(form, "btnTransfer");
                    Assert.Equal(new[] { "请选择试验员。" }, d.Messages);
                }
                shot(form, "029-projectallot");
                // The rows are ordered by sample number and their 试验员 values joined, so the result
                // means S001 now shows u01's name and S002 shows nothing.
                Assert.Equal("张三,", string.Join(",", grid.Rows.Cast<DataGridViewRow>().OrderBy(r => r.Cells["样品编号"].Value.ToString()).Select(r => r.Cells["试验员"].Value.ToString())));
            }
            // A project transfer is stored as an open T_CK_TaskList row with TaskAllotClassify 2.
            Assert.Equal("u01", col("SELECT ToUserCode FROM T_CK_TaskList WHERE SampleID='S001' AND TaskAllotClassify=2 AND IsDel=0"));
        }

        [Fact]
        public void NextStepAssigneesBecomeTasks()
        {
            // Opens the assignment window for S001 of SN01, toward step 审核 at flow 7.
            using (var form = new FormAssignPerson("SN01", "S001", "审核", "7"))
            {
                // SelectedEvent gives the task SQL back to the caller; running each statement here
                // is what creates the rows checked below.
                form.SelectedEvent += sqls => sqls.ForEach(s => x(s));
                using (var d = new ModalSteps(f =>
                {
                    // Nobody chosen: refused; then both candidates.
                    ModalSteps.Click(f, "btnSave");
                    var grid = ModalSteps.Get<DataGridView>(f, "dgvData");
                    foreach (DataGridViewRow r in grid.Rows) r.Cells["选择"].Value = true;
                    shot(f, "029-assignperson");
                    ModalSteps.Click(f, "btnSave");
                }, null))
                {
                    // ShowForm returns null once the dialog step has saved and the event has run
                    // its SQL.
                    Assert.Null(form.ShowForm());
                    Assert.Equal(new[] { "没有选择任务分配的人员。" }, d.Messages);
                }
            }
            // With both candidates ticked, each gets one open 审核 task; sorted, they read
            // admin,u01.
            Assert.Equal("admin,u01", col("SELECT ToUserCode FROM T_CK_TaskList WHERE SampleID='S001' AND Tag='审核' AND IsEnd=0 ORDER BY ToUserCode"));
        }

        [Fact]
        public void ATickedAssigneeStaysChosenWhenTheNamesAreFiltered()
        {
            using (var form = new FormAssignPerson("SZ01", "S002", "审核", "7"))
            {
                form.SelectedEvent += sqls => sqls.ForEach(s => x(s));
                using (var d = new ModalSteps(f =>
                {
                    var grid = ModalSteps.Get<DataGridView>(f, "dgvData");
                    // ClickCell ticks u01 the way a user's click would, before the name filter
                    // narrows the grid.
                    ModalSteps.ClickCell(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["账号"].Value.ToString() == "u01").Index, "选择");
                    // Typing 张 filters the names; the save only succeeds if the tick on u01
                    // survives the filter.
                    ModalSteps.Set(f, "txbKey", "张");
                    ModalSteps.Click(f, "btnSave");
                    // DialogResult OK with no message shows that the save was accepted.
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }))
                {
                    Assert.Null(form.ShowForm());
                    Assert.Empty(d.Messages);
                }
            }
            // Only the row ticked before filtering, u01, gets an open 审核 task for S002.
            Assert.Equal("u01", col("SELECT ToUserCode FROM T_CK_TaskList WHERE SampleID='S002' AND Tag='审核' AND IsEnd=0"));
        }
    }
}
