using System.Data;

namespace ZrDbComponent
{
    /// <summary>
    /// 分页查询条件：DbPage 按它拼出分页 SQL，WinFormPager 持有它翻页。
    /// 内层查询：SELECT SelectFields, ROW_NUMBER() OVER (JoinSelectOrderByFields) FROM TableName Where GroupBy；
    /// 外层查询：SELECT SelectFieldsForHeadText（空时为内层全部列）... OrderByFields。
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// 表名（可带别名和 JOIN）
        /// </summary>
        public string TableName { get; set; }
        /// <summary>
        /// 当前页码，从 1 开始
        /// </summary>
        public int PageIndex { get; set; } = 1;
        /// <summary>
        /// 每页显示记录条数
        /// </summary>
        public int OnePageCount { get; set; } = 20;
        /// <summary>
        /// 查询条件（含 WHERE，可带 GROUP BY）
        /// </summary>
        public string Where { get; set; }
        /// <summary>
        /// 查询条件是否改变：改变时 GetPageList 重新统计记录条数
        /// </summary>
        public bool WhereChange { get; set; }
        /// <summary>
        /// 内层查询字段（可带表别名）
        /// </summary>
        public string SelectFields { get; set; }
        /// <summary>
        /// 带表头文字的查询字段（外层查询，按内层列名）
        /// </summary>
        public string SelectFieldsForHeadText { get; set; }
        /// <summary>
        /// 外层排序（按内层列名或表头文字）；JoinSelectOrderByFields 为空时也用于行号排序
        /// </summary>
        public string OrderByFields { get; set; }
        /// <summary>
        /// 内层（联表）排序，按表别名写，用于行号
        /// </summary>
        public string JoinSelectOrderByFields { get; set; }
        /// <summary>
        /// 查询是否分组（聚合字段）：记录条数按分组后的结果统计
        /// </summary>
        public bool IsGroupBy { get; set; }
        /// <summary>
        /// 分组子句（含 GROUP BY），接在 Where 之后
        /// </summary>
        public string GroupBy { get; set; }
        /// <summary>
        /// 记录条数
        /// </summary>
        public int RecordCount { get; set; }
        /// <summary>
        /// 页数
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// 当前页记录内容
        /// </summary>
        public DataTable RecordDT { get; set; }
    }
}
