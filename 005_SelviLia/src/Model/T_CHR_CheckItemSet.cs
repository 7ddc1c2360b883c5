/*
 * Serializable model for one price-rule row of T_CHR_CheckItemSet, passed to
 * BllCheckItemChargeSub's add and update. Its property names must match the field names listed
 * there. Properties are plain field-backed accessors with no checks.
 */
using System;

namespace SelviLia.Model
{
    ///<summary>
    ///T_CHR_CheckItemSet
    ///</summary>
    [Serializable]
    public class T_CHR_CheckItemSet
    {
        #region Model
        private int _rowid;
        private string _typename;
        /// <summary>
        /// Nullable, so an unset order number stays null rather than becoming 0.
        /// </summary>
        private int? _ordernumber;
        private string _projecttype;
        /// <summary>
        /// QuantityFormula and UseWhere hold SQL fragments with [field] placeholders, evaluated by
        /// getQuantity and excuteWhere. A blank formula means quantity 1, and a blank condition
        /// means the rule always applies.
        /// </summary>
        private string _quantityformula;
        private string _usewhere;
        private string _remark;
        /// <summary>
        /// Only rows with Status true (status=1) and IsDel false take part in pricing.
        /// </summary>
        private bool _status;
        private string _checkitemguid;
        private string _fc;
        private bool _isdel;
        public T_CHR_CheckItemSet()
        { }
        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }
        public string TypeName
        {
            set { _typename = value; }
            get { return _typename; }
        }
        public int? OrderNumber
        {
            set { _ordernumber = value; }
            get { return _ordernumber; }
        }
        public string ProjectType
        {
            set { _projecttype = value; }
            get { return _projecttype; }
        }
        /// <summary>
        /// Unlike the string amounts in the detail models, the unit price is a decimal, defaulting
        /// to 0.
        /// </summary>
        public decimal UnitPrice { get; set; }
        public string QuantityFormula
        {
            set { _quantityformula = value; }
            get { return _quantityformula; }
        }
        public string UseWhere
        {
            set { _usewhere = value; }
            get { return _usewhere; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public bool Status
        {
            set { _status = value; }
            get { return _status; }
        }
        public string CheckItemGuid
        {
            set { _checkitemguid = value; }
            get { return _checkitemguid; }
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

        /// <summary>
        /// 价格体系
        /// </summary>
        public string ChargeSystem { get; set; }
        #endregion Model

    }
}
