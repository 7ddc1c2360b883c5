/*
 * Describes one query-condition entry: the table and column it filters, its label text, an index,
 * type, enum and day settings, and the controls created for that entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenmeFen
{
    public class UserQueryWhereControlInfo
    {
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string LabelText { get; set; }
        public int WhereIndex { get; set; }
        public string WhereType { get; set; }
        public string WhereEnum { get; set; }
        public bool IsHaveDay { get; set; }

        /// <summary>
        /// 记录此拷贝项中的所有控件
        /// </summary>
        public List<Control> ListControl = new List<Control>();
    }
}
