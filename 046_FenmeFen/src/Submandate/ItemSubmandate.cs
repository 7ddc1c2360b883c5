/*
 * A plain data holder for one subcontracted commission. FrmSubmandateEdit relies on its property
 * names matching its field table and uses each property's type to choose a control. The DateTime
 * members cannot be null, so an unset date is DateTime.MinValue; the price and amount members are
 * strings, so no numeric check happens here.
 */
using System;

namespace FenmeFen.Submandate
{
    /// <summary>
    /// 分包委托（表 T_CK_Submandate 的一行）
    /// </summary>
    public class ItemSubmandate
    {
        public string RowID { get; set; }
        public string TrustDepartment { get; set; }
        public string ProjectName { get; set; }
        public string SampleName { get; set; }
        public string CheckItem { get; set; }
        public string Position { get; set; }
        public string GroupNumber { get; set; }
        /// <summary>
        /// Being non-nullable is what makes the edit form use a date picker here and skip
        /// DateTime.MinValue when loading.
        /// </summary>
        public DateTime TrustDate { get; set; }
        public DateTime SubmandateDate { get; set; }
        public DateTime ProcessDate { get; set; }
        public string PaymentUnit { get; set; }
        public string ModifyInfo { get; set; }
        public DateTime AcceptDate { get; set; }
        public DateTime ReportDate { get; set; }
        public string ReportCode { get; set; }
        public string ReportSend { get; set; }
        public string TrustDetails { get; set; }
        public string Remark1 { get; set; }
        public string PaymentNo { get; set; }
        public string UnitPrice { get; set; }
        public string Surcharge { get; set; }
        public string TotalPrice { get; set; }
        public string Discount { get; set; }
        public DateTime PaymentDate { get; set; }
        public string AmountReceived { get; set; }
        public string BusinessManager { get; set; }
        public string FC { get; set; }
    }
}
