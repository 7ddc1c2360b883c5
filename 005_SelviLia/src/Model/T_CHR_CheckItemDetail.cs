/*
 * Serializable data holder for one saved check-item charge line of a sample, matching the rows
 * that GetCheckItemCharge reads from T_CHR_CheckItemDetail. Each property only stores and returns
 * its field, with no validation.
 */
using System;

namespace SelviLia.Model
{
    [Serializable]
    public class T_CHR_CheckItemDetail
    {

        #region Model
        private int _rowid;
        private string _sampleid;
        private string _trustid;
        private string _checkitemname;
        private string _typename;
        private string _projecttype;
        /// <summary>
        /// Money fields are strings, so totals need parsing first. ActualAmount may be blank,
        /// because default-price lines carry it empty.
        /// </summary>
        private string _chargeamount;
        private string _actualamount;
        private string _checkitemguid;
        /// <summary>
        /// false means the line is live; the queries only read rows with isdel=0.
        /// </summary>
        private bool _isdel;
        private string _fc;
        /// <summary>
        /// Null means no creation time was set on the model.
        /// </summary>
        private DateTime? _createtime;
        /// <summary>
        /// Stored as a string like the amounts. For a default-price line it equals ChargeAmount.
        /// </summary>
        private string _unitprice;
        public T_CHR_CheckItemDetail()
        { }
        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }
        public string SampleID
        {
            set { _sampleid = value; }
            get { return _sampleid; }
        }
        public string TrustID
        {
            set { _trustid = value; }
            get { return _trustid; }
        }
        public string CheckItemName
        {
            set { _checkitemname = value; }
            get { return _checkitemname; }
        }
        public string TypeName
        {
            set { _typename = value; }
            get { return _typename; }
        }
        public string ProjectType
        {
            set { _projecttype = value; }
            get { return _projecttype; }
        }
        public string ChargeAmount
        {
            set { _chargeamount = value; }
            get { return _chargeamount; }
        }
        public string ActualAmount
        {
            set { _actualamount = value; }
            get { return _actualamount; }
        }
        public string CheckItemGuid
        {
            set { _checkitemguid = value; }
            get { return _checkitemguid; }
        }
        public bool IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        public string FC
        {
            set { _fc = value; }
            get { return _fc; }
        }
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public string UnitPrice
        {
            set { _unitprice = value; }
            get { return _unitprice; }
        }

        /// <summary>
        /// Defaults to 0 until set. Priced lines carry 1 for a default price, or the evaluated
        /// formula quantity, which can itself be 0.
        /// </summary>
        public int Qty { get; set; }

        ///<summary>
        ///检测序列号
        ///</summary>
        public string ZRCode { get; set; }

        /// <summary>
        /// 项目别名（检测项目简称）
        /// </summary>
        public string CheckItemAlias { get; set; }

        #endregion Model

    }
}
