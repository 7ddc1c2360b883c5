/*
 * Serializable data holder for one column setting of a stored query: ColumnName, GetField,
 * ControlName, a nullable SetType and OrderNO, and visibility and delete flags. Each property
 * passes its value straight to its field with no validation.
 */
using System;

namespace FenmeFenSample
{
    /// <summary>
    /// 公共方法-简单查询通用设计时储存的表名结构，指定查询条件
    /// </summary>
    [Serializable]
    public class T_CM_QuerySampleSet
    {
        private int _rowid;
        private String _columnname;
        private String _getfield;
        private String _controlname;
        private Nullable<int> _settype;//类型枚举
        /// <summary>
        /// Because OrderNO is nullable, a row can have no order value, so code that sorts or
        /// compares on it must handle null.
        /// </summary>
        private Nullable<int> _orderno;
        /// <summary>
        /// A new instance starts with IsVisible false, so a column stays hidden until this is set
        /// to true.
        /// </summary>
        private Boolean _isvisible;
        /// <summary>
        /// IsDel starts false, so a newly created row counts as not deleted.
        /// </summary>
        private Boolean _isdel = false;

        public T_CM_QuerySampleSet()
        {
        }

        public Int32 RowID
        {
            get { return _rowid; }
            set { _rowid = value; }
        }
        public String ColumnName
        {
            get { return _columnname; }
            set { _columnname = value; }
        }
        public String GetField
        {
            get { return _getfield; }
            set { _getfield = value; }
        }
        public String ControlName
        {
            get { return _controlname; }
            set { _controlname = value; }
        }
        public Nullable<Int32> SetType
        {
            get { return _settype; }
            set { _settype = value; }
        }
        public Nullable<Int32> OrderNO
        {
            get { return _orderno; }
            set { _orderno = value; }
        }
        public Boolean IsVisible
        {
            get { return _isvisible; }
            set { _isvisible = value; }
        }
        public Boolean IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }
        /// <summary>
        /// FC and QueryGuid start null, and properties with the same names also appear on
        /// T_CM_QuerySampleList.
        /// </summary>
        public String FC { get; set; }
        public String QueryGuid { get; set; }
    }
}
