/*
 * Sends a sample back to a chosen age day and step, with a required reason. The age-day combo
 * lists the days parsed from allAgeDayString, and the step combo lists the configured steps for
 * FC1. The save click checks the input, then runs a sample day/step update and a check-log entry
 * together in one ExecuteSqlTran call. On success it stores "day:step" in Tag and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;

namespace FenmeFen.Trial
{
    /// <summary>
    /// 随意退回：把样品退回到任一经历过的龄期和任一检测阶段。保存后 Tag 不为空，调用方据此刷新列表。
    /// </summary>
    public class FormBack : ZrUserFormBase.FormEditBase
    {
        readonly string zrCode, sampleID, nowAgeDay, nowStep;
        readonly BllQueryTrial bllQueryTrial = new BllQueryTrial();

        readonly ComboBox cmbAgeDay = new ComboBox { Left = 100, Top = 48, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly ComboBox cmbStep = new ComboBox { Left = 100, Top = 80, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly TextBox txbReason = new TextBox { Left = 100, Top = 112, Width = 300, Height = 60, Multiline = true };
        readonly Button btnSave = new Button { Text = "退回", Left = 232, Top = 184, Width = 80, Height = 28 };
        readonly Button btnCancel = new Button { Text = "取消", Left = 320, Top = 184, Width = 80, Height = 28, DialogResult = DialogResult.Cancel };

        public FormBack(string zrCode, string sampleID, string nowAgeDay, string nowStep, string allAgeDayString)
        {
            this.zrCode = zrCode;
            this.sampleID = sampleID;
            // Null becomes "", so the comparisons with the combo text and the default selection
            // also work for samples without an age day.
            this.nowAgeDay = nowAgeDay ?? "";
            this.nowStep = nowStep;
            this.Text = "随意退回 样品编号:" + sampleID;
            this.ClientSize = new Size(420, 224);
            this.Controls.AddRange(new Control[] {
                new Label { Text = string.Format("当前龄期：{0}    当前阶段：{1}", this.nowAgeDay, nowStep), Left = 16, Top = 16, Width = 380 },
                new Label { Text = "退回到龄期", Left = 16, Top = 52, Width = 80 }, cmbAgeDay,
                new Label { Text = "退回到阶段", Left = 16, Top = 84, Width = 80 }, cmbStep,
                new Label { Text = "退回原因", Left = 16, Top = 116, Width = 80 }, txbReason,
                btnSave, btnCancel });
            this.CancelButton = btnCancel;

            // Age days the sample has been through; a sample without age days has the one blank
            // age day.
            var ageDays = allAgeDayString.AllAgeDayToArray();
            if (ageDays == null || ageDays.Length == 0) ageDays = new[] { this.nowAgeDay };
            cmbAgeDay.Items.AddRange(ageDays.Cast<object>().ToArray());
            // The current age day is preselected. If it is not in the list, the first entry is
            // used; for example, a current day of 28 with a list of 3 and 7 selects 3.
            cmbAgeDay.SelectedItem = this.nowAgeDay;
            if (cmbAgeDay.SelectedIndex < 0 && cmbAgeDay.Items.Count > 0) cmbAgeDay.SelectedIndex = 0;

            var steps = bllQueryTrial.GetAllStepOfSet(ApplicationData.FC1);
            // No step is preselected, so the user must choose one. When GetAllStepOfSet returns
            // null the combo stays empty and saving is always refused.
            if (steps != null) cmbStep.Items.AddRange(steps.Cast<object>().ToArray());
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // On drop-down-list combos, Text is the selected item, or empty when nothing is
            // selected.
            string newDay = cmbAgeDay.Text, newStep = cmbStep.Text, reason = txbReason.Text.Trim();
            if (newStep.IsBlank())
            {
                MsgShow.MsgWarm("请选择退回到的阶段。", "系统消息");
                return;
            }
            if (reason.IsBlank())
            {
                MsgShow.MsgWarm("请输入退回原因。", "系统消息");
                return;
            }
            // Nothing is written when both the day and the step match the current ones.
            if (newDay == nowAgeDay && newStep == nowStep)
            {
                MsgShow.MsgInfo("龄期和阶段没有变化。", "系统消息");
                return;
            }
            // The update comes first and the log entry second; both are passed together to
            // ExecuteSqlTran, and a result above zero counts as success.
            var sqls = new List<string>
            {
                bllQueryTrial.UpdateSampleDayStep(zrCode, sampleID, newDay, newStep, ApplicationData.FC1),
                ZrLogFactory.GetSaveCheckLog(sampleID, zrCode, "随意退回", reason, nowStep, newStep, newDay, ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, ApplicationData.FC1)
            };
            if (BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(sqls) > 0)
            {
                // For example, day 7 and step S give Tag "7:S". A blank day gives ":S", which is
                // still non-null, so the caller still refreshes.
                this.Tag = newDay + ":" + newStep;
                this.Close();
            }
            else
            {
                // On failure the dialog stays open with the user's choices and reason kept, so the
                // save can be retried.
                MsgShow.ShowOperationFail();
            }
        }
    }
}
