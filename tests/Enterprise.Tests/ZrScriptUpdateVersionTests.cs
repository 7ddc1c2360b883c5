/*
 * Tests the script-update ledger form and the notice dialog against T_CM_ScriptUpdateVersion. The
 * constructor empties that table and refills it before every test with three scripts: S0 already
 * updated, S1 of update type 3 with a long name, and S2 of type 1. Get, Click and Dialogs come
 * from ZrPayRecordTests through using static. The ledger tests tick rows and confirm them. The
 * notice test confirms one notice and silences the other until ExistNoticeInfo reports none.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrScriptUpdateVersion;
using ZrScriptUpdateVersion.BLL;
using ZrScriptUpdateVersion.Notice;
using static Enterprise.Tests.ZrPayRecordTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// 010_ZrScriptUpdateVersion: the script-update ledger (FormScriptUpdateVersionList) and the
    /// notices (ScriptUpdateNoticeList of UCScriptUpdateNotice), against the stand-in.
    /// </summary>
    public class ZrScriptUpdateVersionTests : IClassFixture<StandInFixture>
    {
        public ZrScriptUpdateVersionTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.CurrentUserName = "管理员";
            // Emptying first keeps the expected row sets exact, since xUnit builds the class anew
            // for each test.
            Runtime.SQLObbeVik.ExecuteSql("DELETE FROM T_CM_ScriptUpdateVersion");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CM_ScriptUpdateVersion (ScriptID,ScriptName,ScriptRemark,UpdateType,CreateDateTime) VALUES " +
                "('S1',N'报告表增加签章位置列，并补齐历史报告的签章位置数据',N'ALTER TABLE T_RP_Report ADD SealPos int',3,'2026-12-01'),('S2',N'样品表索引',N'CREATE INDEX',1,'2026-12-05')");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CM_ScriptUpdateVersion (ScriptID,ScriptName,UpdateType,IsUpdate,UpdateTime) VALUES ('S0',N'旧脚本',1,1,'2026-11-02')");
        }

        private static string[] Rows(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["脚本编号"].Value.ToString()).ToArray();

        [Fact]
        public void TheLedgerIsSearchedAndTickedScriptsAreConfirmed()
        {
            var form = new FormScriptUpdateVersionList();
            try
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "dgvData");
                Assert.Equal(new[] { "S0", "S2", "S1" }, Rows(grid));
                Get<ComboBox>(form, "comUpdatestatus").Text = "未更新";
                Get<Button>(form, "btnSearch").PerformClick();
                // The 未更新 filter drops S0, which is stored with IsUpdate 1.
                Assert.Equal(new[] { "S2", "S1" }, Rows(grid));

                // Ticked as a click does it: the ledger writes 1 into 选择.
                ModalSteps.ClickCell(grid, 1, "选择");
                // Any dialog the confirmation opens is taken by Dialogs with no action.
                using (new Dialogs((Action<Form>)null))
                {
                    Click(form, "btnConfirmUpdate");
                }
                // The grid reflects the confirmation for the ticked row.
                Assert.True((bool)grid.Rows[1].Cells["是否确认"].Value);
                DataTable row = Runtime.SQLObbeVik.QueryTable("SELECT ScriptID,ConfirmedUser FROM T_CM_ScriptUpdateVersion WHERE IsConfirmed=1");
                Assert.Equal("S1 管理员", string.Join(" ", row.Rows[0].ItemArray));
                // Exactly one script is confirmed, with ConfirmedUser taken from CurrentUserName.
                Assert.Equal(1, row.Rows.Count);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SelectAllTicksEveryScriptToConfirm()
        {
            var form = new FormScriptUpdateVersionList();
            try
            {
                form.Show();
                // The user clicks 全选, then 确认更新.
                typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<CheckBox>(form, "checkBox全选"), new object[] { EventArgs.Empty });
                using (new Dialogs((Action<Form>)null))
                {
                    Click(form, "btnConfirmUpdate");
                }
                DataTable rows = Runtime.SQLObbeVik.QueryTable("SELECT ScriptID FROM T_CM_ScriptUpdateVersion WHERE IsConfirmed=1 ORDER BY ScriptID");
                // All three are confirmed, including S0, which was already updated.
                Assert.Equal(new[] { "S0", "S1", "S2" }, rows.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void NoticesAreConfirmedOrSilencedUntilNoneIsLeft()
        {
            var bll = new BllScriptUpdateVersion();
            // S1 and S2 are neither confirmed nor silenced yet, so notices exist.
            Assert.True(bll.ExistNoticeInfo());
            Action<Control, string> link = (uc, name) =>
            {
                var l = Get<LinkLabel>(uc, name);
                // The protected OnLinkClicked raises LinkClicked for the label's first link.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(l.Links[0]) });
            };
            int[] shown = null;
            using (var d = new Dialogs(f =>
            {
                var notices = Get<FlowLayoutPanel>(f, "panelNotice").Controls.Cast<UCScriptUpdateNotice>().ToArray();
                // The label lengths are captured while the dialog is open: 5 for the short name
                // and 26 for the long one.
                shown = notices.Select(n => Get<Label>(n, "label脚本名称").Text.Length).ToArray();
                // Only the update type 3 can be confirmed here; the other is silenced.
                Assert.False(Get<LinkLabel>(notices[0], "linkLabel确认更新").Visible);
                // notices[1] is the type-3 script; confirming it asks the question recorded in
                // Messages.
                link(notices[1], "linkLabel确认更新");
                Application.DoEvents();
                // After the confirmation, the panel's first control is the remaining notice, which
                // 不再提醒 silences.
                link(Get<FlowLayoutPanel>(f, "panelNotice").Controls[0], "linkLabel不再提醒");
            }, null))
            {
                new ScriptUpdateNoticeList().ShowDialog();
                Assert.Equal(new[] { "确认更新后，对应脚本自动进行更新，是否继续确认操作？" }, d.Messages);
            }
            // The long name is cut at 23 characters and marked.
            Assert.Equal(new[] { 5, 26 }, shown);
            Assert.False(bll.ExistNoticeInfo());
            DataTable rows = Runtime.SQLObbeVik.QueryTable("SELECT ScriptID,IsConfirmed,IsStopNotice FROM T_CM_ScriptUpdateVersion ORDER BY ScriptID");
            // S1 is confirmed, S2 is silenced and S0 is untouched.
            Assert.Equal(new[] { "S0 False False", "S1 True False", "S2 False True" }, rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }
    }
}
