/*
 * Edits one sample's charge record in a form laid out in code. The constructor places a label and
 * a control on each row, loads the given ChargeInfo into the controls, and only then attaches the
 * recalculation handlers. Saving builds a new ChargeInfo and passes it, together with the
 * unchanged original, to UpdateChargeInfo. The result is then raised through SetSaveResultEvent,
 * and the form closes with OK only on success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace FenmeFen.Charge
{
    /// <summary>
    /// 修改一个样品的收费信息。保存后通过 SetSaveResultEvent 告知调用方是否保存成功。
    /// 总价 = 检测费用 + 附加费用，折后价 = 总价 × 折扣 / 100。
    /// </summary>
    public class FormChargeEdit : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// Subscribers get the update result whenever UpdateChargeInfo returns, whether true or
        /// false. They are not notified when it throws.
        /// </summary>
        public delegate void SaveResultHandler(bool saveResult);
        public event SaveResultHandler SetSaveResultEvent;

        /// <summary>
        /// The original record supplies the key fields of the new record and is also passed as the
        /// old values when saving.
        /// </summary>
        readonly ChargeInfo oldChargeInfo;
        readonly BllQueryCharge bllQueryCharge = new BllQueryCharge();

        readonly ComboBox cmbAmountCalcClassify = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Every amount field comes from newNumber, so all share two decimals and a range of
        /// ±100000000.
        /// </summary>
        readonly NumericUpDown nudQty = newNumber(), nudUnitPrice = newNumber(), nudCheckPay = newNumber(), nudAdditionPay = newNumber(),
            nudAmountOriginal = newNumber(), nudDisCount = newNumber(), nudAmount = newNumber();
        readonly CheckBox ckbIsPaid = new CheckBox { Text = "已缴费" }, ckbIsStatistic = new CheckBox { Text = "已统计" };
        readonly DateTimePicker dtpPayDate = new DateTimePicker(), dtpStatisticDateTime = new DateTimePicker();
        readonly TextBox txbAmountRemark = new TextBox { Multiline = true, Height = 48 };
        readonly Button btnSave = new Button { Text = "保存", Width = 80, Height = 28 };
        readonly Button btnCancel = new Button { Text = "取消", Width = 80, Height = 28, DialogResult = DialogResult.Cancel };

        static NumericUpDown newNumber() => new NumericUpDown { DecimalPlaces = 2, Maximum = 100000000, Minimum = -100000000 };

        public FormChargeEdit(ChargeInfo chargeInfo)
        {
            this.oldChargeInfo = chargeInfo;
            this.Text = "收费信息修改 " + chargeInfo.SampleID;
            this.ClientSize = new Size(440, 430);
            // Running vertical position, advanced by the add helper after each row.
            int top = 14;
            Action<string, Control> add = (label, c) =>
            {
                Controls.Add(new Label { Text = label, Left = 16, Top = top + 3, Width = 90 });
                c.Left = 110; c.Top = top; c.Width = 300;
                Controls.Add(c);
                // Normal rows advance 30 px. Taller controls advance their height plus 8, so the
                // 48 px remark box advances 56.
                top += c.Height > 30 ? c.Height + 8 : 30;
            };
            // The rule list holds the names of AmountCalcClassifyEnum, so the stored
            // AmountCalcClassify is a name and is selected by matching text.
            cmbAmountCalcClassify.Items.AddRange(Enum.GetNames(typeof(AmountCalcClassifyEnum)));
            add("计费规则", cmbAmountCalcClassify);
            add("数量", nudQty);
            add("单价", nudUnitPrice);
            add("检测费用", nudCheckPay);
            add("附加费用", nudAdditionPay);
            add("总价", nudAmountOriginal);
            add("折扣(%)", nudDisCount);
            add("折后价", nudAmount);
            add("缴费", ckbIsPaid);
            add("缴费日期", dtpPayDate);
            add("统计", ckbIsStatistic);
            add("统计日期", dtpStatisticDateTime);
            add("备注", txbAmountRemark);
            btnSave.Left = 242; btnSave.Top = top + 4; btnCancel.Left = 330; btnCancel.Top = top + 4;
            Controls.Add(btnSave); Controls.Add(btnCancel);
            // The height is recomputed from where the buttons ended up, replacing the provisional
            // 430.
            this.ClientSize = new Size(440, btnSave.Bottom + 12);
            this.CancelButton = btnCancel;

            cmbAmountCalcClassify.Text = chargeInfo.AmountCalcClassify;
            // Assigning a NumericUpDown value outside its Minimum/Maximum throws
            // ArgumentOutOfRangeException, so loaded amounts must lie within ±100000000.
            nudQty.Value = chargeInfo.Qty;
            nudUnitPrice.Value = chargeInfo.UnitPrice;
            nudCheckPay.Value = chargeInfo.CheckPay;
            nudAdditionPay.Value = chargeInfo.AdditionPay;
            nudAmountOriginal.Value = chargeInfo.AmountOriginal;
            nudDisCount.Value = chargeInfo.DisCount;
            nudAmount.Value = chargeInfo.Amount;
            ckbIsPaid.Checked = chargeInfo.IsPaid;
            // A date at or below the picker's MinDate, such as an unset DateTime, is replaced by
            // now, because the picker cannot hold it.
            dtpPayDate.Value = chargeInfo.PayDate > dtpPayDate.MinDate ? chargeInfo.PayDate : DateTime.Now;
            ckbIsStatistic.Checked = chargeInfo.IsStatistic;
            dtpStatisticDateTime.Value = chargeInfo.StatisticDateTime > dtpStatisticDateTime.MinDate ? chargeInfo.StatisticDateTime : DateTime.Now;
            txbAmountRemark.Text = chargeInfo.AmountRemark;

            // Handlers are attached after loading, so the stored totals are shown as they are
            // until the user edits a field. Quantity and unit price do not feed the calculation.
            nudCheckPay.ValueChanged += (s, e) => calc();
            nudAdditionPay.ValueChanged += (s, e) => calc();
            nudDisCount.ValueChanged += (s, e) => calc();
            btnSave.Click += btnSave_Click;
        }

        private void calc()
        {
            // Worked example: check fee 300 plus additional fee 50 gives a total of 350. With a
            // discount of 85, ToRound(2) gives 297.50.
            nudAmountOriginal.Value = nudCheckPay.Value + nudAdditionPay.Value;
            nudAmount.Value = (nudAmountOriginal.Value * nudDisCount.Value / 100).ToRound(2);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The key fields ZRCode, TrustID and SampleID always come from the original; every
            // other field comes from the controls.
            var newChargeInfo = new ChargeInfo
            {
                ZRCode = oldChargeInfo.ZRCode,
                TrustID = oldChargeInfo.TrustID,
                SampleID = oldChargeInfo.SampleID,
                AmountCalcClassify = cmbAmountCalcClassify.Text,
                Qty = nudQty.Value,
                UnitPrice = nudUnitPrice.Value,
                CheckPay = nudCheckPay.Value,
                AdditionPay = nudAdditionPay.Value,
                AmountOriginal = nudAmountOriginal.Value,
                DisCount = nudDisCount.Value,
                Amount = nudAmount.Value,
                IsPaid = ckbIsPaid.Checked,
                PayDate = dtpPayDate.Value,
                IsStatistic = ckbIsStatistic.Checked,
                StatisticDateTime = dtpStatisticDateTime.Value,
                AmountRemark = txbAmountRemark.Text
            };
            bool result = false;
            try
            {
                result = bllQueryCharge.UpdateChargeInfo(newChargeInfo, oldChargeInfo, ApplicationData.FC1);
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and shown, the event is not raised, and the
                // form stays open.
                ZrLog4Net.File.WriteLine(ex.ToString());
                MsgShow.MsgError(ex.Message, "系统消息");
                return;
            }
            SetSaveResultEvent?.Invoke(result);
            // A false result keeps the form open after the failure message.
            if (!result)
            {
                MsgShow.ShowOperationFail();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
