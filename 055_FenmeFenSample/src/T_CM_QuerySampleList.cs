/*
 * Serializable data holder for one stored query definition: a ZrCode, an optional QueryNO, a name,
 * a SelectZrCodes string and a QueryWhere string, plus status and delete flags. Every property
 * reads and writes its field directly with no checks, so null strings and a null QueryNO are kept
 * as given.
 */
using System;

namespace FenmeFenSample
{
    /// <summary>
    /// 公共方法-简单查询通用设计时储存的表名结构，指定查询条件
    /// </summary>
    [Serializable]
    public class T_CM_QuerySampleList
    {
        private int _rowid;
        private String _zrcode;
        /// <summary>
        /// QueryNO is nullable here, unlike the plain int that the factory takes, so readers must
        /// check HasValue before converting it.
        /// </summary>
        private Nullable<int> _queryno;
        private String _queryname;
        private String _selectzrcodes;
        private String _queryWhere;
        private Boolean _status;
        /// <summary>
        /// A new instance starts with IsDel false and, by the language default, Status false and
        /// RowID 0.
        /// </summary>
        private Boolean _isdel = false;

        public T_CM_QuerySampleList()
        {
        }

        public Int32 RowID
        {
            get { return _rowid; }
            set { _rowid = value; }
        }
        public String ZrCode
        {
            get { return _zrcode; }
            set { _zrcode = value; }
        }
        public Nullable<Int32> QueryNO
        {
            get { return _queryno; }
            set { _queryno = value; }
        }
        public String QueryName
        {
            get { return _queryname; }
            set { _queryname = value; }
        }
        public String SelectZrCodes
        {
            get { return _selectzrcodes; }
            set { _selectzrcodes = value; }
        }
        public String QueryWhere
        {
            get { return _queryWhere; }
            set { _queryWhere = value; }
        }
        public Boolean Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public Boolean IsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }

         /// <summary>
         /// FC and QueryGuid are auto-properties with no explicit backing field, and both start
         /// null.
         /// </summary>
         public String FC { get; set; }
        public String QueryGuid { get; set; }
    }
}
