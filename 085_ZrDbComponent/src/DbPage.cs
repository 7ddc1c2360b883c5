/*
 * Runs paged queries for a PageInfo. After a condition change it first counts matching rows and
 * derives the page count. It then builds one ROW_NUMBER query that returns only the requested
 * page. Counts and the page's table are written back into the same PageInfo, which the caller
 * keeps between calls.
 */
using System;
using System.Data;
using System.Text;

namespace ZrDbComponent
{
    /// <summary>
    /// 分页查询：按 PageInfo 拼 SQL Server 分页语句（ROW_NUMBER），经 BRARITOR.Runtime.SQLObbeVik 执行。
    /// </summary>
    public class DbPage
    {
        /// <summary>
        /// 行号列名，外层查询按它取当前页
        /// </summary>
        private const string RowNumberColumn = "RowNumber";

        /// <summary>
        /// 取当前页：条件改变时重新统计记录条数和页数，再取当前页数据放入 RecordDT
        /// </summary>
        public PageInfo GetPageList(PageInfo pageInfo)
        {
            // The count query runs only after a condition change. The flag is then cleared, so
            // plain page turns skip it.
            if (pageInfo.WhereChange)
            {
                pageInfo.RecordCount = GetCountTotal(pageInfo);
                pageInfo.PageCount = GetPageCount(pageInfo.RecordCount, pageInfo.OnePageCount);
                pageInfo.WhereChange = false;
            }
            pageInfo.RecordDT = GetDataTable(pageInfo);
            return pageInfo;
        }

        /// <summary>
        /// 符合条件的总条数
        /// </summary>
        public int GetCountTotal(PageInfo pageInfo)
        {
            // 分组查询按分组后的行统计；不分组时也套一层，条件里带 GROUP BY 时同样按组计数
            string inner = pageInfo.IsGroupBy ? pageInfo.SelectFields : "1 AS N";
            string sql = string.Format("SELECT COUNT(*) FROM (SELECT {0} FROM {1} {2} {3}) CountTable", inner, pageInfo.TableName, pageInfo.Where, pageInfo.GroupBy);
            Runtime.PrintPageSql(sql);
            object obj = BRARITOR.Runtime.SQLObbeVik.GetSingle(sql);
            // No row, or a database null, counts as zero records.
            return obj == null || obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 当前页数据（PageIndex 小于 1 时取第 1 页）
        /// </summary>
        public DataTable GetDataTable(PageInfo pageInfo)
        {
            string sql = GetPageSql(pageInfo);
            Runtime.PrintPageSql(sql);
            // 没有表头字段时外层取全部列，行号列 RowNumber 也在其中（调用方如 FormQuerySample 自己隐藏它）
            // 以二进制取表：空页也带着列（JSON 的空表没有列，调用方按列名处理时会出错）
            return BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary>
        /// 当前页的分页 SQL
        /// </summary>
        private string GetPageSql(PageInfo pageInfo)
        {
            int pageIndex = pageInfo.PageIndex < 1 ? 1 : pageInfo.PageIndex;
            // The long cast keeps the multiplication from overflowing int. E.g. PageIndex 3 with
            // OnePageCount 20 gives start 40 and end 60, which selects rows 41 to 60.
            long start = (long)(pageIndex - 1) * pageInfo.OnePageCount;
            long end = start + pageInfo.OnePageCount;
            // ROW_NUMBER needs an ORDER BY. The join order is tried first, then the plain order,
            // then a constant order. Each supplied string must contain the words ORDER BY itself.
            string rowOrder = !string.IsNullOrWhiteSpace(pageInfo.JoinSelectOrderByFields) ? pageInfo.JoinSelectOrderByFields
                : !string.IsNullOrWhiteSpace(pageInfo.OrderByFields) ? pageInfo.OrderByFields
                : "ORDER BY (SELECT 0)";
            string outerFields = string.IsNullOrWhiteSpace(pageInfo.SelectFieldsForHeadText) ? "*" : pageInfo.SelectFieldsForHeadText;
            // OrderByFields is reused on the outer query, so its columns must be reachable from
            // PageTable. Without it, rows come back in row-number order.
            string outerOrder = string.IsNullOrWhiteSpace(pageInfo.OrderByFields) ? "ORDER BY " + RowNumberColumn : pageInfo.OrderByFields;

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT " + outerFields);
            // SelectFields is followed by a comma, so it must not be empty.
            sql.Append(" FROM (SELECT " + pageInfo.SelectFields);
            sql.Append(" ,ROW_NUMBER() OVER (" + rowOrder + ") AS " + RowNumberColumn);
            sql.Append(" FROM " + pageInfo.TableName + " " + pageInfo.Where + " " + pageInfo.GroupBy);
            // When OnePageCount is 0, start equals end and the filter returns no rows.
            sql.Append(string.Format(") PageTable WHERE {0} > {1} AND {0} <= {2} ", RowNumberColumn, start, end));
            sql.Append(outerOrder);
            return sql.ToString();
        }

        /// <summary>
        /// 页数
        /// </summary>
        private static int GetPageCount(int recordCount, int onePageCount)
        {
            // Guards the division below: a page size of zero or less gives one page if there are
            // records, and none otherwise.
            if (onePageCount <= 0) return recordCount > 0 ? 1 : 0;
            // Rounds up: 45 records at 20 per page give 2 + 1 = 3 pages, and 0 records give 0
            // pages.
            return recordCount / onePageCount + (recordCount % onePageCount > 0 ? 1 : 0);
        }
    }
}
