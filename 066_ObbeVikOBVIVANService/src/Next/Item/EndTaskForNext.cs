/*
 * Closes the current step's tasks when a sample passes on. The current user's own task is marked
 * done. Same-step tasks assigned to anyone else are cancelled with 被其他人完成 as the reason. Both
 * updates share one filter (sample, FC, Tag = current Step, and AgeDay when NowAgeDay is set) and
 * differ only in ToUserCode = or <> the current user. The whole step is skipped only when
 * AssignUserInfo is null.
 */
using System;
using System.Collections.Generic;
using ObbeVik.OBVIVAN.Service.PrivateDeclare;
using System.Data.SqlClient;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ObbeVik.OBVIVAN.Declare.Model;
using ZrLog;
using ZrSampleLog;
using ZrCommon;
using BRARITOR.Sample;

namespace ObbeVik.OBVIVAN.Service.Next.Item
{
    /// <summary>
    /// 清除任务
    /// </summary>
    class EndTaskForNext : BaseService, ISampleNext
    {
        bool IBaseSFR.IsOpen(SampleFlowing model)
        {
            return base.IsOpen(model);
        }

        string IBaseSFR.Name
        {
            get
            {
                return "结束任务";
            }
        }

        string IBaseSFR.BeforeSaveVerify()
        {
            
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(SampleFlowing model)
        {
            // Only null skips the step; an empty collection still produces both updates.
            if (this.FlowingInfo.AssignUserInfo == null)
            {
                return null;
            }

            List<string> strSqlList = new List<string>();
            List<List<SqlParameter>> sqlList = new List<List<SqlParameter>>();
            //完成任务
            strSqlList.Add(string.Format("UPDATE T_CK_TaskList SET IsEnd=1,DoneDate=getdate(),DoneUserCode=@UserCode,DoneUserName=@UserName WHERE IsDel=0 AND ZrCode=@ZrCode AND SampleID=@SampleID AND FC=@FC AND Tag=@Tag AND ToUserCode=@UserCode {0}",
                string.IsNullOrEmpty(this.FlowingInfo.SampleFlowInfo.NowAgeDay)?"":" AND AgeDay=@AgeDay"));
            // Each statement gets a freshly built list, so the two do not share SqlParameter
            // instances. A SqlParameter can belong to only one parameter collection.
            sqlList.Add(this.getTaskParameters());
            //其他人任务取消
            strSqlList.Add(string.Format("UPDATE T_CK_TaskList SET IsEnd=1,IsCancelled=1,CancelledDate=getdate(),CancelledUserCode=@UserCode,CancelledUserName=@UserName,CancelledReason='被其他人完成' WHERE IsDel=0 AND ZrCode=@ZrCode AND SampleID=@SampleID AND FC=@FC AND Tag=@Tag AND ToUserCode<>@UserCode {0}",
                string.IsNullOrEmpty(this.FlowingInfo.SampleFlowInfo.NowAgeDay) ? "" : " AND AgeDay=@AgeDay"));
            // The ToUserCode<>@UserCode filter makes the two updates touch disjoint rows. Neither
            // one filters on IsEnd, so rows that have already ended are rewritten too.
            sqlList.Add(this.getTaskParameters());

            // Order is complete first, cancel second, with parameters aligned by index.
            return new Tuple<List<string>, List<List<SqlParameter>>>(strSqlList, sqlList);
        }

        /// <summary>
        /// 获取任务语句的参数
        /// </summary>
        /// <returns></returns>
        private List<SqlParameter> getTaskParameters()
        {
            return new List<SqlParameter>
            {
                createParameter("@UserCode", this.FlowingInfo.UserCode),
                createParameter("@UserName", this.FlowingInfo.UserName),
                createParameter("@ZrCode", this.FlowingInfo.SampleKeyInfo.ZRCode),
                createParameter("@SampleID", this.FlowingInfo.SampleKeyInfo.SampleID),
                createParameter("@FC", this.FlowingInfo.FC),
                createParameter("@Tag", this.FlowingInfo.SampleFlowInfo.Step),
                createParameter("@AgeDay", this.FlowingInfo.SampleFlowInfo.NowAgeDay)
            };
        }

        /// <summary>
        /// 创建参数，空值按空字符串处理
        /// </summary>
        private static SqlParameter createParameter(string name, object value)
        {
            // A null value becomes an empty string, so every named parameter carries a value.
            return new SqlParameter(name, value ?? string.Empty);
        }
    }
}
