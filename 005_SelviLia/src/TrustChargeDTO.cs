/*
 * Plain data carriers: charge totals kept as strings in the same shape as TrustAmountDTO's inputs,
 * a two-way charge method, and one test item's charge setting.
 */
namespace SelviLia
{
    /// <summary>
    /// 委托收费汇总：检测收费、附加收费、检测项目单价合计（收费明细窗体返回，委托保存时写入）
    /// </summary>
    public class TrustChargeDTO
    {
        public string CheckItemCharge { get; set; }
        public string AddtionCharge { get; set; }
        public string CheckItemUnitPriceSum { get; set; }
    }

    /// <summary>
    /// 委托的收费方式
    /// </summary>
    public enum ChargeTypeEnum
    {
        /// <summary>
        /// Members take the values 0 and 1 by position, so their order fixes their numbers.
        /// </summary>
        检测收费,
        项目包干,
    }

    /// <summary>
    /// 检测参数的收费设置（检测收费设置保存时使用）
    /// </summary>
    public class ItemCharge
    {
        public string CheckItemGuid { get; set; }
        public decimal CheckItemMoney { get; set; }
        public string Unit { get; set; }
        public string Remark { get; set; }
    }
}
