/*
 * Dialog for one sample disposal record. It shows the sample's inspection details read-only and
 * edits the disposal date, disposal mode and disposal status. MyShowDialog stores the record,
 * loads the details for it, fills the controls and shows the dialog modally. Save writes the
 * control values into that same record object and calls UpdateSampleDisposal. The result and the
 * record are returned together, so MyShowDialog must be called instead of ShowDialog, because
 * btnSave_Click needs the record it stores.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ObraTo.BLL;

namespace ObraTo
{
    /// <summary>
    /// 样品处置：查看样品的检验信息，修改处置日期、处置方式和处置状态
    /// </summary>
    public class FormSampleDisposalListEdit : Form
    {
        private TextBox txbInfo;
        private DateTimePicker dtpDisposalTime;
        private TextBox txbDisposalMode;
        private CheckBox chkOperateStatus;
        private Button btnSave;
        private Button btnCancel;
        private T_CK_SampleDisposal model;
        private bool isSave = false;
        private BLLSampleDisposal bllSampleDisposal = new BLLSampleDisposal();

        public FormSampleDisposalListEdit()
        {
            // Read-only, and TabStop is off, so Tab skips from the info block to the editable
            // fields.
            txbInfo = new TextBox { Name = "txbInfo", Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(360, 150) };
            Label lblDisposalTime = new Label { Text = "处置日期", AutoSize = true, Location = new Point(12, 177) };
            dtpDisposalTime = new DateTimePicker { Name = "dtpDisposalTime", Format = DateTimePickerFormat.Short, Location = new Point(80, 173), Size = new Size(150, 21) };
            Label lblDisposalMode = new Label { Text = "处置方式", AutoSize = true, Location = new Point(12, 206) };
            txbDisposalMode = new TextBox { Name = "txbDisposalMode", Location = new Point(80, 202), Size = new Size(292, 21) };
            chkOperateStatus = new CheckBox { Name = "chkOperateStatus", Text = "已处置", AutoSize = true, Location = new Point(80, 232) };
            btnSave = new Button { Name = "btnSave", Text = "保存", Location = new Point(216, 262), Size = new Size(75, 23) };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(297, 262), Size = new Size(75, 23) };
            btnSave.Click += btnSave_Click;
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { txbInfo, lblDisposalTime, dtpDisposalTime, lblDisposalMode, txbDisposalMode, chkOperateStatus, btnSave, btnCancel });
            Name = "FormSampleDisposalListEdit";
            ClientSize = new Size(386, 297);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            // Esc closes without saving. There is no AcceptButton, so Enter never saves.
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 打开样品处置界面
        /// </summary>
        /// <param name="isAdd">是否新增（处置记录由检验完成时生成，此处只修改）</param>
        /// <param name="zrCode">分类号</param>
        /// <param name="smpDisposal">处置记录</param>
        /// <param name="zrCodeName">检测项目名称</param>
        /// <returns>Item1 是否保存；Item2 保存后的处置记录</returns>
        public Tuple<bool, T_CK_SampleDisposal> MyShowDialog(bool isAdd, string zrCode, T_CK_SampleDisposal smpDisposal, string zrCodeName)
        {
            model = smpDisposal;
            // isAdd only changes the title. Saving always calls UpdateSampleDisposal.
            Text = (isAdd ? "新增" : "修改") + "样品处置 " + zrCodeName;
            // smpDisposal must not be null, because its SampleID, CheckItemName and FC are read
            // here.
            DataTable dt = bllSampleDisposal.GetCheckName(zrCode, model.SampleID, model.CheckItemName, model.FC);
            // If no row comes back, the info box and the disposal-mode box keep their previous
            // text.
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // Every column named here must be in the result, or the DataRow indexer throws.
                txbInfo.Text = string.Format("检测项目：{0}\r\n工程名称：{1}\r\n委托单位：{2}\r\n样品编号：{3}\r\n委托编号：{4}\r\n报告编号：{5}\r\n检测参数：{6}\r\n天数：{7}\r\n检验日期：{8}\r\n检验人员：{9}\r\n样品处置：{10}",
                    dr["Name"], dr["ProjectName"], dr["TrustDepartmentName"], dr["SampleID"], dr["TrustID"], dr["ReportID"],
                    dr["CheckItemName"], dr["CurrentFlow"], dr["检验日期"], dr["检验人员"], dr["样品处置"]);
                // The mode box is filled from the query's 样品处置 column, not from
                // model.DisposalMode.
                txbDisposalMode.Text = dr["样品处置"].ToString();
            }
            // A record whose DisposalTime is at or below the picker's MinDate, for example an
            // unset DateTime.MinValue, is not assigned, because the picker would reject it. The
            // picker then keeps its default of the current date.
            if (model.DisposalTime > dtpDisposalTime.MinDate)
                dtpDisposalTime.Value = model.DisposalTime;
            chkOperateStatus.Checked = model.OperateStatus;
            ShowDialog();
            return new Tuple<bool, T_CK_SampleDisposal>(isSave, model);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the date part is stored. The time of day is dropped.
            model.DisposalTime = dtpDisposalTime.Value.Date;
            model.DisposalMode = txbDisposalMode.Text.Trim();
            model.OperateStatus = chkOperateStatus.Checked;
            // isSave keeps the last result. After a failed save the dialog stays open and the
            // record already holds the new values, even if the user then cancels.
            isSave = bllSampleDisposal.UpdateSampleDisposal(model);
            if (isSave)
            {
                MsgShow.ShowOperationSuccess();
                Close();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
    }
}
