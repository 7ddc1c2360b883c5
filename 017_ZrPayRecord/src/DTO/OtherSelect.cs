/*
 * Holds one row of other-charge data as get/set properties over private fields, with no logic.
 * OtherDetailGuid and ProjectGuid hold identifier strings, and each setter only replaces its own
 * field.
 */
using System;

namespace ZrPayRecord.DTO
{

    public class OtherSelect
    {

      
        /// <summary>
        /// 标识
        /// </summary>
        private string _OtherDetailGuid;
        public string OtherDetailGuid
        {
            get { return _OtherDetailGuid; }
            set { _OtherDetailGuid = value; }
        }
        /// <summary>
        /// 工程标识
        /// </summary>
        private string _ProjectGuid;
        public string ProjectGuid
        {
            get { return _ProjectGuid; }
            set { _ProjectGuid = value; }
        }
        /// <summary>
        /// 委托单位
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
        /// 收费类型
        /// </summary>
        private string _ChargeType;
        public string ChargeType
        {
            get { return _ChargeType; }
            set { _ChargeType = value; }
        }
        /// <summary>
        /// 费用金额
        /// </summary>
        private string _ChargeAmount;
        /// <summary>
        /// ChargeAmount is text, not a number, so a caller must parse it before doing arithmetic
        /// and must handle empty or non-numeric values.
        /// </summary>
        public string ChargeAmount
        {
            get { return _ChargeAmount; }
            set { _ChargeAmount = value; }
        }
        /// <summary>
        /// 登记日期
        /// </summary>
        private DateTime? _RegistDate;
        /// <summary>
        /// RegistDate is nullable, and null stands for a missing registration date.
        /// </summary>
        public DateTime? RegistDate
        {
            get { return _RegistDate; }
            set { _RegistDate = value; }
        }
    }
}
