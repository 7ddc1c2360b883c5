using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using NorleVia;
using NorleVia.CheckWorkTimeOut;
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
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // The tables and columns that 060_TalriDex's steps add at sign-in.
            foreach (string step in new[] { "Items.V20180607", "_2020.V20200905", "_2020.V2020072302" })
                runStep("TalriDex." + step);
        }

        private static void runStep(string typeName)
        {
            Type type = Assembly.Load("TalriDex").GetType(typeName, true);
            object script = type.GetInterface("IUp").GetMethod("GetScript").Invoke(Activator.CreateInstance(type, true), null);
            foreach (string sql in (List<string>)script.GetType().GetProperty("Item2").GetValue(script))
                Runtime.SQLObbeVik.ExecuteSql(sql);
        }

        private static string single(string sql) => Convert.ToString(Runtime.SQLObbeVik.GetSingle(sql));

        private static void invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        [Fact]
        public void WorkingHoursAreSetForACheckItem()
        {
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckItem(IsDel,FC,ZRCode,CheckItemName,Status,OrderNumber) VALUES(0,'ZR001ZR','ZR052',N'抗压强度',1,1)");
            using (var form = new FormWorkingHoursSet())
            {
                form.Show();
                invoke(form, "lorvoVel1_CKTreeClickEvent", new ClassTreeOut { IsCheckClass = true, ZrCode = "ZR052", Name = "混凝土" });
                DataGridView grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                Assert.Equal(new[] { "抗压强度" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CheckItemName"].Value.ToString()));
                grid.Rows[0].Cells["CheckItemHours"].Value = 2.5m;
                grid.Rows[0].Cells["CheckItemHoursSub"].Value = 30m;
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    ModalSteps.Click(form, "btnSave");
                }
                Assert.Equal("2.5|30", single("SELECT CAST(CheckItemHours AS varchar) || '|' || CAST(CheckItemHoursSub AS varchar) FROM T_CK_CheckItem WHERE ZRCode='ZR052'").Replace(".00", "").Replace(".50", ".5"));
            }
        }

        [Fact]
        public void WorkOutItemIsAddedThenAppliedFor()
        {
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_Performance_WorkItems(FC,Job,PerformanceClassify,ItemClassify,ItemName,UnitPrice) VALUES('ZR001ZR',N'检测员',N'加班',N'加班项目',N'夜间加班',80)");
            using (var items = new FormWorkOutItems("1"))
            {
                items.Show();
                Application.DoEvents();
                // The item name is required.
                using (var d = new ModalSteps(f =>
                {
                    ModalSteps.Get<Button>(f, "btnSave").PerformClick();
                    ModalSteps.Set(f, "txbJob", "检测员");
                    ModalSteps.Set(f, "txbPerformanceClassify", "外出");
                    ModalSteps.Set(f, "cmbItemClassify", "加班项目");
                    ModalSteps.Set(f, "txbItemName", "外出取样");
                    ModalSteps.Get<NumericUpDown>(f, "numUnitPrice").Value = 50;
                    ModalSteps.Get<Button>(f, "btnSave").PerformClick();
                }, null))
                {
                    ModalSteps.Click(items, "btnAdd");
                    Assert.Equal(new[] { "请输入申请事项。" }, d.Messages);
                }
                Assert.Equal(new[] { "夜间加班", "外出取样" }, ModalSteps.Get<DataGridView>(items, "dgvData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["申请事项"].Value.ToString()));
            }

            using (var apply = new FormWorkOutModify(0))
            {
                apply.Show();
                apply.SetItem(new BRARITOR.Model.WorkOutItem { Job = "检测员", PerformanceClassify = "外出", ItemClassify = "加班项目", ItemName = "外出取样", UnitPrice = 50 });
                ModalSteps.Get<NumericUpDown>(apply, "numDays").Value = 1.5m;
                ModalSteps.Get<Button>(apply, "btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, apply.DialogResult);
            }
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
                    ModalSteps.Click(form, "btnPost");
                    ModalSteps.Set(form, "txbModifyReason", "试件养护延期");
                    ModalSteps.Click(form, "btnPost");
                    Assert.Equal("请输入修改原因及内容。", d.Messages.First());
                }
            }
            var bll = new BllCheckWorkTimeOut();
            string applyUser, reason, guid;
            Assert.Equal(BRARITOR.Base.SystemInfo.bratalinEnum.CheckWorkTimeOutApplyStatusEnum.申请中,
                bll.IsCheckWorkTimeOutApplied("ZR052", "WT-052-1", "ZR001ZR", out applyUser, out reason, out guid));
            Assert.Equal("admin", applyUser);
            Assert.True(bll.CheckWorkTimeOutAuth(new[] { guid }));
            Assert.Equal(BRARITOR.Base.SystemInfo.bratalinEnum.CheckWorkTimeOutApplyStatusEnum.已授权, bll.GetCheckWorkTimeOutApplyStatus(guid));
        }
    }
}
