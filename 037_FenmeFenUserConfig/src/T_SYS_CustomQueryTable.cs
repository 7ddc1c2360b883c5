/*
 * Holds one custom-query-table record: a row id, a classify key, comma-separated table and
 * default-column lists, a factory code, a void flag and an optional creation time, each exposed as
 * a plain get/set property over its own private field.
 */
using System;

namespace FenmeFenUserConfig
{
    /// <summary>
    /// 自定义查询表(用于存储课机器自动生成查询克表卡)
    /// </summary>
    public class T_SYS_CustomQueryTable
    {
        #region 构造函数
        /// <summary>
        /// 自定义查询表(用于存储课机器自动生成查询克表卡)
        /// </summary>
        public T_SYS_CustomQueryTable()
        { }
        #endregion

        #region 模型
        /// <summary>
        /// 0 until set, since nothing here assigns it.
        /// </summary>
        private int _rowid;
        private string _Classify;
        private string _AllTables;
        /// <summary>
        /// Stays null until set, so a reader splitting it on commas must handle null.
        /// </summary>
        private string _DefaultColumn;
        private string _fc;
        /// <summary>
        /// False for a new instance until set.
        /// </summary>
        private bool _isdel;
        /// <summary>
        /// Nullable, so an unset creation time reads as null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _createtime;

        /// <summary>
        /// 自增列
        /// </summary>
        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }
        /// <summary>
        /// 分类(1:水泥混凝土物理力学性能 3：钢筋保护层 4：混凝土耐久性)
        /// </summary>
        public string Classify
        {
            set { _Classify = value; }
            get { return _Classify; }
        }
        /// <summary>
        /// 查询表(包含的所有表)，逗号分隔
        /// </summary>
        public string AllTables
        {
            set { _AllTables = value; }
            get { return _AllTables; }
        }
        /// <summary>
        /// 默认查询列，必须要有的列，逗号分隔
        /// </summary>
        public string DefaultColumn
        {
            set { _DefaultColumn = value; }
            get { return _DefaultColumn; }
        }
        /// <summary>
        /// 工厂编号
        /// </summary>
        public string FC
        {
            set { _fc = value; }
            get { return _fc; }
        }
        /// <summary>
        /// 是否作废
        /// </summary>
        public bool IsDel
        {
            set { _isdel = value; }
            get { return _isdel; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion
    }
}
