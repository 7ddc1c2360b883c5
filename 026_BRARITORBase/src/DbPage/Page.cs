/*
 * Fetches one page of rows from a database table for a paged list. GetPageList takes a PageInfo
 * that describes the table, filter, fields, sort order and page size. It recounts records and
 * pages only when WhereChange is set, then always reads the requested page with a ROW_NUMBER
 * query. The PageInfo is copied, filled in and returned, so callers must keep the returned value
 * to retain RecordCount and PageCount between calls.
 */
using System.Data;

namespace BRARITOR.Base.DbPage
{
    public struct PageInfo
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName;
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex;
        /// <summary>
        /// 每页显示记录条数
        /// </summary>
        public int OnePageCount;
        /// <summary>
        /// 查询条件
        /// </summary>
        public string Where;
        /// <summary>
        ///  查询条件是否改变
        /// </summary>
        public bool WhereChange;
        /// <summary>
        /// 有效字段
        /// </summary>
        public string SelectFields;
        /// <summary>
        /// 带表头文字的查询字段
        /// </summary>
        public string SelectFieldsForHeadText;
        /// <summary>
        /// 排序字段
        /// </summary>
        public string OrderByFields;
        /// <summary>
        /// 记录条数
        /// </summary>
        public int RecordCount;
        /// <summary>
        /// 页数
        /// </summary>
        public int PageCount;
        /// <summary>
        /// 记录内容
        /// </summary>
        public DataTable RecordDT;
    }

    public class Page
    {
        public PageInfo GetPageList(PageInfo pageInfo)
        {
            // Assigning a struct copies it, so the caller's PageInfo is left untouched and only
            // the returned copy carries the new counts and rows.
            PageInfo retrunPageInfo = pageInfo;
            // When WhereChange is false, RecordCount and PageCount are passed through exactly as
            // the caller supplied them.
            if (retrunPageInfo.WhereChange)
            {
                //计算总页数
                retrunPageInfo.RecordCount = getRecordCount(retrunPageInfo);
                // Ceiling division: 25 records at 10 per page gives 25 / 10 = 2, then the
                // remainder of 5 adds one page, for 3; an OnePageCount of zero throws
                // DivideByZeroException here.
                retrunPageInfo.PageCount = retrunPageInfo.RecordCount / retrunPageInfo.OnePageCount;
                if (retrunPageInfo.RecordCount % retrunPageInfo.OnePageCount > 0)
                {
                    retrunPageInfo.PageCount++;
                }
            }
            retrunPageInfo.RecordDT = getRecordDataTable(retrunPageInfo);
            return retrunPageInfo;
        }

        /// <summary>
        /// 获取符合条件的总条数
        /// </summary>
        /// <param name="pageInfo"></param>
        private int getRecordCount(PageInfo pageInfo)
        {
            // Where is appended straight after the table name, so it must carry its own WHERE
            // keyword or be empty.
            object obj = Runtime.SQLObbeVik.GetSingle(" SELECT COUNT(*)  FROM " + pageInfo.TableName + " " + pageInfo.Where);
            // A null result is reported as zero records.
            return obj == null ? 0 : System.Convert.ToInt32(obj);
        }
        /// <summary>
        /// 获取当前页数据
        /// </summary>
        /// <param name="pageInfo"></param>
        private DataTable getRecordDataTable(PageInfo pageInfo)
        {
            // PageIndex is 1-based: page 3 at 10 rows per page gives Start 20 and End 30, which
            // selects RowNumber 21 to 30.
            int Start = (pageInfo.PageIndex - 1) * pageInfo.OnePageCount;
            int End = Start + pageInfo.OnePageCount;
            System.Text.StringBuilder strSqlData = new System.Text.StringBuilder();
            strSqlData.Append("DECLARE @Start INT");
            strSqlData.Append(" DECLARE @End INT");
            strSqlData.Append(string.Format(" SELECT @Start = {0},@End = {1}", Start, End));
            // When a header-text field list is given, it is used only in the outer SELECT, so it
            // must refer to columns produced by SelectFields in the inner query.
            if (string.IsNullOrEmpty(pageInfo.SelectFieldsForHeadText))
            {
                strSqlData.Append(" SELECT " + pageInfo.SelectFields);
            }
            else {
                strSqlData.Append(" SELECT " + pageInfo.SelectFieldsForHeadText);
            }
            
            strSqlData.Append(" FROM (SELECT " + pageInfo.SelectFields);
            // OrderByFields is placed inside OVER( ), so it must hold a full ORDER BY clause; the
            // same text is reused at the end to order the returned page.
            strSqlData.Append(" ,ROW_NUMBER() OVER ( " + pageInfo.OrderByFields);
            strSqlData.Append(" ) AS RowNumber FROM " + pageInfo.TableName + " " + pageInfo.Where);
            // The lower bound is exclusive and the upper bound inclusive, so consecutive pages
            // neither overlap nor skip rows.
            strSqlData.Append(" ) page WHERE RowNumber > @Start AND RowNumber <= @End " + pageInfo.OrderByFields);

            return Runtime.SQLObbeVik.QueryTable(strSqlData.ToString());
        }
    }
}
