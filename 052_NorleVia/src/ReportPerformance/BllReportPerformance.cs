/*
 * Reads approved inspection reports for one factory code and date range that are not yet in
 * performance statistics, joined to their report-step flow row and task assignee, and optionally
 * narrowed to given users. Mark then flags chosen reports and work-out rows as counted, in one
 * ExecuteSqlTran batch. Every string value written into SQL text passes through sqlValue first.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrLog4Net;

namespace NorleVia.ReportPerformance
{
    public class BllReportPerformance
    {
        /// <summary>
        /// Builds one SELECT by appending joins, then filters, in order. The optional Users join
        /// has to be appended before the WHERE clause.
        /// </summary>
        public DataTable GetReportData(DateTime start, DateTime end, string fc, List<string> userCodes)
        {
            StringBuilder sql = new StringBuilder();
            //结构，检验报告属于该任务，该人。加一个批准日期。
            sql.Append("SELECT a.RowID,a.TrustID,a.ZRCode,a.ReportID,a.AgeDay,c.SampleID,a.ApproveDate,d.ToUserCode,d.ToUserName,c.CurrentStep FROM T_CK_TrustReportInfo a")
               .Append(" RIGHT JOIN T_CK_CheckCommonInfo b ON a.ZRCode=b.ZRCode AND a.TrustID=b.TrustID AND a.FC=b.FC AND a.IsDel=b.IsDel")
               .Append(" INNER JOIN T_CK_CheckFlowInfo c ON c.ZRCode=b.ZRCode AND c.SampleID=b.SampleID AND c.FC=b.FC AND c.IsDel=b.IsDel AND c.CurrentStep='报告' AND c.CurrentFlow=a.AgeDay")
               .Append(" INNER JOIN T_CK_TaskList d ON d.ZRCode=b.ZRCode AND d.SampleID=b.SampleID AND d.FC=b.FC AND d.IsDel=b.IsDel");
            //指定人员查询条件
            if (userCodes.HasItem())
            {
                // With no user codes this join is left out and every assignee is returned.
                // Otherwise AppendTable supplies the codes under the alias Users, matched to
                // ToUserCode through keyid.
                sql.Append(" INNER JOIN ").AppendTable(userCodes.ToArray(), "Users").Append(" ON d.ToUserCode=Users.keyid");
            }
            // The bounds come from ToZrDateTime0Hour on start and ToZrDateTime23Hour on end,
            // quoted into a range that includes the lower bound and excludes the upper one.
            sql.AppendFormat(" WHERE a.ApproveDate>='{0}' AND a.ApproveDate<'{1}'", start.ToZrDateTime0Hour()
                , end.ToZrDateTime23Hour())
               .AppendFormat(" AND a.FC='{0}'", sqlValue(fc))
               .Append(" AND a.IsPerformanceStatistics=0 AND d.TaskAllotClassify=2"); //2022-01-04 增加条件 （不再参与绩效统计）

            return SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
        }


        /// <summary>
        /// key检验报告id，value样品编号
        /// </summary>
        /// <param name="listReport"></param>
        /// <param name="listWork"></param>
        /// <param name="person"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public string Mark(Dictionary<string, string> listReport, IList<int> listWork, string person, string fc)
        {
            List<string> sqls = new List<string>();
            if (listReport.HasItem())
            {
                foreach (var item in listReport)
                {
                    // The dictionary key is written as TrustID and the value as ZRCode. Each pair
                    // becomes its own UPDATE, limited to undeleted rows of the given factory.
                    sqls.Add(string.Format("UPDATE T_CK_TrustReportInfo SET IsPerformanceStatistics=1,PerformanceStatisticsDateTime=GETDATE(),PerformanceStatisticsPerson='{0}' WHERE TrustID='{1}' AND ZRCode='{2}' AND FC='{3}' AND IsDel=0"
                    , sqlValue(person), sqlValue(item.Key), sqlValue(item.Value), sqlValue(fc)));
                }
            }
            if (listWork.HasItem())
            {
                foreach (var item in listWork)
                {
                    // RowIDs are integers, so they go in unquoted. Status receives the integer
                    // value of the enum member.
                    sqls.Add(string.Format("UPDATE T_Performance_WorkOut SET IsPerformanceStatistics=1,PerformanceStatisticsDateTime=GETDATE(),PerformanceStatisticsPerson='{0}',Status={1} WHERE RowID={2}"
                    , sqlValue(person), (int)BRARITOR.Model.WorkOutItemStatusEnum.已统计, item));
                }
            }

            // Returns null when the batch succeeds and the logged exception message otherwise, so
            // a non-null result means failure.
            try
            {
                SQLObbeVik.ExecuteSqlTran(sqls);
                return (null);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                return (ex.Message);
            }
        }

        /// <summary>
        /// SQL字符串值中的单引号转义
        /// </summary>
        private static string sqlValue(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
