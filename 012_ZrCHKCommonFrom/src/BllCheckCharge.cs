/*
 * Drives the charge fields of a trust form and keeps the derived amounts in step as the user
 * edits. A caller first calls SetCheckChargeLink, which stores the form's price, quantity,
 * discount and amount controls and subscribes to their change events. After that, unit price and
 * quantity feed the check fee. The check and addition fees feed the original amount, and the
 * discount turns that into the receivable amount. The pricing method combo gates all of this:
 * under quantity pricing every recalculation handler returns early. Charge detail is fetched
 * through FormChargeDetail and kept in chargeData, which ShowChargeDetail reopens for editing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZrCHKFormBase;
using BRARITOR.SystemExtendFunction;
using System;
using SelviLia;
using BRARITOR.Base.CommonFunctions;
using ZrControl;
using ZrSystemSet;
using ZrApplicationMap;
using BRARITOR.Base.SystemInfo;
using SelviLia.Model;
using AmountCalcClassifyEnum = BRARITOR.Base.SystemInfo.bratalinEnum.AmountCalcClassifyEnum;

namespace ZrCHKCommonFrom
{
    public class BllCheckCharge
    {
        /// <summary>
        /// Passed to FormChargeDetail when the charge is recalculated; first set from
        /// SetCheckChargeLink.
        /// </summary>
        public string CheckItemsRealData;

        ZrDynamicTextBox txbCheckItems;
        ZrDynamicNumericUpDown nudGroupCount;
        ZrDynamicComboBox cmbIsPaid;
        ZrDynamicComboBox cmbDiscount;
        ZrDynamicTextBox txbAmount;
        ZrDynamicTextBox txbAmountOriginal;
        ZrDynamicTextBox txbCheckPay;
        ZrDynamicTextBox txbAdditionPay;
        ZrDynamicComboBox cmb资质类型;
        ZrDynamicComboBox cmbAmountCalcClassify;
        ZrDynamicTextBox _txbProjectType;
        ZrDynamicTextBox txbUnitPrice;
        ZrDynamicComboBox cmbChargeSystem;
        ZrDynamicComboBox cmbAmountQty;
        /// <summary>
        /// Latest charge detail: the summary DTO plus the check item and addition detail lists; the
        /// two lists are what ShowChargeDetail hands back to the dialog.
        /// </summary>
        public Tuple<TrustChargeDTO, List<T_CHR_CheckItemDetail>, List<T_CHR_AdditionDetail>> chargeData;
        TrustCommonInfoForm trustCommonInfoForm;
        SaveTypeEnum _saveType;
        /// <summary>
        /// Stays null until a charge has been calculated or InitalUpdateChargeDetail has run;
        /// ShowChargeDetail refuses to open while it is null.
        /// </summary>
        FormChargeDetail formChargeDetail;
        string _fc;
        /// <summary>
        /// 如果没有数据，设置为true,则会加载数据字典设置，如果有数据
        /// </summary>
        public bool IsGetDefault { get; set; }
        /// <summary>
        /// Must be called once before the other members, since every handler reads the controls
        /// stored here.
        /// </summary>
        public void SetCheckChargeLink(SaveTypeEnum saveType, string ZrCode, TrustCommonInfoForm TrustForm, ZrDynamicComboBox cmb资质类型, ZrDynamicTextBox checkItems, ZrDynamicNumericUpDown groupCount,
ZrDynamicComboBox isPaid, ZrDynamicTextBox checkPay, ZrDynamicTextBox additionPay, ZrDynamicTextBox unitPrice,
ZrDynamicComboBox discount, ZrDynamicTextBox amount, ZrDynamicTextBox amountOriginal, string fc, string checkItemsReal,
ZrDynamicTextBox projectType, ZrDynamicComboBox amountCalcClassify, ZrDynamicComboBox chargeSystem, ZrDynamicComboBox amountQty)
        {
            this._saveType = saveType;
            this._fc = fc;
            this.zrCode = ZrCode;
            this.cmb资质类型 = cmb资质类型;
            this.txbCheckItems = checkItems;
            this.cmbIsPaid = isPaid;
            this.cmbDiscount = discount;
            this.txbAmount = amount;
            this.txbAmountOriginal = amountOriginal;
            this.txbCheckPay = checkPay;
            this.txbAdditionPay = additionPay;
            this.trustCommonInfoForm = TrustForm;
            this.txbUnitPrice = unitPrice;
            this.CheckItemsRealData = checkItemsReal;
            this._txbProjectType = projectType;
            this.cmbAmountCalcClassify = amountCalcClassify;
            this.cmbChargeSystem = chargeSystem;
            this.cmbAmountQty = amountQty;
            // Runs before any handler is attached, so setting the quantity and the pricing method
            // here fires none of the recalculation handlers below.
            if (_saveType == SaveTypeEnum.Add)
            {
                cmbAmountQty.Text = "1";
                initAmountCalcClassify();
            }
            setControlReadonlyOnOpened();
            // Check items and charge system changes trigger a full recalculation through
            // FormChargeDetail; fee edits only redo the totals.
            txbCheckItems.TextChanged += calculateChargeEvent;
            txbCheckPay.TextChanged += txbCheckPay_TextChanged;
            txbAdditionPay.TextChanged += txbCheckPay_TextChanged;
            cmbDiscount.TextChanged += (s, e) => calcDisCountAmount();
            cmbDiscount.SelectedIndexChanged += (s, e) => calcDisCountAmount();

            // Unit price and quantity recompute the check fee, and that assignment in turn fires
            // the check fee handler, so one edit cascades down to the receivable amount.
            txbUnitPrice.TextChanged += (s, e) => calcCheckPay();
            cmbAmountQty.TextChanged += (s, e) => calcCheckPay();
            cmbChargeSystem.SelectedIndexChanged += calculateChargeEvent;
            // Read-only states are refreshed first, then the change is compared with the previous
            // pricing method to decide whether to recalculate.
            cmbAmountCalcClassify.SelectedIndexChanged += (s, e) => SetControlReadonly();
            cmbAmountCalcClassify.SelectedIndexChanged += (s, e) => callCalcChargeOrNotWhenAmountCalcClassifyChange();
            if (IsGetDefault)
            {
                // Runs after the handlers are attached, so the discount loaded here immediately
                // recomputes the receivable amount.
                getDefault();
            }
        }

        private void setControlReadonlyOnOpened()
        {
            // A WinForms timer ticks on the UI thread; disabling it inside Tick makes it fire only
            // once, about two seconds after the link is set up.
            Timer t = new Timer();
            t.Interval = 2000;
            t.Enabled = true;
            t.Tick += (s, e) =>
            {
                t.Enabled = false;
                try
                {
                    // If the form has been closed or has no window yet, the state is simply not
                    // applied.
                    if (trustCommonInfoForm == null || !trustCommonInfoForm.IsHandleCreated)
                        return;

                    var temp = trustCommonInfoForm.Handle;

                    trustCommonInfoForm.Invoke(new Action(() => SetControlReadonly()));
                }
                catch (ObjectDisposedException ee)
                {
                    ZrLog4Net.File.WriteLine(ee.ToString());
                }
                catch (Exception ee)
                {
                    ZrLog4Net.File.WriteLine(ee.ToString());
                    throw ee;
                }
            };

        }
        /// <summary>
        /// 根据计量方式设置控件的状态
        /// </summary>
        public void SetControlReadonly()
        {
            // Indices outside the three known methods leave the current read-only states
            // unchanged.
            if (trustCommonInfoForm == null)
                return;

            trustCommonInfoForm.SuspendLayout();
            //固定价格
            if (cmbAmountCalcClassify.SelectedIndex == (int)AmountCalcClassifyEnum.fixedPrice)
            {
                txbUnitPrice.ReadOnly = true;
                txbCheckPay.ReadOnly = txbUnitPrice.ReadOnly;
                txbAmountOriginal.ReadOnly = txbUnitPrice.ReadOnly;
                txbAmount.ReadOnly = txbUnitPrice.ReadOnly;
            }
            //按数量计价
            else if (cmbAmountCalcClassify.SelectedIndex == (int)AmountCalcClassifyEnum.accodingQty)
            {
                txbUnitPrice.ReadOnly = false;
                txbCheckPay.ReadOnly = txbUnitPrice.ReadOnly;
                txbAmountOriginal.ReadOnly = txbUnitPrice.ReadOnly;
                txbAmount.ReadOnly = txbUnitPrice.ReadOnly;
            }
            //按项目总价
            else if (cmbAmountCalcClassify.SelectedIndex == (int)AmountCalcClassifyEnum.accodingTotlaprice)
            {
                txbUnitPrice.ReadOnly = true;
                txbCheckPay.ReadOnly = txbUnitPrice.ReadOnly;
                txbAmountOriginal.ReadOnly = txbUnitPrice.ReadOnly;
                txbAmount.ReadOnly = false;
            }
            trustCommonInfoForm.ResumeLayout();

        }


        /// <summary>
        ///当cmbAmountCalcClassify的值改变时作相应的计价算法
        /// </summary>
        public void callCalcChargeOrNotWhenAmountCalcClassifyChange()
        {
            // The -1 sentinel means no earlier method is known, so the first call only records the
            // current one.
            if (lastAmountCalcClassify == -1)//第一次计价时无上次计价方式，所以赋初值。
            {
                lastAmountCalcClassify = cmbAmountCalcClassify.SelectedIndex;
            }
            else//非第一次计价时，根据上次计价方式和这次计价方式进行相应的计价算法。
            {
                AmountCalcClassifyEnum a = (AmountCalcClassifyEnum)((byte)lastAmountCalcClassify);
                lastAmountCalcClassify = cmbAmountCalcClassify.SelectedIndex;
                AmountCalcClassifyEnum b = (AmountCalcClassifyEnum)((byte)lastAmountCalcClassify);
                //如果之前是"按数量计价"而如今不是，则重新计算收费。
                if (a == AmountCalcClassifyEnum.accodingQty && b != AmountCalcClassifyEnum.accodingQty)
                    calculateChargeEvent(null, null);
                //如果之前是"按项目总价"而如今是"固定价格"则计算折扣总价
                else if (a == AmountCalcClassifyEnum.accodingTotlaprice && b == AmountCalcClassifyEnum.fixedPrice)
                    calcDisCountAmount();
            }
        }

        /// <summary>
        /// Shared by the check fee and addition fee boxes, so either edit refreshes the original
        /// amount and the discount.
        /// </summary>
        private void txbCheckPay_TextChanged(object sender, EventArgs e)
        {
            //如果是按"数量计价"则什么都不做
            if (cmbAmountCalcClassify.SelectedIndex == (int)AmountCalcClassifyEnum.accodingQty)
                return;

            txbAmountOriginal.Text = (txbCheckPay.Text.ToDecimal() + txbAdditionPay.Text.ToDecimal()).ToString();
            RoundingOff.SetFormat(txbAmountOriginal);
            calcDisCountAmount();
        }

        private void calculateChargeEvent(object sender, EventArgs e)
        {
            //如果是按"数量计价"则什么都不做
            if (cmbAmountCalcClassify.SelectedIndex == (int)AmountCalcClassifyEnum.accodingQty)
                return;

            // A new detail form is built on every recalculation from the current project type,
            // check items, form controls and charge system.
            formChargeDetail = new FormChargeDetail(zrCode, _txbProjectType.Text, CheckItemsRealData, trustCommonInfoForm.DictAllCustomCtrlItem, cmbChargeSystem.Text);
            var t = formChargeDetail.GetChargeDetail();
            this.chargeData = t;
            // Each assignment here fires its TextChanged handlers, so totals are recomputed along
            // the way as well as at the end.
            txbCheckPay.Text = t.Item1.CheckItemCharge;
            RoundingOff.SetFormat(txbCheckPay);
            txbAdditionPay.Text = t.Item1.AddtionCharge;
            RoundingOff.SetFormat(txbAdditionPay);
            txbUnitPrice.Text = t.Item1.CheckItemCharge;
            RoundingOff.SetFormat(txbUnitPrice);

            decimal c = txbCheckPay.Text.ToDecimal() + txbAdditionPay.Text.ToDecimal();
            txbAmountOriginal.Text = c.ToString();
            RoundingOff.SetFormat(txbAmountOriginal);
            calcDisCountAmount();
        }
        /// <summary>
        /// 计算折扣应收金额
        /// </summary>
        private void calcDisCountAmount()
        {
            //如果是按"数量计价"则什么都不做
            if (cmbAmountCalcClassify.SelectedIndex == (int)AmountCalcClassifyEnum.accodingQty)
                return;

            // Example with check fee 200, addition 50 and discount 90: discounting everything
            // gives 250*90/100 = 225; otherwise only the check fee is discounted, giving
            // 200*90/100 + 50 = 230.
            if (ApplicationData.IsAdditionPayNeedsDiscount)
                txbAmount.Text = (txbAmountOriginal.Text.ToDecimal() * cmbDiscount.Text.ToDecimal() / 100).ToString();
            //强制性条款不参加折扣
            else
            {
                txbAmount.Text = (txbCheckPay.Text.ToDouble() * cmbDiscount.Text.ToDouble() / 100 + txbAdditionPay.Text.ToDouble()).ToString();
            }
            RoundingOff.SetFormat(txbAmount);
        }

        public void CalculateCharge()
        {
            calculateChargeEvent(null, null);
        }

        public void ShowChargeDetail()
        {
            if (formChargeDetail == null)
            {
                MsgShow.MsgInfo("没有可操作的数据，请检查该项目是否设置了非自动计算价格。", "系统消息");
                return;
            }
            // Enum.Parse needs the combo text to be an AmountCalcClassifyEnum member name and
            // throws otherwise.
            AmountCalcClassifyEnum amountcalcClassify = (AmountCalcClassifyEnum)Enum.Parse(typeof(AmountCalcClassifyEnum), cmbAmountCalcClassify.Text);
            var t = formChargeDetail.MyShowDialog(chargeData.Item2, chargeData.Item3, amountcalcClassify);
            //只有修改了才会发生改变
            if (t != null)
            {
                chargeData = t;
                if (amountcalcClassify != AmountCalcClassifyEnum.accodingQty)
                {
                    // Setting the unit price fires calcCheckPay, which rewrites the check fee from
                    // price times quantity before the totals below are computed.
                    txbUnitPrice.Text = chargeData.Item1.CheckItemUnitPriceSum;
                    txbAdditionPay.Text = chargeData.Item1.AddtionCharge;

                    RoundingOff.SetFormat(txbCheckPay);
                    RoundingOff.SetFormat(txbAdditionPay);
                    txbAmountOriginal.Text = (txbCheckPay.Text.ToDecimal() + txbAdditionPay.Text.ToDecimal()).ToString();
                    RoundingOff.SetFormat(txbAmountOriginal);
                    calcDisCountAmount();
                }
            }
        }

        /// <summary>
        /// Loads charge detail for an existing sample without touching any control, so
        /// ShowChargeDetail has data to open.
        /// </summary>
        public void InitalUpdateChargeDetail(string zrCode, string sampleID, string chargeSystem)
        {
            formChargeDetail = new FormChargeDetail(zrCode, sampleID, chargeSystem);
            chargeData = formChargeDetail.GetChargeDetail();
        }
        /// <summary>
        /// 初始化计量方式
        /// </summary>
        void initAmountCalcClassify()
        {
            // In auto charge mode the current selection is kept as the starting method; otherwise
            // the form is forced into quantity pricing.
            bool isAutoChargeMode = BRARITOR.Sample.Extend.Extend.IsAutoChargeMode(zrCode, _fc);
            if (isAutoChargeMode)
            {
                lastAmountCalcClassify = cmbAmountCalcClassify.SelectedIndex;
            }
            //数据模式选择按数量计价
            else
            {
                // Recorded as the previous method so the first later change is compared against it
                // instead of being treated as the first call.
                lastAmountCalcClassify = 1;
                cmbAmountCalcClassify.SelectedIndex = (int)AmountCalcClassifyEnum.accodingQty;
            }
        }
        /// <summary>
        /// 加载数据字典
        /// </summary>
        void getDefault()
        {
            List<ConfigKey> keys = new List<ConfigKey>() { ConfigKey.SYSSET_IsPaid, ConfigKey.SYSSET_Discount };
            List<string> valueList = GetValue.Get(keys, ApplicationData.FC1);

            // The combo index is 0 only when the stored value is "是"; any other value selects
            // index 1.
            cmbIsPaid.SelectedIndex = valueList[0] == "是" ? 0 : 1;
            cmbDiscount.Text = valueList[1];
        }

        private void calcCheckPay()
        {
            if (cmbAmountCalcClassify.SelectedIndex == (int)AmountCalcClassifyEnum.accodingQty)
                return;
            // Quantity is read as an integer and the product is kept to two decimals: unit price
            // 12.5 with quantity 3 gives "37.50".
            txbCheckPay.Text = (txbUnitPrice.Text.ToDecimal() * cmbAmountQty.Text.ToInt()).ToString("f2");
        }
        string zrCode = "";
        /// <summary>
        /// -1 is the "no previous method" sentinel tested in
        /// callCalcChargeOrNotWhenAmountCalcClassifyChange.
        /// </summary>
        int lastAmountCalcClassify = -1;
    }
}
