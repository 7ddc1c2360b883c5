/*
 * Builds the new report number and the SQL needed when a report is sent back. GetNewID forms a
 * suffix from application settings and can append a send-back count that getBackReportCount
 * derives from the log table. It passes the suffix as a mark to BllReportID.ProcessReportIDMarks.
 * It then collects the update, log and save statements, plus any statements the mark processing
 * returned. Nothing is executed here; the caller runs ListSql.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARITOR.Model;
using ZrApplicationMap;
using System.Data;
using ZrSystemSet;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace BRARITOR.ReportID.RebuildForBack
{
    public class JalleLor
    {
        /// <summary>
        /// 获取新的报告编号
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public NewReportIDOutput GetNewID(NewReportIDInput model)
        {
            NewReportIDOutput result = new NewReportIDOutput();

            string newReportIDPrefix = ApplicationData.JalleLorBaoGaoJieDuanHuiTuiBiaoShiHouZhui;
            // When numbering is enabled, the count string is appended directly after the
            // configured suffix.
            if (ApplicationData.JalleLorBaoGaoJieDuanHuiTuiBiaoShiHouZhuiJiaXuHao)
            {
                string count = getBackReportCount(model);
                newReportIDPrefix += count;
            }
            // Index, IsSuffix and Tag are read by ProcessReportIDMarks, whose first result is the
            // new number and whose second is an optional list of extra SQL.
            ReportIDMarks newReportIDMark = new ReportIDMarks()
            {
                Index = 2,
                IsSuffix = true,
                AgeDay = model.NowAgeDay,
                Tag = ReportIDMarksTag.JalleLorYaoQiu,
                Data = newReportIDPrefix,
                IsUsingAgeDay = false
            };
            var thisMarkProcessResult = new BllReportID().ProcessReportIDMarks(model, newReportIDMark);
            result.NewPeportID = thisMarkProcessResult.Item1;

            result.ListSql = new List<string>();
            result.ListSql.Add(string.Format(@"UPDATE T_CK_CheckCommonInfo SET ReportID='{0}' WHERE IsDel=0 AND ZRCode='{1}' AND SampleID='{2}' AND FC='{3}'",
                EscapeSql(result.NewPeportID), EscapeSql(model.ZRCode), EscapeSql(model.SampleID), EscapeSql(model.FC)));


            // The log row stores the number before the change (NowReportID). These rows are what
            // getBackReportCount counts on later send-backs, so each executed result of GetNewID
            // raises that count by one.
            result.ListSql.Add(string.Format(@"INSERT INTO T_Log_ReportBack_InReport(TrustID,SampleID,ReportID,AgeDay,UserName,Ip,FC)" +
                      "VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                      EscapeSql(model.TrustID), EscapeSql(model.SampleID), EscapeSql(model.NowReportID), EscapeSql(model.NowAgeDay), EscapeSql(ApplicationData.CurrentUserName), EscapeSql(ApplicationData.LocalIP), EscapeSql(model.FC)));

            result.ListSql.Add(BRARITOR.Sample.Extend.Extend.GetSaveReportIDSql(result.NewPeportID, model.TrustID, model.ZRCode, model.NowAgeDay, model.FC));

            // Extra statements from mark processing go last, after the number update, log and save
            // statements.
            if (thisMarkProcessResult.Item2.HasItem())
            {
                result.ListSql.AddRange(thisMarkProcessResult.Item2);
            }
            return result;
        }

        /// <summary>
        /// 获取退回次数
        /// </summary>
        /// <returns></returns>
        private string getBackReportCount(NewReportIDInput model)
        {
            int maxCount;
            // Log rows are fetched for the whole trust; they are split per sample further down.
            string sql = string.Format(@"SELECT SampleID FROM T_Log_ReportBack_InReport WHERE IsDel=0 AND TrustID='{0}' AND FC='{1}'", EscapeSql(model.TrustID), EscapeSql(model.FC));
            var dt = SQLObbeVik.QueryTable(sql);

            // No earlier log rows for the trust means this is the first send-back.
            if (dt == null || dt.Rows.Count == 0)
            {
                return "1";
            }

            // The trust's sample list is loaded once and cached on the input model, so later calls
            // with the same model skip this query.
            if (model.SameTrust_SampleID == null)
            {
                sql = string.Format(@"SELECT SampleID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND TrustID='{0}' AND FC='{1}'", EscapeSql(model.TrustID), EscapeSql(model.FC));
                var dtSample = SQLObbeVik.QueryTable(sql);
                model.SameTrust_SampleID = dtSample.AsEnumerable().Select(d => d.Field<string>("SampleID")).ToArray();
            }

            // With a single sample every log row belongs to it, so two earlier rows give "3".
            if (model.SameTrust_SampleID.Length == 1) return (dt.Rows.Count + 1).ToString();

            // Each sample of the trust maps to its number of log rows; DataTable.Select accepts
            // the same doubled-quote escaping as SQL.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            foreach (var sampleID in model.SameTrust_SampleID)
            {
                var dataRows = dt.Select("SampleID='" + EscapeSql(sampleID) + "'");
                var count = dataRows == null ? 0 : dataRows.Length;
                dic.Add(sampleID, count);
            }

            // The samples with the most send-backs decide the number. With A at 2 rows and B at 1,
            // A gets "3" and B gets "2", so B reuses the highest number already reached.
            maxCount = dic.OrderByDescending(i => i.Value).First().Value;

            List<KeyValuePair<string, int>> maxItems = dic.Where(i => i.Value == maxCount).ToList();
            foreach (var item in maxItems)
            {
                if (model.SampleID == item.Key)
                {
                    return (maxCount + 1).ToString();
                }
            }

            return maxCount.ToString();
        }

        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
