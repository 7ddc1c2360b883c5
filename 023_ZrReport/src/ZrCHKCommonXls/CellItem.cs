/*
 * Serializable data holders for spreadsheet cells. CellItem ties a field to a row and column and
 * carries its required and read-only flags, an integer type code, and display and validation
 * format strings. CellFormatItem pairs a field name with only a format string.
 */
namespace ZrCHKCommonXls
{
    [System.Serializable]
    public class CellItem
    {
        public CellItem()
        {

        }

        /// <summary>
        /// Sets only the position. FieldName, DataFormat and ValidFormat stay null, both flags stay
        /// false and EnumType stays 0 until they are assigned.
        /// </summary>
        public CellItem(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        /// <summary>
        /// 行
        /// </summary>
        public int RowIndex { get; set; }
        /// <summary>
        /// 列
        /// </summary>
        public int ColumnIndex { get; set; }
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 是否必填
        /// </summary>
        public bool IsMust { get; set; }
        /// <summary>
        /// 是否只读
        /// </summary>
        public bool IsReadOnly { get; set; }


        /// <summary>
        /// Excel常用类型(0.默认,1.自定义,2.普通列表,3.多级联动列表,4.正则表达式,5.日期,6时间,7.小数点后几位(整数),8.文本长度限制,9.Hyper链接,10.文本框输入消息//弹框式,11.颜色填充,12.字体颜色)
        /// </summary>
        public int EnumType { get; set; }

        /// <summary>
        /// 格式化(0.00,yyyy-MM-dd)
        /// </summary>
        public string DataFormat { get; set; }

        /// <summary>
        /// 验证格式
        /// </summary>
        public string ValidFormat { get; set; }
    }


    /// <summary>
    /// Not marked Serializable, unlike CellItem. It holds only a field name and its format string.
    /// </summary>
    public class CellFormatItem
    {
        public string FieldName { get; set; }
        public string DataFormat {get; set; }
    }
}
