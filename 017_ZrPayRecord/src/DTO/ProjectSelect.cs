/*
 * Holds one row of project charge data as get/set properties over private fields, with no logic.
 * Each setter only replaces its own field.
 */
using System;

namespace ZrPayRecord.DTO
{

    public class ProjectSelect
    {
        /// <summary>
        /// 标识
        /// </summary>
        private string _ProjectGuid;
        public string ProjectGuid
        {
            get { return _ProjectGuid; }
            set { _ProjectGuid = value; }
        }
        /// <summary>
        /// 客户单位
        /// </summary>
        private string _EntrustOrg;
        public string EntrustOrg
        {
            get { return _EntrustOrg; }
            set { _EntrustOrg = value; }
        }
        /// <summary>
        /// 工程编号
        /// </summary>
        private string _ProjectCode;
        public string ProjectCode
        {
            get { return _ProjectCode; }
            set { _ProjectCode = value; }
        }
        /// <summary>
        /// 工程名称
        /// </summary>
        private string _ProjectName;

        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; }
        }
        /// <summary>
        /// 发包金额
        /// </summary>
        private double _PackageAmount;
        /// <summary>
        /// PackageAmount, PaidAmount and UnPaidAmount are independent doubles. Setting one does not
        /// update the others, so this class does not keep UnPaidAmount equal to PackageAmount minus
        /// PaidAmount.
        /// </summary>
        public double PackageAmount
        {
            get { return _PackageAmount; }
            set { _PackageAmount = value; }
        }
        /// <summary>
        /// 已缴费金额
        /// </summary>
        private double _PaidAmount;
        public double PaidAmount
        {
            get { return _PaidAmount; }
            set { _PaidAmount = value; }
        }
        /// <summary>
        /// 未缴费金额
        /// </summary>
        private double _UnPaidAmount;
        public double UnPaidAmount
        {
            get { return _UnPaidAmount; }
            set { _UnPaidAmount = value; }
        }
        /// <summary>
        /// 签订日期
        /// </summary>
        private DateTime _SignDate;
        /// <summary>
        /// SignDate is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime SignDate
        {
            get { return _SignDate; }
            set { _SignDate = value; }
        }

        /// <summary>
        /// 本次收取
        /// </summary>
        private string _本次收取;
        /// <summary>
        /// 本次收取 is a string, unlike the three double amounts. It must be parsed before arithmetic
        /// and may be null or empty.
        /// </summary>
        public string 本次收取
        {
            get { return _本次收取; }
            set { _本次收取 = value; }
        }
    }
}
