/*
 * Holds one charge record for a sample: price inputs, discount, final amount, and paid and
 * statistics flags with their dates. It also turns a comparison with an earlier copy of the record
 * into a Chinese change-log line. GetUpdateLog is called on the new state with the old state as
 * its argument, and ChargeInfoUpdateDiscount only adds two amounts that take no part in that
 * comparison.
 */
using System.Text;

namespace BRARITOR.Model
{
    public class ChargeInfo
    {
        //打印条码：ZRCode
        public string ZRCode { get; set; }
        public string TrustID { get; set; }
        public string AmountCalcClassify { get; set; }
        public string SampleID { get; set; }
        public bool IsPaid { get; set; }
        public bool IsStatistic { get; set; }
        public System.DateTime StatisticDateTime { get; set; }
        public decimal CheckPay { get; set; }
        public decimal AdditionPay { get; set; }
        public string AmountRemark { get; set; }
        public decimal Qty { get; set; }
        public decimal AmountOriginal { get; set; }
        public decimal DisCount { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Amount { get; set; }
        public System.DateTime PayDate { get; set; }

        /// <summary>
        /// Compares this (new) record with oldChargeInfo in a fixed order; oldChargeInfo must not
        /// be null because its members are read directly. ZRCode, TrustID and SampleID are never
        /// compared. Example: if only Qty changed from 2 to 3, the result is the header followed by
        /// 数量 前:2,后:3；.
        /// </summary>
        public string GetUpdateLog(ChargeInfo oldChargeInfo)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (this.AmountCalcClassify != oldChargeInfo.AmountCalcClassify)
                sb.AppendFormat("计费规则 前:{0},后:{1}；", oldChargeInfo.AmountCalcClassify, this.AmountCalcClassify);
            if (this.Qty != oldChargeInfo.Qty)
                sb.AppendFormat("数量 前:{0},后:{1}；", oldChargeInfo.Qty, this.Qty);
            if (this.UnitPrice != oldChargeInfo.UnitPrice)
                sb.AppendFormat("单价 前:{0},后:{1}；", oldChargeInfo.UnitPrice, this.UnitPrice);
            if (this.CheckPay != oldChargeInfo.CheckPay)
                sb.AppendFormat("检测费用 前:{0},后:{1}；", oldChargeInfo.CheckPay, this.CheckPay);
            if (this.AdditionPay != oldChargeInfo.AdditionPay)
                sb.AppendFormat("附加费用 前:{0},后:{1}；", oldChargeInfo.AdditionPay, this.AdditionPay);
            if (this.AmountOriginal != oldChargeInfo.AmountOriginal)
                sb.AppendFormat("总价 前:{0},后:{1}；", oldChargeInfo.AmountOriginal, this.AmountOriginal);
            if (this.DisCount != oldChargeInfo.DisCount)
                sb.AppendFormat("折扣 前:{0},后:{1}；", oldChargeInfo.DisCount, this.DisCount);
            if (this.Amount != oldChargeInfo.Amount)
                sb.AppendFormat("折后价 前:{0},后:{1}；", oldChargeInfo.Amount, this.Amount);
            if (this.IsStatistic != oldChargeInfo.IsStatistic)
                sb.AppendFormat("统计状态 前:{0},后:{1}；", oldChargeInfo.IsStatistic ? "是" : "否", this.IsStatistic ? "是" : "否");
            if (this.IsPaid != oldChargeInfo.IsPaid)
                sb.AppendFormat("缴费状态 前:{0},后:{1}；", oldChargeInfo.IsPaid ? "是" : "否", this.IsPaid ? "是" : "否");
            // Dates are logged only on the false-to-true transition, formatted yyyy-MM-dd, so
            // editing PayDate or StatisticDateTime on an already set record adds nothing.
            if (this.IsPaid && !oldChargeInfo.IsPaid)
                sb.AppendFormat("缴费日期:{0}；", this.PayDate.ToString("yyyy-MM-dd"));
            if (this.IsStatistic && !oldChargeInfo.IsStatistic)
                sb.AppendFormat("统计日期:{0}；", this.StatisticDateTime.ToString("yyyy-MM-dd"));
            // A remark change is flagged by a marker word only; neither remark text is written.
            if (this.AmountRemark != oldChargeInfo.AmountRemark)
                sb.Append("备注；");
            // The header is prepended only when some segment exists, so an unchanged record
            // returns an empty string rather than a bare header.
            if (sb.Length > 0)
                sb.Insert(0, "收费信息修改明细如下：");

            return sb.ToString();
        }
    }
    //包含历史优惠后价格
    public class ChargeInfoUpdateDiscount : ChargeInfo
    {
        /// <summary>
        /// Extra amounts carried alongside the current DisCount and Amount; GetUpdateLog does not
        /// read them.
        /// </summary>
        public decimal OldDisCount { get; set; }
        public decimal OldAmount { get; set; }
    }

}
