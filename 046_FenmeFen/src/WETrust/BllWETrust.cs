/*
 * Builds the paged query for web trust submissions of one FC and changes a submission's Status by
 * RowID. GetPageInfo returns the table, field, order and filter text for the pager, while
 * TrustBack and UpdateTrustStatus each run one UPDATE and report whether any row changed.
 */
using System;
using ZrDbComponent;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.ZrLog;
using ZR.Runtime;
namespace FenmeFen.WETrust
{
    /// <summary>
    /// 网上委托处理业务类
    /// 2019.12.26
    /// </summary>
    public class BllWETrust
    {
        /// <summary>
        /// 返回综合查询界面的查询条件
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public PageInfo GetPageInfo(string where,string fc)
        {
            var info = new PageInfo();
            info.OrderByFields = " ORDER BY CreateDateTime desc";

            // The left joins keep every trust row even with no matching user, tree node or check
            // record, and leave those columns NULL; the tree is matched on zrcode alone, not on
            // fc.
            info.TableName = "T_WE_TrustValue a left join T_WT_UserInfo b on a.UserCode=b.UserCode and a.fc=b.fc left join T_BASE_JCTree c on a.zrcode=c.zrcode "
                + " left join T_CK_CheckCommonInfo d on a.zrcode=d.zrcode and a.fc=d.fc and a.SampleID=d.SampleID and a.TrustID=d.TrustID ";
            info.JoinSelectOrderByFields = " ORDER BY a.ZrCode desc";
            info.SelectFields = "a.RowID,a.UserCode,b.UserName,a.ZrCode,TrustValue,a.Status,a.CreateDateTime,c.Name,c.CustomName,a.SampleID,a.TrustID,d.ReportID ";
            // Rows with Status 0 or with isdel set are excluded. The caller's where text is
            // appended after the FC test as given, so it must start with its own AND.
            info.Where = string.Format("WHERE 1=1 and a.Status !=0 and a.isdel=0 and a.fc='{0}' {1} ", escapeSql(fc), where);

            return info;
        }
        /// <summary>
        /// 委托退回,修改委托的状态
        /// </summary>
        /// <param name="rowid"></param>
        /// <param name="backReason"></param>
        /// <returns></returns>
        public bool TrustBack(string rowid,string backReason)
        {
            //标记为退回状态Status=3
            string update = string.Format("UPDATE T_WE_TrustValue SET BackReason='{0}',Status=3 WHERE RowID='{1}'", escapeSql(backReason), escapeSql(rowid));
            // Returns false when no row has that RowID, because the affected-row count is then 0.
            return SQLObbeVik.ExecuteSql(update) > 0;
        }
        /// <summary>
        /// 期间处理网上委托转接收，修改委托的数据状态,需要保证事务会话同一
        /// </summary>
        /// <param name="rowid"></param>
        /// <returns></returns>
        public bool UpdateTrustStatus(string rowid)
        {
            //标记为接收状态Status=2
            string update = string.Format("UPDATE T_WE_TrustValue SET Status='2' WHERE RowID='{0}'", escapeSql(rowid));
            // Same rule: true only when at least one row was updated.
            return SQLObbeVik.ExecuteSql(update) > 0;
        }
        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string escapeSql(string value)
        {
            // Doubles single quotes for use inside quoted literals; null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
