/*
 * Gives other modules the SQL text for ending and cancelling an assigned task, and the dates for
 * ending or cancelling an alert, and lets them look up a task's assigned users and count a user's
 * report alerts. TaskEnd and TaskCancel build UPDATE statements for T_CK_TaskList and return them
 * without running them; every value is embedded as a quoted literal after sqlText doubles its
 * single quotes. The alert and lookup members pass straight through to the BLL objects created in
 * the constructor.
 */
using System;
using ZrApplicationMap;
using ZrApplicationMap.ZrModelExtend;
using BRARITOR.Model;

namespace ZrTrialTaskManage
{
    /// <summary>
    /// 常用操作帮助类
    /// </summary>
    public class Helper:ITrialTask,ITrialAlert
    {
        BllTrialTask bllTrialTask = null;
        BllTrialAlert bllTrialAlert = null;
        BllReportAlert bllReportAlert = null;
        public Helper()
        {
            bllTrialTask = new BllTrialTask();
            bllTrialAlert = new BllTrialAlert();
            bllReportAlert = new BllReportAlert();
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        static string sqlText(string value)
        {
            // Doubles single quotes so a value stays inside its SQL literal, e.g. "a'b" becomes
            // "a''b"; null stays null and is embedded as an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 获取一个任务的完成sql
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="ageDay"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        System.Collections.Generic.List<string> ITrialTask.TaskEnd(string zrCode, string sampleID, string ageDay,string tag, string fc)
        {
            System.Collections.Generic.List<string> sqlList = new System.Collections.Generic.List<string>();
            // First statement closes the current user's copy of the task and records who did it.
            sqlList.Add($"UPDATE T_CK_TaskList SET IsEnd=1,DoneDate=getdate(),DoneUserCode='{sqlText(ApplicationData.CurrentUserCode)}',DoneUserName='{sqlText(ApplicationData.CurrentUserName)}' WHERE IsDel=0 AND ZrCode='{sqlText(zrCode)}' AND SampleID='{sqlText(sampleID)}' AND FC='{sqlText(fc)}' AND Tag='{sqlText(tag)}' AND ToUserCode='{sqlText(ApplicationData.CurrentUserCode)}' {(string.IsNullOrEmpty(ageDay)?"":$" AND AgeDay='{sqlText(ageDay)}'")}");
            // Second statement cancels every other assignee's copy of the same task, matched on
            // ZrCode, SampleID, FC and Tag, with the fixed reason "被其他人完成". AgeDay narrows both
            // statements only when it is non-empty.
            sqlList.Add($"UPDATE T_CK_TaskList SET IsEnd=1,IsCancelled=1,CancelledDate=getdate(),CancelledUserCode='{sqlText(ApplicationData.CurrentUserCode)}',CancelledUserName='{sqlText(ApplicationData.CurrentUserName)}',CancelledReason='被其他人完成' WHERE IsDel=0 AND ZrCode='{sqlText(zrCode)}' AND SampleID='{sqlText(sampleID)}' AND FC='{sqlText(fc)}' AND Tag='{sqlText(tag)}' AND ToUserCode<>'{sqlText(ApplicationData.CurrentUserCode)}' {(string.IsNullOrEmpty(ageDay)?"":$" AND AgeDay='{sqlText(ageDay)}'")}");

            return sqlList;
        }
        /// <summary>
        /// 获取一个任务的取消sql
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="ageDay"></param>
        /// <param name="tag"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        System.Collections.Generic.List<string> ITrialTask.TaskCancel(string zrCode, string sampleID, string ageDay, string tag, string reason, string fc)
        {
            System.Collections.Generic.List<string> sqlList = new System.Collections.Generic.List<string>();
            // Unlike TaskEnd, this cancels the task for all assignees, including the current user,
            // with the caller's reason.
            sqlList.Add($"UPDATE T_CK_TaskList SET IsEnd=1,IsCancelled=1,CancelledDate=getdate(),CancelledUserCode='{sqlText(ApplicationData.CurrentUserCode)}',CancelledUserName='{sqlText(ApplicationData.CurrentUserName)}',CancelledReason='{sqlText(reason)}' WHERE IsDel=0 AND ZrCode='{sqlText(zrCode)}' AND SampleID='{sqlText(sampleID)}' AND FC='{sqlText(fc)}' AND Tag='{sqlText(tag)}'{(string.IsNullOrEmpty(ageDay) ? "" : $" AND AgeDay='{sqlText(ageDay)}'")}");

            return sqlList;
        }

        /// <summary>
        /// 获取业务编码完成预警时间设置SQL
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="day"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        string ITrialAlert.EndTrialAlert(string zrCode, string sampleID, string day,string fc)
        {
            return bllTrialAlert.EndAlterDate(zrCode, sampleID, day, null,fc);
        }
        /// <summary>
        /// 获取业务编码完成预警时间取消SQL
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="day"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        string ITrialAlert.EndTrialAlertCancel(string zrCode, string sampleID, string day,string fc)
        {
            return bllTrialAlert.EndAlterDateCancel(zrCode, sampleID, day, null,fc);
        }

        /// <summary>
        /// 获取业务编码任务分配的人员
        /// </summary>
        /// <param name="zrCode"></param>
        /// <returns>人员编号字符串</returns>
        public string GetTrialTaskConfig(string zrCode, string fc)
        {
            return bllTrialTask.GetTrialTaskConfig(zrCode,fc);
        }
        /// <summary>
        /// 获取某个人报告预警数量
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public int GetReportAlterCount(string userCode,string fc)
        {
            // Builds the page query for this user's report alerts; the record count from running
            // it is the result, not the number of rows on one page.
            var info = bllReportAlert.GetPage(null, null,null, userCode,fc);
            info.WhereChange = true;
            ZrDbComponent.PageInfo _list=new ZrDbComponent.DbPage().GetPageList(info);
            return _list.RecordCount;
        }
    }
}
