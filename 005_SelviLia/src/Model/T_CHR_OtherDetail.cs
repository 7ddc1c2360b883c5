/*
 * Serializable data holder for a charge record tied to a project through ProjectGuid, ProjectCode
 * and ProjectName. Each property only stores and returns its private field, with no validation and
 * no defaults beyond those of its type.
 */
using System;

namespace SelviLia.Model
{
    [Serializable]
    public class T_CHR_OtherDetail
    {

        #region 表数据实体类
        /// <summary>
        /// RowID defaults to 0 until it is set from a stored row.
        /// </summary>
        private int _rowid;
        private string _projectguid;
        private string _projectcode;
        private string _projectname;
        private string _chargetype;
        /// <summary>
        /// ChargeAmount is a string, so any arithmetic on it needs parsing first; it may also be
        /// null or blank.
        /// </summary>
        private string _chargeamount;
        /// <summary>
        /// IsPaid and IsDel start false, so a new instance counts as unpaid and live until set
        /// otherwise.
        /// </summary>
        private bool _ispaid;
        private string _fc;
        private bool _isdel;
        /// <summary>
        /// Null dates mean the value has not been recorded.
        /// </summary>
        private DateTime? _registdate;
        /// <summary>
        /// A separate string identifier kept alongside the int RowID; neither value is generated
        /// here.
        /// </summary>
        private string _otherdetailguid;
        private DateTime? _createtime;
        private string _remark;
        public T_CHR_OtherDetail()
        { }
        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }
        public string ProjectGuid
        {
            set { _projectguid = value; }
            get { return _projectguid; }
        }
        public string ProjectCode
        {
            set { _projectcode = value; }
            get { return _projectcode; }
        }
        public string ProjectName
        {
            set { _projectname = value; }
            get { return _projectname; }
        }
        public string ChargeType
        {
            set { _chargetype = value; }
            get { return _chargetype; }
        }
        public string ChargeAmount
        {
            set { _chargeamount = value; }
            get { return _chargeamount; }
        }
        public bool IsPaid
        {
            set { _ispaid = value; }
            get { return _ispaid; }
        }
        public string FC
        {
            set { _fc = value; }
            get { return _fc; }
        }
        public bool IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        public DateTime? RegistDate
        {
            set { _registdate = value; }
            get { return _registdate; }
        }
        public string OtherDetailGuid
        {
            set { _otherdetailguid = value; }
            get { return _otherdetailguid; }
        }
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion

    }
}
