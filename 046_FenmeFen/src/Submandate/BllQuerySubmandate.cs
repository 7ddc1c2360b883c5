/*
 * Builds the SQL inputs for listing and looking up rows in T_CK_Submandate and related check
 * records, always scoped to one FC value. GetPageInfo returns a PageInfo descriptor for a grouped,
 * newest-first page of live rows. GetItemSubmandate runs a one-row lookup that joins
 * T_CK_CheckCommonInfo to T_CK_CheckFlowInfo. Both methods pass caller strings through EscapeSql
 * before splicing them into the SQL.
 */
using System;
using ZrDbHelper;
using System.Data;
using System.Data.SqlClient;
using ZrDbComponent;
using ZR.Runtime;
using ZrSystemSet;
using System.Windows.Forms;
namespace FenmeFen.Submandate
{
    public class BllQuerySubmandate
    {
        /// <summary>
        /// The caller's where text is appended straight after the fixed filter, so it must begin
        /// with a connector such as " AND ...". The head-text list aliases each column with its
        /// display caption. RowID, CreateDateTime and FC stay unaliased.
        /// </summary>
        public PageInfo GetPageInfo(string where,string fc)
        {
            PageInfo pageinfo = new PageInfo();
            pageinfo.IsGroupBy = true;
            pageinfo.OrderByFields = " ORDER BY CreateDateTime desc";
            pageinfo.JoinSelectOrderByFields = "ORDER BY CreateDateTime desc";
            pageinfo.SelectFieldsForHeadText = "RowID,TrustDepartment 委托单位,ProjectName 工程名称,SampleName 样品名称,CheckItem 检测项目或参数,Position 使用部位,GroupNumber 组数,TrustDate 委托日期,SubmandateDate 流转日期,ProcessDate 处理日期,PaymentUnit 缴费单位,ModifyInfo 修改信息,AcceptDate 报告接收日期,ReportCode 报告编号,ReportDate 报告日期,ReportSend 报告发放,TrustDetails 委托说明,Remark1 备注,PaymentNo 收费单号,UnitPrice 单价,Surcharge 附加费用,TotalPrice 总价,Discount 折扣,PaymentDate 交款日期,AmountReceived 实收金额,BusinessManager 业务员,CreateDateTime,FC";
            pageinfo.SelectFields = " * ";
            pageinfo.TableName = " T_CK_Submandate ";
            // For fc "A" and where " AND GroupNumber='2'", the result is " where FC='A' AND
            // IsDel=0 AND GroupNumber='2'".
            pageinfo.Where = string.Format(" where FC='{0}' AND IsDel=0",EscapeSql(fc)) + where;
            return pageinfo;
        }

        public ItemSubmandate GetItemSubmandate(string reportid,string days,string fc)
        {
            // When days is null or empty, only reports with no current flow match. Otherwise days
            // must appear anywhere inside AllFlow, because CHARINDEX returns a value above zero
            // only when it finds the text.
            string sql = string.Format(@"select top 1 T_CK_CheckCommonInfo.ZrCode,T_CK_CheckCommonInfo.TrustID,T_CK_CheckCommonInfo.ReportID,T_CK_CheckCommonInfo.ConstructDepartmentName,T_CK_CheckCommonInfo.委托人, T_CK_CheckFlowInfo.CurrentFlow ,T_CK_CheckFlowInfo.CurrentStep From dbo.T_CK_CheckCommonInfo 
                            left join T_CK_CheckFlowInfo on T_CK_CheckCommonInfo.SampleGuid=T_CK_CheckFlowInfo.SampleGuid
                            and T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID
                            and T_CK_CheckCommonInfo.IsDel=T_CK_CheckFlowInfo.IsDel 
                            and T_CK_CheckCommonInfo.ZRCode=T_CK_CheckFlowInfo.ZrCode 
                            and T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC
                            where  T_CK_CheckCommonInfo.IsDel=0  
                            and T_CK_CheckCommonInfo.ReportID='{0}'
                            and T_CK_CheckCommonInfo.FC='{1}' {2}", EscapeSql(reportid), EscapeSql(fc), string.IsNullOrEmpty(days) ? " and ISNULL(T_CK_CheckFlowInfo.CurrentFlow,'')=''" : string.Format(" and CHARINDEX('{0}', T_CK_CheckFlowInfo.AllFlow,0)>0", EscapeSql(days)));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // A null or empty result gives null, so callers can tell "no such report" from a
            // match.
            if (dt == null || dt.Rows.Count == 0) return null;
            ItemSubmandate item = new ItemSubmandate();
            return item;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted SQL literal; for
        /// example, a'b becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
