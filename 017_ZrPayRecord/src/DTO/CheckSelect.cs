/*
 * Carries one row of test-charge data as get/set properties over private fields, with no checks or
 * calculations. Setting one property never changes another, and nothing in the class ties the
 * amount fields together.
 */
using System;

namespace ZrPayRecord.DTO
{
    public class CheckSelect
    {
        /// <summary>
        /// 样品编号
        /// </summary>
        private string _ZrCode;
        public string ZrCode
        {
            get { return _ZrCode; }
            set { _ZrCode = value; }
        }
        /// <summary>
        /// 委托编号
        /// </summary>
        private string _TrustID;
        public string TrustID
        {
            get { return _TrustID; }
            set { _TrustID = value; }
        }
        /// <summary>
        /// 报告编号
        /// </summary>
        private string _ReportID;
        public string ReportID
        {
            get { return _ReportID; }
            set { _ReportID = value; }
        }
        /// <summary>
        /// 检测项目
        /// </summary>
        private string _SampleID;
        public string SampleID
        {
            get { return _SampleID; }
            set { _SampleID = value; }
        }
        /// <summary>
        /// 委托日期
        /// </summary>
        private DateTime? _TrustDate;
        /// <summary>
        /// Nullable, so a row without a trust date holds null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? TrustDate
        {
            get { return _TrustDate; }
            set { _TrustDate = value; }
        }
        /// <summary>
        /// 委托部门
        /// </summary>
        private string _TrustDepartmentName;
        public string TrustDepartmentName
        {
            get { return _TrustDepartmentName; }
            set { _TrustDepartmentName = value; }
        }
        /// <summary>
        /// 工程
        /// </summary>
        private string _ProjectName;
        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; }
        }
        /// <summary>
        /// 检测项目
        /// </summary>
        private string _CheckClass;
        public string CheckClass
        {
            get { return _CheckClass; }
            set { _CheckClass = value; }
        }
        /// <summary>
        /// 检测费用
        /// </summary>
        private string _CheckPay;
        /// <summary>
        /// The money values CheckPay, AdditionPay, Discount and Amount are all held as text. The
        /// class neither parses nor validates them, so any sum or comparison must convert them
        /// first and handle empty or non-numeric text.
        /// </summary>
        public string CheckPay
        {
            get { return _CheckPay; }
            set { _CheckPay = value; }
        }
        /// <summary>
        /// 附加费
        /// </summary>
        private string _AdditionPay;
        public string AdditionPay
        {
            get { return _AdditionPay; }
            set { _AdditionPay = value; }
        }
        /// <summary>
        /// 优惠
        /// </summary>
        private string _Discount;
        public string Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }
        /// <summary>
        /// 总金额
        /// </summary>
        private string _Amount;
        /// <summary>
        /// Amount is stored exactly as given and is not computed from CheckPay, AdditionPay and
        /// Discount.
        /// </summary>
        public string Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
    }
}
