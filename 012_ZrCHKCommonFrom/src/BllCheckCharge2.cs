/*
 * Computes a test charge automatically from the typed check items and the group count, then
 * applies a percentage discount to get the payable amount. SetCheckChargeLink stores the form
 * controls, loads the per-item price table, and wires change events. Editing the items or the
 * count recalculates the original amount. Writing that amount, or changing the discount, fires
 * calcDisCountAmount, which rewrites the final amount. IsGetDefault must be set before
 * SetCheckChargeLink is called. IsAutoCalc is overwritten by the database lookup inside it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZrControl;
using ZrSystemSet;
using System.Linq;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrCHKCommonFrom
{
    /// <summary>
    /// 收费类
    /// </summary>
    public class BllCheckCharge2
    {
        # region 属性
        /// <summary>
        /// 检测项目统一收费
        /// </summary>
        private Dictionary<string, string> MyDicCheckItemCharge;
        private ZrDynamicTextBox txbCheckItems;
        private ZrDynamicNumericUpDown nudGroupCount;
        private ZrDynamicComboBox cmbIsPaid;
        private ZrDynamicComboBox cmbDiscount;
        private ZrDynamicTextBox txbAmount;
        private ZrDynamicTextBox txbAmountOriginal;
        /// <summary>
        /// Set by GetCheckItemCharge from the class's ChargeMode. It is true when that value is
        /// missing or "0".
        /// </summary>
        public bool IsAutoCalc { get; set; }//是否开启自动计算收费功能
        public bool IsGetDefault { get; set; }
        # endregion
        # region 方法
        public void SetCheckChargeLink(string ZrCode, ZrDynamicTextBox TxbCheckItems, ZrDynamicNumericUpDown NudGroupCount,
            ZrDynamicComboBox CmbIsPaid, ZrDynamicComboBox CmbDiscount, ZrDynamicTextBox txbAmount, ZrDynamicTextBox txbAmountOriginal, string fc)
        {
            txbCheckItems = TxbCheckItems;
            nudGroupCount = NudGroupCount;
            cmbIsPaid = CmbIsPaid;
            cmbDiscount = CmbDiscount;
            this.txbAmount = txbAmount;
            this.txbAmountOriginal = txbAmountOriginal;
            // The amount box is assigned first because GetCheckItemCharge sets a tooltip on it.
            MyDicCheckItemCharge = GetCheckItemCharge(ZrCode, fc);
            TxbCheckItems.TextChanged += new EventHandler(CalculateChargeEvent);
            NudGroupCount.ValueChanged += new EventHandler(CalculateChargeEvent);
            // The discounted amount is driven off the original-amount box. Any write to that box
            // by CalculateChargeEvent therefore cascades into recalculating txbAmount.
            txbAmountOriginal.TextChanged += (s, e) => calcDisCountAmount();
            cmbDiscount.TextChanged += (s, e) => calcDisCountAmount();

            // The defaults are applied after the handlers are attached, so setting the discount
            // text here already triggers a discount recalculation.
            if (IsGetDefault)
            {
                getDefault(fc);
            }
        }

        private void CalculateChargeEvent(object sender, EventArgs e)
        {
            // Only the final amount is zeroed in these branches. The original amount keeps its
            // previous text.
            if (!IsAutoCalc || MyDicCheckItemCharge == null)
            {
                txbAmount.Text = "0";
            }
            else if (!RegexValidTool.IsNumber(cmbDiscount.Text, false))
            {
                txbAmount.Text = "0";
            }
            else
            {
                #region 价格计算
                decimal charge = 0;
                foreach (var item in MyDicCheckItemCharge.Keys)
                {
                    // Wrapping both sides in "、" matches whole items only, so "A" does not match
                    // inside "AB". For example, with items "A、B" priced 10 and 20 and a group
                    // count of 3, the original amount is 90. A discount of 80 then yields 72.
                    if (("、" + txbCheckItems.Text + "、").Contains("、" + item + "、"))
                    {
                        charge += MyDicCheckItemCharge[item].ToDecimal();
                    }
                }
                txbAmountOriginal.Text = (nudGroupCount.Value * charge).ToString();
                RoundingOff.SetFormat(txbAmountOriginal);
                #endregion
            }
        }

        private void calcDisCountAmount()
        {
            // The discount is a percentage: an original of 90 with discount 80 gives 90*80/100 =
            // 72.
            txbAmount.Text = (txbAmountOriginal.Text.ToDecimal() * cmbDiscount.Text.ToDecimal() / 100).ToString();
            RoundingOff.SetFormat(txbAmount);
        }

        private Dictionary<string, string> GetCheckItemCharge(string ZrCode, string fc)
        {
            object o = SQLObbeVik.GetSingle(string.Format("SELECT ChargeMode FROM T_CK_CheckClass WHERE ZrCode='{0}'  and isdel=0 AND FC='{1}'", ZrCode, fc));
            // A missing ChargeMode row counts as automatic; any value other than "0" means manual
            // input.
            IsAutoCalc = (o == null || o.ToString() == "0");
            if (!IsAutoCalc)
            {
                new ToolTip().SetToolTip(txbAmount, "收费金额计算方式为手动输入");
                return null;
            }
            new ToolTip().SetToolTip(txbAmount, "");
            string Sql = string.Format(@"select case when (CheckItemAlias is null or CheckItemAlias='') then CheckItemName else CheckItemAlias end  CheckItemAlias
                ,CheckItemMoney from T_CK_CheckItem where Status=1 and IsDel=0 and ZrCode='{0}' AND FC='{1}'", ZrCode, fc);
            DataTable dt = SQLObbeVik.QueryTable(Sql);
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            Dictionary<string, string> _MyDicCheckItemCharge = new Dictionary<string, string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // When several rows share a display name, the first row's price is kept and later
                // ones are skipped.
                if (!_MyDicCheckItemCharge.ContainsKey(dt.Rows[i]["CheckItemAlias"].ToString()))
                {
                    _MyDicCheckItemCharge.Add(dt.Rows[i]["CheckItemAlias"].ToString(), dt.Rows[i]["CheckItemMoney"].ObjectToString("0"));
                }
            }
            return _MyDicCheckItemCharge;
        }

        private void getDefault(string fc)
        {
            var keys = new List<ConfigKey>() {
                ConfigKey.NewSampleDefaultThisJob, ConfigKey.NewSampleDefaultDiscount
            };
            List<string> values = ZrSystemSet.GetValue.Get(keys, fc);
            // "是" selects index 0 and any other value selects index 1.
            cmbIsPaid.SelectedIndex = values[0] == "是" ? 0 : 1;//本次是否有偿
            cmbDiscount.Text = values[1]; //本次折扣方式
        }
        #endregion
    }
}
