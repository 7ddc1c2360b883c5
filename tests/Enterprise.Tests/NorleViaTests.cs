/*
 * Drives the NorleVia forms and business classes against the database folder that the class
 * fixture shares. The constructor sets up logging, the start-up paths and the signed-in user,
 * initialises Runtime, and then runs a fixed list of TalriDex upgrade steps by reflection so that
 * the tables and columns they add exist. Each test inserts rows with raw SQL, opens a form, and
 * drives it by setting controls, clicking buttons or invoking private handlers. ModalSteps handles
 * the modal dialogs an action raises and records their messages, and results are checked from
 * grids or read back as single SQL values. Several tests share seedTasks, which inserts its data
 * once per database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using NorleVia;
using NorleVia.CheckWorkTimeOut;
using NorleVia.SummaryStatistics;
using NorleVia.WorkOut;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 052_NorleVia: working hours set for check items, work-out items and applications, and the
    /// report-delay (time-out) applications, against the stand-in.
    /// </summary>
    public class NorleViaTests : IClassFixture<StandInFixture>
    {
        public NorleViaTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            // These values recur as the FC and user code in the inserted rows and in the SQL
            // checks below.
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // The tables and columns that 060_TalriDex's steps add at sign-in.
            foreach (string step in new[] { "Items.V20180607", "_2020.V20200905", "_2020.V2020072302", "_2018.V20181109", "Items.V20181024", "_2020.V20200102",
                "Items.V20170901", "Items.V20180123", "Items.V2017112002", "Items.V20180620" })
                runStep("TalriDex." + step);
        }

        /// <summary>
        /// Loads the TalriDex assembly and resolves the type by name; the true flag makes a missing
        /// type throw. It creates the type even through a non-public constructor, calls GetScript
        /// through its IUp interface, and executes each SQL string of the result's Item2 list in
        /// order.
        /// </summary>
        private static void runStep(string typeName)
        {
            Type type = Assembly.Load("TalriDex").GetType(typeName, true);
            object script = type.GetInterface("IUp").GetMethod("GetScript").Invoke(Activator.CreateInstance(type, true), null);
            foreach (string sql in (List<string>)script.GetType().GetProperty("Item2").GetValue(script))
                Runtime.SQLObbeVik.ExecuteSql(sql);
        }

        /// <summary>
        /// Returns the scalar as a string, so counts are compared as text such as "2".
        /// </summary>
        private static string single(string sql) => Convert.ToString(Runtime.SQLObbeVik.GetSingle(sql));

        /// <summary>
        /// Reaches private instance methods such as event handlers; GetMethod with a name only
        /// throws if the name is overloaded.
        /// </summary>
        private static void invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        [Fact]
        public void WorkingHoursAreSetForACheckItem()
        {
            // The check item that the tree click for ZR052 should list as the grid's only row.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckItem(IsDel,FC,ZRCode,CheckItemName,Status,OrderNumber) VALUES(0,'ZR001ZR','ZR052',N'抗压强度',1,1)");
            using (var form = new FormWorkingHoursSet())
            {
                form.Show();
                // Calls the tree-click handler directly with a check-class node, which fills
                // dgvData for that code.
                invoke(form, "lorvoVel1_CKTreeClickEvent", new ClassTreeOut { IsCheckClass = true, ZrCode = "ZR052", Name = "混凝土" });
                DataGridView grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                Assert.Equal(new[] { "抗压强度" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CheckItemName"].Value.ToString()));
                grid.Rows[0].Cells["CheckItemHours"].Value = 2.5m;
                grid.Rows[0].Cells["CheckItemHoursSub"].Value = 30m;
                // The save runs inside ModalSteps so that the dialog it opens does not block the
                // test.
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    ModalSteps.Click(form, "btnSave");
                }
                // The casts may keep trailing zeros. For example, "2.50|30.00" becomes "2.50|30"
                // after removing ".00", then "2.5|30" after turning ".50" into ".5".
                Assert.Equal("2.5|30", single("SELECT CAST(CheckItemHours AS varchar) || '|' || CAST(CheckItemHoursSub AS varchar) FROM T_CK_CheckItem WHERE ZRCode='ZR052'").Replace(".00", "").Replace(".50", ".5"));
            }
        }

        [Fact]
        public void WorkOutItemsAreAddedDeletedAndAppliedFor()
        {
            // A pre-existing item, so the grid lists two items after the add.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_Performance_WorkItems(FC,Job,PerformanceClassify,ItemClassify,ItemName,UnitPrice) VALUES('ZR001ZR',N'检测员',N'加班',N'加班项目',N'夜间加班',80)");
            using (var items = new FormWorkOutItems("1"))
            {
                items.Show();
                Application.DoEvents();
                // The item name is required.
                using (var d = new ModalSteps(f =>
                {
                    // The first save with an empty form raises the message asserted below; after
                    // the fields are filled, the second save adds the item.
                    ModalSteps.Get<Button>(f, "btnSave").PerformClick();
                    ModalSteps.Set(f, "txbJob", "检测员");
                    ModalSteps.Set(f, "txbPerformanceClassify", "外出");
                    ModalSteps.Set(f, "cmbItemClassify", "加班项目");
                    ModalSteps.Set(f, "txbItemName", "外出取样");
                    ModalSteps.Get<NumericUpDown>(f, "numUnitPrice").Value = 50;
                    ModalSteps.Get<Button>(f, "btnSave").PerformClick();
                }, null))
                {
                    // The add opens the item dialog modally, and the step above runs inside it.
                    ModalSteps.Click(items, "btnAdd");
                    Assert.Equal(new[] { "请输入申请事项。" }, d.Messages);
                }
                var grid = ModalSteps.Get<DataGridView>(items, "dgvData");
                Assert.Equal(new[] { "夜间加班", "外出取样" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["申请事项"].Value.ToString()));
                // Nothing ticked nor selected in the list the add re-queried: nothing is deleted.
                // Then both ticked: the items' own ids, not the applications', are checked; the
                // list left empty says so.
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // With nothing ticked, only the message appears and the count stays at 2.
                    ModalSteps.Click(items, "btnDel");
                    Assert.Equal(new[] { "没有选择数据" }, d.Messages);
                }
                Assert.Equal("2", single("SELECT COUNT(*) FROM T_Performance_WorkItems WHERE IsDel=0"));
                foreach (DataGridViewRow r in grid.Rows) r.Cells["选择"].Value = true;
                // Two null steps cover the two dialogs the delete raises: the confirmation and
                // then the notice.
                using (var d = new ModalSteps(null, null))
                {
                    ModalSteps.Click(items, "btnDel");
                    Assert.Equal(new[] { "确认删除所选数据吗？", "没有配置" }, d.Messages);
                }
                // Deleted items are only marked with IsDel, so the IsDel=0 count drops to 0.
                Assert.Equal("0", single("SELECT COUNT(*) FROM T_Performance_WorkItems WHERE IsDel=0"));
            }

            // Argument 0 opens a new application, which SetItem fills from the work-out item.
            using (var apply = new FormWorkOutModify(0))
            {
                apply.Show();
                apply.SetItem(new BRARITOR.Model.WorkOutItem { Job = "检测员", PerformanceClassify = "外出", ItemClassify = "加班项目", ItemName = "外出取样", UnitPrice = 50 });
                // At a unit price of 50, 1.5 days gives the amount 75 that is asserted below, with
                // status 1.
                ModalSteps.Get<NumericUpDown>(apply, "numDays").Value = 1.5m;
                ModalSteps.Get<Button>(apply, "btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, apply.DialogResult);
            }
            // CAST to int drops the decimal part, so an amount stored as 75.00 compares as 75.
            Assert.Equal("1|75", single("SELECT Status || '|' || CAST(Amount AS int) FROM T_Performance_WorkOut WHERE ItemName='外出取样' AND ApplyUserCode='admin'"));
        }

        [Fact]
        public void TimeOutApplicationNeedsAReasonAndIsThenPending()
        {
            using (var form = new FormCheckWorkTimeOutApplyEdit("ZR052", "混凝土", "WT-052-1", "BG-052-1", "建设单位", "工程"))
            {
                form.Show();
                Application.DoEvents();
                using (var d = new ModalSteps(null, null))
                {
                    // The first post has no reason and raises the message; once a reason is set,
                    // the second post submits the application.
                    ModalSteps.Click(form, "btnPost");
                    ModalSteps.Set(form, "txbModifyReason", "试件养护延期");
                    ModalSteps.Click(form, "btnPost");
                    Assert.Equal("请输入修改原因及内容。", d.Messages.First());
                }
            }
            // The application just posted reads back as pending with admin as applicant, and
            // authorising its guid changes the status to authorised.
            var bll = new BllCheckWorkTimeOut();
            string applyUser, reason, guid;
            Assert.Equal(BRARITOR.Base.SystemInfo.bratalinEnum.CheckWorkTimeOutApplyStatusEnum.申请中,
                bll.IsCheckWorkTimeOutApplied("ZR052", "WT-052-1", "ZR001ZR", out applyUser, out reason, out guid));
            Assert.Equal("admin", applyUser);
            Assert.True(bll.CheckWorkTimeOutAuth(new[] { guid }));
            Assert.Equal(BRARITOR.Base.SystemInfo.bratalinEnum.CheckWorkTimeOutApplyStatusEnum.已授权, bll.GetCheckWorkTimeOutApplyStatus(guid));
        }

        /// <summary>
        /// Two tasks done at the report step of ZR0521: YP-1 with both items (main 管理员, with 李四
        /// and 王五, a data-entry error), YP-2 with one (main 李四, with 管理员, late). The hours are
        /// set through 052's BLL and carried to the samples as the trust panel (012) writes them.
        /// </summary>
        private static void seedTasks()
        {
            // The guard skips seeding when ZR0521 rows already exist, so any test that calls this
            // first creates the shared data.
            if (single("SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE ZRCode='ZR0521'") != "0") return;
            // "28d" matches the 28d suffix of the flow columns filled below.
            ApplicationData.SystemUsingAgeDay = new[] { "28d" };
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser(IsDel,FC,ZRCode,Name,CustomName,IsCheckClass) VALUES(0,'ZR001ZR','ZR0521',N'混凝土',N'',1)");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckItem(IsDel,FC,ZRCode,CheckItemName,Status,OrderNumber) VALUES(0,'ZR001ZR','ZR0521',N'抗压强度',1,1),(0,'ZR001ZR','ZR0521',N'坍落度',1,2)");
            // This department is the one that appears in the main tester's totals row.
            Runtime.SQLObbeVik.ExecuteSql("UPDATE T_SYS_UserInfo SET Department=N'力学室' WHERE UserCode='admin'");
            var hours = new BllCheckHours();
            // The two RowIDs are taken in the order GetCheckItemSet returns them and get 2.5/1 and
            // 0.5/0.25 hours.
            var rows = hours.GetCheckItemSet("ZR0521", "ZR001ZR").Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["RowID"])).ToList();
            Assert.True(hours.SaveCheckItemCharge(new List<ItemHours> { new ItemHours { RowID = rows[0], CheckItemHours = 2.5m, CheckItemHoursSub = 1 }, new ItemHours { RowID = rows[1], CheckItemHours = 0.5m, CheckItemHoursSub = 0.25m } }, "ZR001ZR"));
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // YP-1 sums both items to 3 main and 1.25 assisting hours; the extra condition limits
            // YP-2 to the first item, giving 2.5 and 1.
            foreach (var (id, items, only) in new[] { ("YP-1", "抗压强度、坍落度", ""), ("YP-2", "抗压强度", " AND CheckItemName=N'抗压强度'") })
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,TrustDate,IsDel,CheckItemHours,CheckItemHoursSub,CheckItems) SELECT 'ZR001ZR','ZR0521','WT','{id}','{today}',0,SUM(CheckItemHours),SUM(CheckItemHoursSub),N'{items}' FROM T_CK_CheckItem WHERE ZRCode='ZR0521'{only}");
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID,IsDel,CurrentFlow,CurrentStep,RegistPerson,CheckPersonName28d,CheckOtherPerson28d,ReportDate28d) VALUES('ZR001ZR','ZR0521','YP-1',0,'28d',N'报告',N'收样员',N'管理员',N'李四、王五','{today}'),('ZR001ZR','ZR0521','YP-2',0,'28d',N'报告',N'收样员',N'李四',N'管理员','{today}')");
            // The time-out flag on YP-2 and the entry error on YP-1 feed the two rate summaries
            // checked later.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckWorkTimeoutData(FC,ZRCode,SampleID,IsDel,IsTimeout) VALUES('ZR001ZR','ZR0521','YP-2',0,1)");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_EntryErrorInfo(FC,ZRCode,SampleID,IsDel,EntryErrorType,EntryErrorReason) VALUES('ZR001ZR','ZR0521','YP-1',0,N'录入错误',N'数据录错')");
        }

        /// <summary>
        /// Joins the chosen cells of each row with "|" and the rows with ";", sorting them
        /// ordinally so the result does not depend on grid order; a null cell becomes "".
        /// </summary>
        private static string rows(DataGridView grid, params string[] columns) =>
            string.Join(";", grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columns.Select(c => Convert.ToString(r.Cells[c].Value)))).OrderBy(r => r, StringComparer.Ordinal));

        [Fact]
        public void SampleListShowsEachTesterItsSamplesWithTheirHours()
        {
            seedTasks();
            using (var form = new FormSampleList())
            {
                form.Show();
                // An assisting tester among several is found too.
                ModalSteps.Set(form, "txbUserName", "王五");
                // The tester is only one of YP-1's two assistants and is still found.
                form.Query();
                Assert.Equal("YP-1|3|1.25|李四、王五", rows(ModalSteps.Get<DataGridView>(form, "dgvData"), "SampleID", "CheckItemHours", "CheckItemHoursSub", "CheckOtherPerson"));
                ModalSteps.Set(form, "txbUserName", "李四");
                // With the second query type and the other tester's name, both samples are
                // returned, each with its main tester.
                ModalSteps.Get<ComboBox>(form, "cmbQueryType").SelectedIndex = 1;
                form.Query();
                Assert.Equal("YP-1|管理员;YP-2|李四", rows(ModalSteps.Get<DataGridView>(form, "dgvData"), "SampleID", "CheckPersonName"));
            }
        }

        [Fact]
        public void PrintedSampleListIsReadWithAWhereClause()
        {
            seedTasks();
            // The true flag is passed with a where fragment that has a leading space, and only
            // YP-2 comes back.
            var dt = new BllQueryWorkingHours().GetSampleList(true, " and SampleID='YP-2'", "ZR001ZR");
            Assert.Equal("YP-2|李四|管理员", string.Join(";", dt.Rows.Cast<System.Data.DataRow>().Select(r => r["SampleID"] + "|" + r["CheckPersonName"] + "|" + r["CheckOtherPerson"])));
        }

        [Fact]
        public void WorkingHoursAreTotalledPerTesterAndRatesSummarised()
        {
            seedTasks();
            using (var form = new FormWorkingStatis())
            {
                form.Show();
                Application.DoEvents();
                // With the seed, YP-1's main tester gets 3 main hours plus YP-2's 1 assisting
                // hour, a total of 4. YP-2's main tester gets 2.5 plus YP-1's 1.25, a total of
                // 3.75.
                invoke(form, "btnQuery_Click", null, EventArgs.Empty);
                // Main hours to the main tester, the assisting hours to each assistant.
                Assert.Equal("|李四|2.5|1.25|3.75;|王五|0|1.25|1.25;力学室|管理员|3|1|4",
                    rows(ModalSteps.Get<DataGridView>(form, "dgvData_Total"), "部门名称", "检测人员", "主检工时", "参与工时", "合计"));
                // The summary dialog is modal, so its grid is read inside the step, which then
                // closes the dialog.
                string summary = null;
                using (new ModalSteps(d => { summary = rows(ModalSteps.Get<DataGridView>(d, "dgvData_Summary"), "检测人员", "批准完成数量", "错误数量", "百分率"); d.Close(); }))
                    invoke(form, "btnUntimelyRateStatistics_Click", null, EventArgs.Empty);
                // YP-2's main tester has one approved sample and one time-out, which gives 100;
                // the other has none late, which gives 0.
                Assert.Equal("李四|1|1|100;管理员|1|0|0", summary);
                using (new ModalSteps(d => { summary = rows(ModalSteps.Get<DataGridView>(d, "dgvData_Summary"), "检测人员", "错误数量", "百分率"); d.Close(); }))
                    invoke(form, "btnErrorRateStatistics_Click", null, EventArgs.Empty);
                // The entry error on YP-1 counts against its main tester: 1 of 1, or 100.
                Assert.Equal("李四|0|0;管理员|1|100", summary);
            }
        }

        [Fact]
        public void PerformanceOfADepartmentListsItsTestersReportsInTheDates()
        {
            // Two samples at 报告 tested by 检测部's 赵六: YP-3 within the last 30 days, YP-4 before.
            ApplicationData.SystemUsingAgeDay = new[] { "28d" };
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_UserInfo(UserCode,UserName,Status,IsDel,IsFilterZrCode,RoleGuid,FC,Department) VALUES('zl',N'赵六',1,0,0,'0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87','ZR001ZR',N'检测部')");
            // YP-3 ends 2 days ago and YP-4 ends 40 days ago, and only YP-3 is listed below.
            foreach (var (id, days) in new[] { ("YP-3", -2), ("YP-4", -40) })
            {
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,IsDel,CheckItems,AmountOriginal,Discount,Amount) VALUES('ZR001ZR','ZR0522','WT','{id}',0,N'抗压强度','200','9','180')");
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID,IsDel,AllFlow,CurrentFlow,CurrentStep,CheckPersonID28d,CheckPersonName28d,CheckDateEnd28d) VALUES('ZR001ZR','ZR0522','{id}',0,'28d','28d',N'报告','zl',N'赵六','{DateTime.Today.AddDays(days):yyyy-MM-dd} 10:30:00')");
            }
            using (var form = new FormPerformanceStatistics())
            {
                form.Show();
                Application.DoEvents();
                TreeView tree = ModalSteps.Get<TreeView>(form, "tvDepartment");
                // Selecting the department node under the first root runs the query.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "检测部");
                // Only YP-3 is listed, followed by a total row with its 200 original fee and 180
                // discounted fee.
                Assert.Equal("YP-3|抗压强度|200|180;|合计|200|180", rows(ModalSteps.Get<DataGridView>(form, "dgvData"), "样品编号", "检测参数", "检测费用", "折后费用"));
            }
        }

        [Fact]
        public void ThePerformanceFilterIsKeptWhenTheDepartmentPickerIsClosedWithoutAChoice()
        {
            using (var form = new NorleVia.ReportPerformance.FormReportPerformance())
            {
                form.Show();
                // The picker is closed without a choice, and the filter box must stay empty.
                using (new ModalSteps(picker => picker.Close()))
                    invoke(form, "btnSelectDept_Click", null, EventArgs.Empty);
                // Without a department picked the query still covers everyone: no "共0人" filter.
                Assert.Equal("", ModalSteps.Get<TextBox>(form, "txbCheckOtherPerson").Text);
            }
        }
    }
}
