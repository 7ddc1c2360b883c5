/*
 * Builds the paged query for trust records whose check flow is at the report step, and sets or
 * clears the export timestamp on trust records. GetPageInfo returns a PageInfo holding the joins,
 * columns, header captions, filter and grouping for a pager. MarkExportedStatus runs a single
 * UPDATE over the given TrustGuid values and returns null on success or the error message on
 * failure.
 */
using System.Data;
using System.Text;
using System.Collections.Generic;
using BRARITOR.Sample.Extend;
using System.Data.SqlClient;
using ZrDbComponent;
using System.Linq;
using BRARITOR.SystemExtendFunction;
using ZrLog4Net;
using ZR.Runtime;
using System;

namespace FenmeFen.TestReportModule {


    public class BllTestReportModule {

        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <returns>返回分页信息</returns>
        public PageInfo GetPageInfo(List<string> listZrCode, StringBuilder where, string fc)
        {
            // The fragment built from listZrCode against alias a is appended to the end of the
            // join text below.
            string innerTable = BRARITOR.Sample.Extend.Extend.ZRCodesToInnerTable(listZrCode, " a ");

            PageInfo pageInfo = new PageInfo
            {
                OrderByFields = " ORDER BY ReportID desc",
                JoinSelectOrderByFields = " ORDER BY a.ReportID desc",
                TableName = "T_CK_CheckCommonInfo a LEFT JOIN T_BASE_JCTreeForUser tree ON tree.ZRCode=a.ZRCode AND tree.FC=a.FC AND tree.IsDel=0 " +
                            "LEFT JOIN T_CK_TrustCommonInfo c ON a.TrustGuid=c.TrustGuid AND c.FC=a.FC AND c.IsDel=a.IsDel " +
                            "LEFT JOIN T_CK_CheckFlowInfo d ON a.SampleID = d.SampleID AND a.ZRCode=d.ZRCode AND a.FC=d.FC AND d.IsDel=a.IsDel" + innerTable,
                SelectFields = "c.TrustGuid," +
                                "CASE WHEN ISNULL(tree.CustomName, '')='' THEN tree.Name ELSE tree.CustomName END name,a.ZRCode,a.TrustID,a.ReportID,CONVERT(VARCHAR(10),a.TrustDate, 23) TrustDate,a.ProjectCode,a.ProjectName,a.TrustDepartmentName," +
                                "c.CNCA_ExportDateTime,"+BRARITOR.Sample.Helper.GetReportDateFiledForSelectHeader("d", "CurrentFlow") ,
                SelectFieldsForHeadText = "TrustGuid,ZRCode,name 项目名称,TrustID 委托编号,ReportID 报告编号,ReportDate 报告日期,TrustDate 委托日期,ProjectCode 工程代码,ProjectName 工程名称,TrustDepartmentName 委托单位,CONVERT (VARCHAR(10), CNCA_ExportDateTime, 23) 导出日期"

            };
            where.Append(" AND d.CurrentStep='报告' AND d.IsDel=0  AND a.TrustTag=2");
            // The fixed filter was appended to the caller's own StringBuilder, so reusing one
            // builder for a second call appends the filter twice.
            pageInfo.Where = where.ToString();
            pageInfo.IsGroupBy = true;
            // Every selected non-aggregate column must appear here as well, so a column added to
            // SelectFields needs a matching entry.
            pageInfo.GroupBy = "GROUP BY c.TrustGuid,a.ZRCode,tree.Name,tree.CustomName,a.TrustID,a.ReportID,CONVERT(VARCHAR(10),a.TrustDate, 23),a.ProjectCode,a.ProjectName,a.TrustDepartmentName,c.CNCA_ExportDateTime,d.CurrentFlow," + BRARITOR.Sample.Helper.GetReportDateFiledForSelectGroupBy("d", "CurrentFlow"); ;

            return pageInfo;
        }

        public string MarkExportedStatus(IList<string> trustGuids, bool isMarkExported) {

            // When NotHasItem is true, null is returned and the database is never touched.
            if (trustGuids.NotHasItem())
                return null;
            List<string> sql = new List<string>(1) { "" };
            if (isMarkExported)
                sql[0] = "UPDATE a SET a.CNCA_ExportDateTime=getdate(),a.CNCA_ExportPerson='超级管理员'";
            else
                sql[0] = "UPDATE a SET a.CNCA_ExportDateTime=NULL,a.CNCA_ExportPerson=NULL";
            sql[0] += " FROM T_CK_TrustCommonInfo a INNER JOIN (SELECT TrustGuid FROM(";
            // Each guid becomes a one-row literal with quotes doubled and null treated as empty;
            // for example, ["x","o'k"] gives SELECT 'x' TrustGuid UNION ALL SELECT 'o''k'
            // TrustGuid.
            sql[0] += $"{string.Join(" UNION ALL ", trustGuids.Select(i => $"SELECT '{(i ?? string.Empty).Replace("'", "''")}' TrustGuid").ToArray())}";
            sql[0] += " )ids1) ids ON a.TrustGuid=ids.TrustGuid";
            try
            {
                BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql[0]);
                return null;
            }
            catch (Exception ee)
            {
                // The exception is logged and its message returned instead of rethrown, so callers
                // must check for a non-null result.
                ZrLog4Net.File.WriteException(ee);
                return ee.Message;
            }


        }
    }
}
