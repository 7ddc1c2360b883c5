/*
 * Builds the SQL behind a list of report records waiting for upload, and runs the status updates
 * on them. GetCheckClassNames reads the distinct class names from a configuration table.
 * GetPageInfo turns a caller's WHERE fragment and node codes into a PageInfo that holds the table,
 * fields, ordering and filter for a paged query. The two update methods each emit two statements
 * per item, one keyed by RowID and one keyed by report id and age text, and pass the whole batch
 * to SQLObbeVik.ExecuteSqlTran. Report ids and node codes go through EscapeSql before being
 * embedded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRARITOR.SystemExtendFunction;
using ZrCommon.FJJGOperate;
using ZrDbComponent;
using BRARITOR.Model.FJJG;
using ZR.Runtime;

namespace FenmeFen.FJJG_Upload
{
    public class BllFJJGUpload
    {
        public List<string> GetCheckClassNames() 
        {
            var sql = @"select Distinct CheckClassName from dbo.T_IFC_SamplePropertyConfig";
            var dt = SQLObbeVik.QueryTable(sql);
            var checkNames=new List<string>();
            if (dt != null && dt.Rows.Count > 0) 
            {
                // A blank first entry is added only when rows exist; a null or empty result
                // returns an empty list with no blank entry.
                checkNames.Add("");
                foreach (System.Data.DataRow row in dt.Rows) 
                {
                    checkNames.Add(row["CheckClassName"].ToString());
                }
            }
            return checkNames;
        }
        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <param name="where"></param>
        /// <param name="nodeCodes"></param>
        /// <returns></returns>
        public PageInfo GetPageInfo(StringBuilder where, List<string> nodeCodes)
        {
            var info = new PageInfo();
            info.OrderByFields = " ORDER BY delegateId desc";
            info.JoinSelectOrderByFields = " ORDER BY a.delegateId desc";
            info.TableName = "T_IFC_FJReportData a";
            info.SelectFields = "a.DataId,a.RowID,a.nodeName,a.delegateId,a.reportId,a.usedReportId,a.projectName,a.reportDate,a.trialDays,trialDaysReport,a.delegateDate,a.resultName,a.checkUnitName,a.Status,a.UploadDateTime,a.ApproveDate";
            // Same columns without the table alias, each renamed to a display caption.
            info.SelectFieldsForHeadText = "DataId,RowID,nodeName as 检测项目,delegateId as 委托编号,reportId as 报告编号,usedReportId as 原报告编号,projectName as 工程名称,ApproveDate AS 批准日期,reportDate as 报告日期,trialDays as 报告龄期,trialDaysReport as 上传龄期,delegateDate as 委托日期,resultName as 报告结论,checkUnitName as 委托单位,Status as 上传状态,UploadDateTime as 上传成功时间";
            if (nodeCodes.HasItem())
            {
                // One code is added to the caller's WHERE; two or more replace the table with a
                // join against an inline list of codes.
                if (nodeCodes.Count == 1) 
                {
                    where.AppendFormat(" AND a.NodeCode='{0}'", EscapeSql(nodeCodes[0]));
                }
                else
                {
                    var builder = new StringBuilder();
                    // For codes A and B this yields "T_IFC_FJReportData a INNER JOIN(SELECT * FROM
                    // (SELECT 'A' AS code UNION ALL SELECT 'B' AS code) codes ) b ON
                    // a.nodeCode=b.code"; UNION ALL keeps duplicates, so a repeated code returns
                    // its rows twice.
                    builder.Append(" T_IFC_FJReportData a INNER JOIN").Append("(SELECT * FROM (").AppendFormat("SELECT '{0}' AS code", EscapeSql(nodeCodes[0]));
                    for (int i = 1; i < nodeCodes.Count; i++)
                    {
                        builder.Append(" UNION ALL").AppendFormat(" SELECT '{0}' AS code", EscapeSql(nodeCodes[i]));
                    }
                    builder.Append(") codes ) b ON a.nodeCode=b.code");
                    info.TableName = builder.ToString();
                }
            }
            // The caller's StringBuilder has been appended to in the single-code case, so reusing
            // it carries that filter along.
            info.Where = where.ToString();
            return info;
        }
        /// <summary>
        /// 更新福建质量数据的状态
        /// </summary>
        /// <param name="fjjgUploadInfoList"></param>
        /// <returns></returns>
        public bool UpDate_FJReportDataStatus(List<BRARITOR.Model.FJJG.FJJG_UploadInfo> fjjgUploadInfoList)
        {
            var sqlList = new List<string>();
            foreach (var fjjgUploadInfo in fjjgUploadInfoList)
            {
                sqlList.Add(string.Format("update T_IFC_FJReportData set Status='{0}' where RowID={1}",
                           DataStatusHelper.WaitUploadStatusIFCData,
                           fjjgUploadInfo.RowID));

                 // An age of 0 matches an empty AgeDay text; any other value gets a "d" suffix, so
                 // 28 becomes "28d".
                 var ageDay= fjjgUploadInfo.AgeDay == 0 ? "" : string.Format("{0}d", fjjgUploadInfo.AgeDay);
                sqlList.Add(string.Format("update T_CK_TrustReportInfo set JalleLorStatus='{0}' where ReportID='{1}' AND AgeDay='{2}' AND IsDel=0",
                              DataStatusHelper.WaitUploadStatusReport,
                              EscapeSql(fjjgUploadInfo.ReportId),
                              ageDay));
            }
            // All statements go in one call, and success is a result greater than zero.
            return SQLObbeVik.ExecuteSqlTran(sqlList) > 0;
        }

        /// <summary>
        /// 删除福建质量数据以及数据状态
        /// </summary>
        /// <param name="fjjgUploadInfoList"></param>
        /// <returns></returns>
        public bool Delete_FJReportData(List<BRARITOR.Model.FJJG.FJJG_UploadInfo> fjjgUploadInfoList)
        {
            var sqlList = new List<string>();
            foreach (var fjjgUploadInfo in fjjgUploadInfoList)
            {
                // Rows are flagged with IsDel=1 rather than removed, and the linked report gets
                // the delete status.
                sqlList.Add(string.Format("update T_IFC_FJReportData set IsDel=1 where RowID={0}",
                           fjjgUploadInfo.RowID));

                var ageDay = fjjgUploadInfo.AgeDay == 0 ? "" : string.Format("{0}d", fjjgUploadInfo.AgeDay);
                sqlList.Add(string.Format("update T_CK_TrustReportInfo set JalleLorStatus='{0}' where ReportID='{1}' AND AgeDay='{2}' AND IsDel=0",
                              DataStatusHelper.DeleteStatus,
                              EscapeSql(fjjgUploadInfo.ReportId),
                              ageDay));
            }
            return SQLObbeVik.ExecuteSqlTran(sqlList) > 0;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Single quotes are doubled, so a'b becomes a''b; a null value becomes an empty
            // string.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
