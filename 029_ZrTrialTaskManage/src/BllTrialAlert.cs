/*
 * Builds the SQL text for the trial-alert feature and runs most of it through SQLObbeVik: distinct
 * ZrCode lists for the tree, paging definitions for alert and not-yet-alerted samples, and writes
 * that add, move, end, reopen or soft-delete rows of T_CK_TrialAlertList. Every caller value is
 * passed through Esc and placed inside quoted SQL literals, never as parameters. GetBeforeDay
 * supplies the look-ahead day count that the list query's beforeDay argument takes. EndAlterDate
 * and EndAlterDateCancel only return SQL text, so their caller decides when to run it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZrDbComponent;
using ZR.Runtime;
using System.Data;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrTrialTaskManage
{
    class BllTrialAlert
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; a null input
        /// returns null.
        /// </summary>
        private static string Esc(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Returns the distinct ZrCode values of unfinished tasks (IsEnd=0) in the given FC,
        /// limited to tasks sent to userCode when one is given; an empty userCode means all users.
        /// </summary>
        public List<string> GetTrialAlertTree(string userCode, string fc)
        {
            string sql = string.Format(@"SELECT DISTINCT ZrCode FROM T_CK_TaskList WHERE FC='{1}' AND IsEnd=0 {0}", string.IsNullOrEmpty(userCode) ? "" : $" AND ToUserCode='{Esc(userCode)}'", Esc(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);
            return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();
        }

        /// <summary>
        /// Only describes the query as a PageInfo of 50 rows per page ordered by SampleID; the
        /// caller runs it. Rows come from T_CK_TrialAlertList joined to flow, common-info and tree
        /// rows for the same FC, ZrCode and SampleID.
        /// </summary>
        public PageInfo GetPage(string zrCode, string sampleID,string reportID, int isEnd, string userCode, int beforeDay, string fc)
        {
            var strIsEnd = "";
            // Only 0 and 1 filter on IsEnd; any other value, such as -1, shows ended and open
            // alerts together.
            if (isEnd > -1 && isEnd < 2)
            {
                strIsEnd = $" AND a.IsEnd={isEnd}";
            }

            var userStrInfo = "";
            var userStr = "";
            var isReadlyStr = "";
            if (beforeDay > -1)
            {
                // Keeps alerts due no later than beforeDay days ahead: with today the 10th and
                // beforeDay 3, beforeDate is the 14th, truncated to midnight, and DueDate < the
                // 14th keeps dues up to the 13th. The comparison is between DueDate and the
                // ToZrDate8 text.
                var beforeDate = DateTime.Now.AddDays(beforeDay + 1);
                isReadlyStr = $@" AND a.DueDate<'{new DateTime(beforeDate.Year, beforeDate.Month, beforeDate.Day).ToZrDate8()}'";
            }
            // With a user, alerts are matched to that user's undeleted tasks by ZrCode and
            // SampleID, and only samples whose current step is 试验 are kept.
            if (!string.IsNullOrEmpty(userCode))
            {
                userStrInfo = $@" LEFT JOIN T_CK_TaskList task ON a.ZrCode=task.ZRCode AND a.SampleID=task.SampleID AND task.IsDel=0 ";
                userStr = $" AND task.ToUserCode='{Esc(userCode)}'";
            }
            var page = new PageInfo();
            page.OnePageCount = 50;
            page.OrderByFields = $@" ORDER BY SampleID";
            page.JoinSelectOrderByFields = $@" ORDER BY a.SampleID";

            page.SelectFields = $@"a.ZRCode,a.SampleID,a.IsEnd,a.DueDate,a.Day,b.CurrentStep,b.AllFlow,c.TrustDate,c.TrustID,CASE WHEN ISNULL(tree.CustomName,'')='' THEN tree.Name ELSE tree.CustomName end sampleName";
            page.SelectFieldsForHeadText = $@"ZRCode,sampleName 样品名称,TrustID 委托编号,SampleID 样品编号,day 当前天数,CurrentStep 当前阶段,AllFlow 经历天数,IsEnd 已结束,TrustDate 委托日期,DueDate 预计试验日期";
            page.TableName = $@" T_CK_TrialAlertList a {
                $@" LEFT JOIN T_CK_CheckFlowInfo b ON b.FC=a.FC AND a.ZrCode=b.ZRCode AND a.SampleID=b.SampleID AND a.Day=b.CurrentFlow "}{
                $@" LEFT JOIN T_CK_CheckCommonInfo c ON c.FC=a.FC AND a.ZrCode=c.ZRCode AND a.SampleID=c.SampleID "}{
                $@" LEFT JOIN T_BASE_JCTreeForUser tree ON tree.FC=a.FC AND a.ZrCode=tree.ZRCode AND tree.IsDel=0 "}{
                userStrInfo}";
            // The IsDel=0 tests on b and c drop rows with no matching flow or common-info row, and
            // TrustID<>'' drops samples without a trust number. Sample and report IDs match as
            // substrings through LIKE '%...%'.
            page.Where = $@" WHERE a.FC='{Esc(fc)}' AND a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0 AND a.ZrCode=tree.ZrCode  AND  c.TrustID<>''{
                (string.IsNullOrEmpty(zrCode) ? "" : $" AND a.ZrCode='{Esc(zrCode)}'")}{
                (string.IsNullOrEmpty(sampleID) ? "" : $" AND a.SampleID LIKE '%{Esc(sampleID)}%'")}{
                (string.IsNullOrEmpty(reportID) ? "" : $" AND a.ReportID LIKE '%{Esc(reportID)}%'")}{
                strIsEnd}{userStr}{isReadlyStr}{
                (string.IsNullOrEmpty(userCode) ? "" : " AND b.CurrentStep='试验'")}";

            return page;
        }
        /// <summary>
        /// Pages through samples in T_CK_CheckCommonInfo, with their flow step and tree name, that
        /// have no row in T_CK_TrialAlertList yet, 50 per page.
        /// </summary>
        public PageInfo GetPage(string zrCode, string fc)
        {
            var page = new PageInfo();
            page.OnePageCount = 50;
            page.JoinSelectOrderByFields = $@" ORDER BY a.SampleID";
            page.OrderByFields = $@" ORDER BY SampleID";

            page.SelectFields = $@"a.ZRCode,a.SampleID,b.CurrentFlow,b.CurrentStep,b.AllFlow,a.TrustDate,a.TrustID,a.ReportID,CASE WHEN ISNULL(tree.CustomName,'')='' THEN tree.Name ELSE tree.CustomName end sampleName";
            page.SelectFieldsForHeadText = $@"ZRCode,sampleName 样品名称,TrustID 委托编号,SampleID 样品编号,ReportID 报告编号,CurrentFlow 当前天数,CurrentStep 当前阶段,AllFlow 经历天数,TrustDate 委托日期";
            page.TableName = $@" T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckFlowInfo b ON a.ZrCode=b.ZRCode AND a.SampleID=b.SampleID LEFT JOIN T_BASE_JCTreeForUser tree ON tree.FC=a.FC AND a.ZrCode=tree.ZRCode";

            var strWhere = new StringBuilder();
            strWhere.AppendFormat(" WHERE a.FC='{0}' AND b.FC='{0}' AND a.IsDel=0 AND b.IsDel=0 AND tree.IsDel=0", Esc(fc));
            if (!string.IsNullOrEmpty(zrCode))
                strWhere.Append($" AND a.ZrCode='{Esc(zrCode)}'");
            // When zrCode is empty, any alert row with the same sample ID excludes the sample,
            // whatever its ZrCode.
            strWhere.Append($@" AND NOT EXISTS(SELECT 1 from T_CK_TrialAlertList WHERE sampleid=a.sampleid{
              (string.IsNullOrEmpty(zrCode) ? "" : $" AND ZrCode='{Esc(zrCode)}'")})");

            page.Where = strWhere.ToString();
            return page;
        }

        /// <summary>
        /// Moves the due date of one undeleted alert found by ZrCode, SampleID, Day and FC; true
        /// only when exactly one row was affected.
        /// </summary>
        public bool UpdateAlterDate(string zrCode, string sampleID, string nowDay, string date, string fc)
        {
            var query = SQLObbeVik.ExecuteSql(
                $"UPDATE T_CK_TrialAlertList SET DueDate='{Esc(date)}' WHERE IsDel=0 AND ZrCode='{Esc(zrCode)}' AND SampleID='{Esc(sampleID)}' AND Day='{Esc(nowDay)}' AND FC='{Esc(fc)}'");
            return query == 1;
        }
        /// <summary>
        /// Inserts a new alert row; IsEnd and IsDel are not set here, so they take the table's
        /// defaults. True only for exactly one affected row.
        /// </summary>
        public bool AddAlterDate(string zrCode, string sampleID, string nowDay, string date, string fc)
        {
            var query = SQLObbeVik.ExecuteSql(
                $"INSERT INTO T_CK_TrialAlertList (ZrCode,SampleID,Day,DueDate,FC) VALUES ('{Esc(zrCode)}','{Esc(sampleID)}','{Esc(nowDay)}','{Esc(date)}','{Esc(fc)}')");
            return query == 1;
        }

        /// <summary>
        /// Returns, without running, an UPDATE that marks the alert ended; a non-empty date also
        /// requires DueDate to match.
        /// </summary>
        public string EndAlterDate(string zrCode, string sampleID, string nowDay, string date, string fc)
        {
            return
                $"UPDATE T_CK_TrialAlertList SET IsEnd=1 WHERE FC='{Esc(fc)}' AND IsDel=0 AND ZrCode='{Esc(zrCode)}' AND SampleID='{Esc(sampleID)}' AND Day='{Esc(nowDay)}'{(string.IsNullOrEmpty(date) ? "" : $" AND DueDate='{Esc(date)}'")}";
        }
        /// <summary>
        /// Mirror of EndAlterDate that sets IsEnd back to 0, with the same optional DueDate match.
        /// </summary>
        public string EndAlterDateCancel(string zrCode, string sampleID, string nowDay, string date, string fc)
        {
            return
                $"UPDATE T_CK_TrialAlertList SET IsEnd=0 WHERE FC='{Esc(fc)}' AND IsDel=0 AND ZrCode='{Esc(zrCode)}' AND SampleID='{Esc(sampleID)}' AND Day='{Esc(nowDay)}'{(string.IsNullOrEmpty(date) ? "" : $" AND DueDate='{Esc(date)}'")}";
        }
        /// <summary>
        /// Soft-deletes by setting IsDel=1; unlike the other writes, DueDate must match and rows
        /// already deleted also match.
        /// </summary>
        public bool DeleteAlterDate(string zrCode, string sampleID, string nowDay, string date, string fc)
        {
            var query = SQLObbeVik.ExecuteSql(
                $"UPDATE T_CK_TrialAlertList SET IsDel=1 WHERE FC='{Esc(fc)}' AND ZrCode='{Esc(zrCode)}' AND SampleID='{Esc(sampleID)}' AND Day='{Esc(nowDay)}' AND DueDate='{Esc(date)}'");
            return query == 1;
        }

        /// <summary>
        /// Returns 3 when no user is given; otherwise reads the look-ahead days from the setting
        /// for the technician role or the setting for other roles.
        /// </summary>
        public int GetBeforeDay(string userCode,string fc)
        {
            var result = 3;
            if (string.IsNullOrEmpty(userCode))
                return result;

            // The technician role name comes from settings and falls back to 试验员 when empty; the
            // user's role name in the same FC is compared with it exactly.
            var technician = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.试验员角色名称);
            if (string.IsNullOrEmpty(technician))
                technician = "试验员";

            var roleName = SQLObbeVik.GetSingle($@"SELECT b.RoleName FROM T_SYS_UserInfo a, T_SYS_RoleInfo b WHERE a.RoleGuid = b.RoleGuid AND a.UserCode='{Esc(userCode)}' AND a.FC='{Esc(fc)}' AND b.FC='{Esc(fc)}'").ObjectToString();
            string key = null;
            if (technician == roleName)
            {
                key = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.试验提醒提前天数_试验员);
            }
            else
            {
                key = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.试验提醒提前天数_其他);
            }

            // TryParse overwrites result, so a missing or non-numeric setting yields 0, not 3.
            int.TryParse(key, out result);
            return result;
        }

        /// <summary>
        /// True when T_RP_SampleReportData has at least one row for that code, sample, day and FC.
        /// </summary>
        public bool IsReadlyProcess(string zrcode,string sampleID,string day,string fc)
        {
            var result = SQLObbeVik.GetSingle($"SELECT 1 FROM [dbo].[T_RP_SampleReportData] WHERE ZrCode='{Esc(zrcode)}' AND SampleId='{Esc(sampleID)}' AND Days='{Esc(day)}' AND FC='{Esc(fc)}'");
            return result != null;
        }
    }
}
