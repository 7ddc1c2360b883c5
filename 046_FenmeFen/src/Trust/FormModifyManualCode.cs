/*
 * Edits the sample number, trust number and report number of a manually numbered sample. The form
 * keeps the original values and the category code, and builds a second record from the trimmed
 * text boxes. Saving runs these checks in order: both numbers must be present, something must have
 * changed, and the rule check in BllQueryTrust must pass. Only then are the old sample guid, any
 * existing trust with the new number and the old sample's age days gathered, and the update runs.
 * A save that succeeds closes the form with OK. A save that fails or throws keeps the form open so
 * the user can correct it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;

namespace FenmeFen.Trust
{
    /// <summary>
    /// 修改手工编号：修改手工编号样品的样品编号、委托编号和报告编号；保存成功返回 OK
    /// </summary>
    public class FormModifyManualCode : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// Holds the values before editing; ZrCode is copied unchanged into the new record, and the
        /// old numbers are used for the lookups below.
        /// </summary>
        readonly ModifyManualCodeInfo beforeInfo;
        readonly string fc;
        readonly BllQueryTrust bllQueryTrust = new BllQueryTrust();

        readonly TextBox txbSampleID = new TextBox { Left = 100, Top = 16, Width = 260 };
        readonly TextBox txbTrustID = new TextBox { Left = 100, Top = 48, Width = 260 };
        readonly TextBox txbReportID = new TextBox { Left = 100, Top = 80, Width = 260 };
        readonly Button btnSave = new Button { Text = "保存", Left = 192, Top = 120, Width = 80, Height = 28 };
        readonly Button btnCancel = new Button { Text = "取消", Left = 280, Top = 120, Width = 80, Height = 28, DialogResult = DialogResult.Cancel };

        public FormModifyManualCode(ModifyManualCodeInfo info, string fc)
        {
            this.beforeInfo = info;
            this.fc = fc;
            this.Text = "修改手工编号";
            this.ClientSize = new Size(380, 160);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "样品编号", Left = 16, Top = 20, Width = 80 }, txbSampleID,
                new Label { Text = "委托编号", Left = 16, Top = 52, Width = 80 }, txbTrustID,
                new Label { Text = "报告编号", Left = 16, Top = 84, Width = 80 }, txbReportID,
                btnSave, btnCancel });
            this.CancelButton = btnCancel;
            txbSampleID.Text = info.SampleID;
            txbTrustID.Text = info.TrustID;
            txbReportID.Text = info.ReportID;
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Values are trimmed, so added spaces alone do not count as a change; the report
            // number may be left empty.
            var modify = new ModifyManualCodeInfo
            {
                ZrCode = beforeInfo.ZrCode,
                SampleID = txbSampleID.Text.Trim(),
                TrustID = txbTrustID.Text.Trim(),
                ReportID = txbReportID.Text.Trim()
            };
            if (modify.SampleID.IsBlank() || modify.TrustID.IsBlank())
            {
                MsgShow.MsgWarm("样品编号和委托编号不能为空。", "系统消息");
                return;
            }
            // Nothing changed: the form stays open and no database call is made.
            if (modify.SampleID == beforeInfo.SampleID && modify.TrustID == beforeInfo.TrustID && modify.ReportID == beforeInfo.ReportID)
            {
                MsgShow.MsgInfo("编号没有修改。", "系统消息");
                return;
            }
            try
            {
                // Looked up by the old sample number, because the database still holds the values
                // before this change.
                string sampleGuid = beforeInfo.SampleID.GetSampleGuid(beforeInfo.ZrCode, fc);
                // A non-blank message means the new numbers are refused; it is shown as is.
                string msg = bllQueryTrust.CheckManualCode(beforeInfo, modify, sampleGuid, fc);
                if (msg.IsNotBlank())
                {
                    MsgShow.MsgWarm(msg, "系统消息");
                    return;
                }
                // Only a changed trust number looks for an existing trust with that number,
                // excluding the old one; otherwise SameTrust_TrustGuid keeps its default.
                if (modify.TrustID != beforeInfo.TrustID)
                {
                    string oldTrustGuid = beforeInfo.TrustID.GetTrustGuid(beforeInfo.ZrCode, fc);
                    modify.SameTrust_TrustGuid = bllQueryTrust.GetTrustGuidIfSameTrust(modify.TrustID, modify.ZrCode, fc, oldTrustGuid);
                }
                // The age days of the old sample number are passed to the update.
                string[] allAgeDay = beforeInfo.SampleID.SampleIDGetAllAgeDay(beforeInfo.ZrCode, fc);
                // Success means at least one row was updated.
                if (bllQueryTrust.UpdateManualCode(beforeInfo, modify, fc, allAgeDay) > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MsgShow.MsgError("修改失败。", "系统消息");
                }
            }
            catch (Exception ex)
            {
                // The full exception is written to the log and only its message is shown; the form
                // stays open.
                ZrLog4Net.File.WriteLine(ex.ToString());
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }
    }
}
