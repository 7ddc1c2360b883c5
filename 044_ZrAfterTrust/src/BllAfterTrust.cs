/*
 * Reads and builds SQL for the test-task and alert tables of one commission. Two checks consult
 * ApplicationData switches before asking the Sample extension. Two queries read back rows already
 * stored, and three builders return lists of UPDATE and INSERT statements that the caller runs
 * together. When IsAdd is false, each builder puts its UPDATEs ahead of its INSERTs, so existing
 * rows are cancelled or marked deleted before the replacements are written. The list must be
 * executed in that order. Most text values pass through SafeSql before being formatted into a
 * statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using ZR.Runtime;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrAfterTrust
{
    internal class BllAfterTrust
    {

        #region 查询。

        /// <summary>
        /// 是否试验预警。
        /// </summary>
        public bool IsTrialAlert(string zrCode, string fc)
        {
            // When the alert-trial switch is off, the extension is not called and the result is
            // false; the report check below follows the same pattern.
            return ApplicationData.IsUsingAlertTrial ? BRARITOR.Sample.Extend.Extend.IsAlertTrial(zrCode, fc) : false;
        }

        /// <summary>
        /// 是否报告预警。
        /// </summary>
        public bool IsRepoetAlert(string zrCode, string fc)
        {
            return ApplicationData.IsUsingAlertReport ? BRARITOR.Sample.Extend.Extend.IsAlertReport(zrCode, fc) : false;
        }

        /// <summary>
        /// 查找已经设置的任务分配。
        /// </summary>
        public Tuple<List<string>, DateTime> GetAlreadySetTask(string zrCode, string sampleID, string nowAgeDay, string fc)
        {
            // Reads live rows tagged '试验' for this commission, sample, fc and round. GetAddTaskSQL
            // writes one such row per assigned user, so several rows can come back.
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT ToUserCode,EndDate FROM T_CK_TaskList WHERE IsDel=0 AND Tag='试验' AND ZrCode='{0}' AND SampleID='{1}' AND FC='{2}' AND AgeDay='{3}'"
                , SafeSql(zrCode), SafeSql(sampleID), SafeSql(fc), SafeSql(nowAgeDay)));
            // Null, not an empty tuple, means nothing has been assigned yet, and callers must
            // check for it.
            if (dt == null || dt.Rows.Count == 0) return null;
            else
            {
                List<string> listUserCode = dt.AsEnumerable().Select(d => d.Field<string>("ToUserCode")).ToList();
                // The due date is taken from the first row only. GetAddTaskSQL writes the same
                // dueDate into every row of one assignment, so the rows are expected to agree.
                return new Tuple<List<string>, DateTime>(listUserCode, Convert.ToDateTime(dt.Rows[0]["EndDate"].ToString()));
            }
        }

        /// <summary>
        /// 查找已经设置的试验预警。
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, DateTime> GetAlreadySetTrialAlert(string zrCode, string sampleID, string fc)
        {
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT * FROM T_CK_TrialAlertList WHERE IsDel=0 AND ZrCode='{0}' AND SampleID='{1}' AND FC='{2}'",
                SafeSql(zrCode), SafeSql(sampleID), SafeSql(fc)));

            if (dt == null || dt.Rows.Count == 0) return null;
            else
            {
                Dictionary<string, DateTime> dict = new Dictionary<string, DateTime>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A repeated Day keeps the first row met, in table row order. For example,
                    // rows with Day A, B, A give two keys, and A keeps the first row's due date.
                    if (dict.ContainsKey(dt.Rows[i]["Day"].ToString())) { }
                    else dict.Add(dt.Rows[i]["Day"].ToString(), Convert.ToDateTime(dt.Rows[i]["DueDate"].ToString()));
                }

                return dict;
            }
        }

        #endregion

        #region 拼接sql语句。

        /// <summary>
        /// 获取添加委托分配任务sql语句。
        /// </summary>
        public List<string> GetAddTaskSQL(AfterTrustParameters parameters, Dictionary<string, string> dictUsers, DateTime dueDate, string fc)
        {
            // Having no users yields null rather than an empty list; FormAfterTrust.save skips
            // null lists, so this page then contributes no statements.
            if (dictUsers == null || dictUsers.Count == 0) return null;
            else
            {
                List<string> listSql = new List<string>();

                // When reassigning, each sample's open tasks at the current round are first closed
                // and stamped as cancelled by the current user, before the new rows are inserted.
                if (!parameters.IsAdd)
                {
                    for (int i = 0; i < parameters.SampleID.Count; i++)
                    {
                        listSql.Add(string.Format("UPDATE T_CK_TaskList SET IsEnd=1,IsCancelled=1,CancelledReason='{3}',CancelledDate=getdate(),CancelledUserCode='{4}',CancelledUserName='{5}' WHERE ZrCode='{0}' AND SampleID='{1}' AND FC='{2}' AND AgeDay='{6}'",
                            SafeSql(parameters.ZrCode), SafeSql(parameters.SampleID[i]), SafeSql(fc), bratalinEnum.TaskCancelReasonEnum.重新分配.ToString(), SafeSql(ApplicationData.CurrentUserCode), SafeSql(ApplicationData.CurrentUserName), SafeSql(parameters.NowAgeDay)));
                    }
                }

                // One row is written per user per sample, so 2 users and 3 samples give 6 INSERTs.
                // Placeholder {7} fills both StartDate and EndDate with the due date, and the From
                // columns hold the current user.
                foreach (KeyValuePair<string, string> item in dictUsers)
                {
                    for (int i = 0; i < parameters.SampleID.Count; i++)
                    {
                        listSql.Add(string.Format("INSERT INTO T_CK_TaskList(FC,ZrCode,SampleID,FromUserCode,FromUserName,ToUserCode,ToUserName,StartDate,EndDate,Tag,IsEnd,AgeDay) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{7}','试验','0','{8}')",
                            SafeSql(fc), SafeSql(parameters.ZrCode), SafeSql(parameters.SampleID[i]), SafeSql(ApplicationData.CurrentUserCode), SafeSql(ApplicationData.CurrentUserName), SafeSql(item.Key), SafeSql(item.Value), dueDate.ToZrDateTimeAndSecond(), SafeSql(parameters.NowAgeDay)));
                    }
                }

                return listSql;
            }
        }

        /// <summary>
        /// 添加报告预警sql语句。
        /// </summary>
        public List<string> GetAddReportAlterSQL(AfterTrustParameters parameters, List<string> dueDate, string fc)
        {
            List<string> sql = new List<string>();

            if (!parameters.IsAdd)
            {
                // This loop runs over TrustID's count but indexes SampleID and ReportID with the
                // same j. Those lists are therefore read by position and must be at least as long
                // as TrustID.
                for (int j = 0; j < parameters.TrustID.Count; j++)
                {
                    sql.Add(string.Format("UPDATE T_CK_ReportAlertList SET IsDel=1 WHERE ZrCode='{0}' AND SampleID='{1}' AND ReportID='{2}' AND FC='{3}'",
                        SafeSql(parameters.ZrCode), SafeSql(parameters.SampleID[j]), SafeSql(parameters.ReportID[j]), SafeSql(fc)));
                }
            }

            // Each due date is paired with the AllAgeDay entry at the same index, so AllAgeDay
            // needs at least dueDate.Count entries. With 2 due dates and 3 trusts, 6 rows are
            // inserted, grouped by due date.
            for (int i = 0; i < dueDate.Count; i++)
            {
                for (int j = 0; j < parameters.TrustID.Count; j++)
                {
                    sql.Add(string.Format("INSERT INTO T_CK_ReportAlertList(ZrCode,SampleID,Day,DueDate,ReportID,FC) VALUES('{0}','{1}','{2}','{3}','{4}','{5}')",
                        SafeSql(parameters.ZrCode), SafeSql(parameters.SampleID[j]), SafeSql(parameters.AllAgeDay[i]), SafeSql(dueDate[i]), SafeSql(parameters.ReportID[j]), SafeSql(fc)));
                }
            }

            return sql;
        }

        /// <summary>
        /// 添加试验预警sql语句。
        /// </summary>
        public List<string> GetAddTrialAlterSQL(AfterTrustParameters parameters, List<string> dueDate, string fc)
        {
            List<string> sql = new List<string>();

            if (!parameters.IsAdd)
            {
                // This method uses the same positional pairing and ordering as
                // GetAddReportAlterSQL; only the target table differs.
                for (int j = 0; j < parameters.TrustID.Count; j++)
                {
                    sql.Add(string.Format("UPDATE T_CK_TrialAlertList SET IsDel=1 WHERE ZrCode='{0}' AND SampleID='{1}' AND ReportID='{2}' AND FC='{3}'",
                        SafeSql(parameters.ZrCode), SafeSql(parameters.SampleID[j]), SafeSql(parameters.ReportID[j]), SafeSql(fc)));
                }
            }


            for (int i = 0; i < dueDate.Count; i++)
            {
                for (int j = 0; j < parameters.TrustID.Count; j++)
                {
                    sql.Add(string.Format("INSERT INTO T_CK_TrialAlertList(ZrCode,SampleID,Day,DueDate,ReportID,FC) VALUES('{0}','{1}','{2}','{3}','{4}','{5}')",
                        SafeSql(parameters.ZrCode), SafeSql(parameters.SampleID[j]), SafeSql(parameters.AllAgeDay[i]), SafeSql(dueDate[i]), SafeSql(parameters.ReportID[j]), SafeSql(fc)));
                }
            }

            return sql;
        }

        /// <summary>
        /// 转义sql字符串中的单引号。
        /// </summary>
        internal static string SafeSql(string value)
        {
            // Null is passed through, and string.Format renders it as empty text, so the literal
            // becomes ''. Doubling quotes keeps a value such as a'b inside its literal as 'a''b'.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
