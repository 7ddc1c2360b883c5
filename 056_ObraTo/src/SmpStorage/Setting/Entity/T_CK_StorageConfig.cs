/*
 * Holds one row of T_CK_StorageConfig: a column of a class's table assigned to an output domain,
 * with its ordering values and the shared select fragment. FormStorageConfig builds these from
 * grid rows before inserting them through BLLStorageConfig, and fills them from query results when
 * reloading.
 */
using System;

namespace ObraTo.SmpStorage.Setting.Entity
{
    /// <summary>
    /// T_CK_StorageConfig:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    internal class T_CK_StorageConfig
    {

        private int _rowID;
        private bool _isDel;
        private string _zrCode;
        private string _fieldName;
        /// <summary>
        /// Comes from the grid's 字段序号 column and stays 0 when that cell is empty or not an integer.
        /// It is the last sort key in save().
        /// </summary>
        private int _serialNo;
        private string _ascriptionValue;
        /// <summary>
        /// Holds the user's 顺序 value, 0 when blank, and orders fields within one domain before they
        /// are concatenated.
        /// </summary>
        private int _displayOrderNo;
        /// <summary>
        /// The whole generated select-list fragment, identical on every row saved together.
        /// </summary>
        private string _formatStr;
        private DateTime _createDateTime;
        private string _fC;
        /// <summary>
        /// RowID
        /// </summary>
        public int RowID
        {
            get { return _rowID; }
            set { _rowID = value; }
        }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDel
        {
            get { return _isDel; }
            set { _isDel = value; }
        }

        /// <summary>
        /// ZrCode
        /// </summary>
        public string ZrCode
        {
            get { return _zrCode; }
            set { _zrCode = value; }
        }

        /// <summary>
        /// 字段名
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int SerialNo
        {
            get { return _serialNo; }
            set { _serialNo = value; }
        }

        /// <summary>
        /// 归属值名称
        /// </summary>
        public string AscriptionValue
        {
            get { return _ascriptionValue; }
            set { _ascriptionValue = value; }
        }

        /// <summary>
        /// 名称序号
        /// </summary>
        public int DisplayOrderNo
        {
            get { return _displayOrderNo; }
            set { _displayOrderNo = value; }
        }

        /// <summary>
        /// 转换格式
        /// </summary>
        public string FormatStr
        {
            get { return _formatStr; }
            set { _formatStr = value; }
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDateTime
        {
            get { return _createDateTime; }
            set { _createDateTime = value; }
        }

        /// <summary>
        /// 分场 code. The form copies it from the hidden FC grid column, which it fills with
        /// ApplicationData.FC1.
        /// </summary>
        public string FC
        {
            get { return _fC; }
            set { _fC = value; }
        }

        /// <summary>
        /// Leaves numbers at 0, IsDel false, strings null and CreateDateTime at DateTime.MinValue;
        /// the form never sets CreateDateTime itself.
        /// </summary>
        public T_CK_StorageConfig()
        { }
    }
}
