/*
 * Holds one charge row's current values alongside a recalculated set in the RePrice_ properties,
 * and exposes read-only views that pair the two. Each Display_ property builds a two-line text
 * with the current value on the first line and the recalculated value on the second. Each
 * ColorChange_ property returns true when the pair matches. Nothing is cached: every read
 * recomputes from the plain properties, so those must be filled before the views are read.
 */
namespace FenmeFen.Charge
{
    using System;
    using System.Runtime.CompilerServices;
    using BRARITOR.SystemExtendFunction;

    public class PriceRecalCulateInfo
    {
        public int RowID { get; set; }
        public string ZrCode { get; set; }
        public string TrustID { get; set; }
        public string ReportID { get; set; }
        public string SampleId { get; set; }
        public string AmountCalcClassify { get; set; }
        public string CheckName { get; set; }
        public string CheckItems { get; set; }
        public decimal Qty { get; set; }
        public string ChargeType { get; set; }
        public string ChargeSystem { get; set; }
        public decimal CheckPay { get; set; }
        public decimal AdditionPay { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal AmountOriginal { get; set; }
        public decimal DisCount { get; set; }
        public decimal Amount { get; set; }
        public bool ProjectIsDiscount { get; set; }
        public string ProjectDiscount { get; set; }
        /// <summary>
        /// Each RePrice_ property is the recalculated counterpart of the plain property with the
        /// same suffix, and the Display_ and ColorChange_ properties pair them by that suffix.
        /// </summary>
        public string RePrice_ChargeType { get; set; }
        public string RePrice_ChargeSystem { get; set; }
        public decimal RePrice_CheckPay { get; set; }
        public decimal RePrice_AdditionPay { get; set; }
        public decimal RePrice_UnitPrice { get; set; }
        public decimal RePrice_AmountOriginal { get; set; }
        public decimal RePrice_DisCount { get; set; }
        public decimal RePrice_Amount { get; set; }

        public string Display_ChargeType
        {
            get
            {
                // Only the exact value 项目包干 maps to the 包干 label; any other value, including null
                // or empty, gets the other label, so the text shows only which of the two groups
                // each side falls in.
                string oldLabel = (this.ChargeType == "项目包干") ? "包干" : "非包干";
                string newLabel = (this.RePrice_ChargeType == "项目包干") ? "包干" : "非包干";
                return ("旧：" + oldLabel + Environment.NewLine + "新：" + newLabel);
            }
            // The setter ignores the assigned value, as do the other empty setters below, so the
            // getter always rebuilds its result from the underlying properties.
            set
            {
            }
        }

        public string Display_ChargeSystem
        {
            get
            {
                // A null ChargeSystem or RePrice_ChargeSystem concatenates as an empty string,
                // which leaves just the prefix on that line.
                return ("旧：" + this.ChargeSystem + Environment.NewLine + "新：" + this.RePrice_ChargeSystem);
            }
            set
            {
            }
        }

        public string Display_CheckPay
        {
            get
            {
                // Only the recalculated value goes through Extend.ToRound with 2. CheckPay is
                // formatted as stored, so a value held as 12.500 prints with three places.
                return (string.Concat(new object[] { "旧：", this.CheckPay, Environment.NewLine, "新：", Extend.ToRound(this.RePrice_CheckPay, 2) }));
            }
            set
            {
            }
        }

        public string Display_AdditionPay
        {
            get
            {
                return (string.Concat(new object[] { "旧：", this.AdditionPay, Environment.NewLine, "新：", Extend.ToRound(this.RePrice_AdditionPay, 2) }));
            }
            set
            {
            }
        }

        public string Display_UnitPrice
        {
            get
            {
                return (string.Concat(new object[] { "旧：", this.UnitPrice, Environment.NewLine, "新：", Extend.ToRound(this.RePrice_UnitPrice, 2) }));
            }
            set
            {
            }
        }

        public string Display_DisCount
        {
            get
            {
                return (string.Concat(new object[] { "旧：", this.DisCount, Environment.NewLine, "新：", Extend.ToRound(this.RePrice_DisCount, 2) }));
            }
            set
            {
            }
        }

        public string Display_AmountOriginal
        {
            get
            {
                return (string.Concat(new object[] { "旧：", this.AmountOriginal, Environment.NewLine, "新：", Extend.ToRound(this.RePrice_AmountOriginal, 2) }));
            }
            set
            {
            }
        }

        public string Display_Amount
        {
            get
            {
                return (string.Concat(new object[] { "旧：", this.Amount, Environment.NewLine, "新：", Extend.ToRound(this.RePrice_Amount, 2) }));
            }
            set
            {
            }
        }

        public bool ColorChange_ChargeType
        {
            get
            {
                // This uses the same two-group collapse as Display_ChargeType, so ChargeType "A"
                // and RePrice_ChargeType "B" both get the non-包干 label and count as equal.
                string oldLabel = (this.ChargeType == "项目包干") ? "包干" : "非包干";
                string newLabel = (this.RePrice_ChargeType == "项目包干") ? "包干" : "非包干";
                return (oldLabel == newLabel);
            }
            set
            {
            }
        }

        public bool ColorChange_ChargeSystem
        {
            get
            {
                // This is ordinal string equality: two nulls compare equal, but null against an
                // empty string does not.
                return (this.ChargeSystem == this.RePrice_ChargeSystem);
            }
            set
            {
            }
        }

        public bool ColorChange_CheckPay
        {
            get
            {
                // This compares the unrounded decimals, not the text shown by Display_CheckPay;
                // decimal equality ignores trailing zeros, so 10.0 and 10.00 are equal.
                return (this.CheckPay == this.RePrice_CheckPay);
            }
            set
            {
            }
        }

        public bool ColorChange_AdditionPay
        {
            get
            {
                return (this.AdditionPay == this.RePrice_AdditionPay);
            }
            set
            {
            }
        }

        public bool ColorChange_UnitPrice
        {
            get
            {
                return (this.UnitPrice == this.RePrice_UnitPrice);
            }
            set
            {
            }
        }

        public bool ColorChange_DisCount
        {
            get
            {
                return (this.DisCount == this.RePrice_DisCount);
            }
            set
            {
            }
        }

        public bool ColorChange_AmountOriginal
        {
            get
            {
                return (this.AmountOriginal == this.RePrice_AmountOriginal);
            }
            set
            {
            }
        }

        public bool ColorChange_Amount
        {
            get
            {
                // As with the other amount checks, true means the stored and recalculated Amount
                // are equal, and false means they differ.
                return (this.Amount == this.RePrice_Amount);
            }
            set
            {
            }
        }
    }
}
