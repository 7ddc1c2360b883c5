using System;

namespace BRARITOR.Model.Query
{
    /// <summary>
    /// The column and table lists are comma-separated strings, kept as single values.
    /// </summary>
    public class CustomQueryClassifyAttribute : Attribute
    {
        /// <summary>
        /// 查询的数据库表名，csv格式
        /// </summary>
        public string TableNames { get; set; }
        /// <summary>
        /// 其他说明
        /// </summary>
        public string TableNamesExplain { get; set; }
        /// <summary>
        /// 此内数据至少包含一个
        /// </summary>
        public string MustColumns { get; set; }
        /// <summary>
        /// 其他说明
        /// </summary>
        public string MustColumnsTitle { get; set; }
        /// <summary>
        /// 含龄期的column
        /// </summary>
        public string HaveAgeDayColumns { get; set; }
        public string HideColumns { get; set; }
    }
}
