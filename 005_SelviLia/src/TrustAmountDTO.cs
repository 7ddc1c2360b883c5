/*
 * Works out a commission's charge from its text-held prices. The test fee is CheckItemCharge times
 * Qty, the original price adds AddtionCharge, and DisCount is applied as a percentage. The
 * subclass replaces both totals with the typed amount when manual entry is chosen.
 */
using BRARITOR.SystemExtendFunction;
using AmountCalcClassifyEnum = BRARITOR.Base.SystemInfo.bratalinEnum.AmountCalcClassifyEnum;

namespace SelviLia
{
    /// <summary>
    /// 委托金额：检测收费（单价合计）乘数量加附加收费为原价，按折扣得到折后价
    /// </summary>
    public class TrustAmountDTO
    {
        public string CheckItemCharge { get; set; }
        public string AddtionCharge { get; set; }
        public string CheckItemUnitPriceSum { get; set; }
        public decimal Qty { get; set; }
        /// <summary>
        /// 折扣（百分数）
        /// </summary>
        public decimal DisCount { get; set; }
        /// <summary>
        /// 附加费用是否参加折扣
        /// </summary>
        public bool IsAdditionPayNeedsDiscount { get; set; }

        public decimal CheckPay => CheckItemCharge.ObjectToDecimal() * Qty;

        public virtual decimal AmountOriginal => CheckPay + AddtionCharge.ObjectToDecimal();

        /// <summary>
        /// Example: charge "100", Qty 2, extra "50", DisCount 80. With the flag set this gives
        /// 250×80/100 = 200; without it, 200×80/100 + 50 = 210.
        /// </summary>
        public virtual decimal Amount => IsAdditionPayNeedsDiscount
            ? AmountOriginal * DisCount / 100
            : CheckPay * DisCount / 100 + AddtionCharge.ObjectToDecimal();
    }

    /// <summary>
    /// 委托金额，带用户录入的金额与计价方式
    /// </summary>
    public class TrustAmountUserInuptDTO : TrustAmountDTO
    {
        public AmountCalcClassifyEnum AmountCalcClassify { get; set; }
        public decimal AmountUserInput { get; set; }

        /// <summary>
        /// Manual entry returns AmountUserInput for both the original and the discounted amount, so
        /// no discount is ever applied to it.
        /// </summary>
        public override decimal AmountOriginal => AmountCalcClassify == AmountCalcClassifyEnum.手工录入 ? AmountUserInput : base.AmountOriginal;

        public override decimal Amount => AmountCalcClassify == AmountCalcClassifyEnum.手工录入 ? AmountUserInput : base.Amount;
    }
}
