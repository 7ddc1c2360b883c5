/*
 * Builds the two parameterized UPDATE statements used when a sample is sent back. The first
 * cancels the task rows of the current step, giving 被退回 as the reason. The second reopens the
 * completed tasks of the previous step so they can be worked again. The returned lists are
 * parallel: the parameter list at index i belongs to the statement at index i.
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
using BRARITOR.Base.SystemInfo.bratalinEnum;

namespace ObbeVik.OBVIVAN.Service.Back.Item
{
    /// <summary>
    /// 退回后任务操作
    /// </summary>
    class AddAndEndTask : BaseService, ISampleBack
    {
        /// <summary>
        /// Enabled or not exactly as the base check decides.
        /// </summary>
        bool IBaseSFR.IsOpen(SampleFlowing model)
        {
            return base.IsOpen(model);
        }

        string IBaseSFR.Name
        {
            get
            {
                return "样品退回时，任务操作";
            }
        }

        /// <summary>
        /// Nothing is checked before saving; null means no blocking message.
        /// </summary>
        string IBaseSFR.BeforeSaveVerify()
        {
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(SampleFlowing model)
        {
            List<string> strSqlList = new List<string>();
            List<List<SqlParameter>> sqlList = new List<List<SqlParameter>>();
            //任务取消
            strSqlList.Add(string.Format("UPDATE T_CK_TaskList SET IsEnd=1,IsCancelled=1,CancelledDate=getdate(),CancelledUserCode=@UserCode,CancelledUserName=@UserName,CancelledReason=@CancelledReason WHERE IsDel=0 AND ZrCode=@ZrCode AND SampleID=@SampleID AND FC=@FC AND Tag=@Tag{0}",
                string.IsNullOrEmpty(this.FlowingInfo.SampleFlowInfo.NowAgeDay) ? "" : " AND AgeDay=@AgeDay"));
            // @AgeDay is always supplied. When NowAgeDay is null or empty, the AgeDay filter is
            // left out of the SQL text, so the parameter simply goes unused.
            sqlList.Add(new List<SqlParameter>
            {
                createParameter("@UserCode", this.FlowingInfo.UserCode),
                createParameter("@UserName", this.FlowingInfo.UserName),
                createParameter("@CancelledReason", TaskCancelReasonEnum.被退回.ToString()),
                createParameter("@ZrCode", this.FlowingInfo.SampleKeyInfo.ZRCode),
                createParameter("@SampleID", this.FlowingInfo.SampleKeyInfo.SampleID),
                createParameter("@FC", this.FlowingInfo.FC),
                createParameter("@Tag", this.FlowingInfo.SampleFlowInfo.Step),
                createParameter("@AgeDay", this.FlowingInfo.SampleFlowInfo.NowAgeDay)
            });
            //任务重开
            strSqlList.Add(string.Format("UPDATE T_CK_TaskList SET IsEnd=0,DoneDate=NULL,DoneUserCode=NULL,DoneUserName=NULL WHERE IsDel=0 AND IsEnd=1 AND IsCancelled=0 AND DoneDate IS NOT NULL AND ZrCode=@ZrCode AND SampleID=@SampleID AND FC=@FC AND Tag=@Tag{0}",
                string.IsNullOrEmpty(this.FlowingInfo.PrevAgeDay) ? "" : " AND AgeDay=@AgeDay"));
            // The reopen filter only touches rows that ended by completion (IsEnd=1, not
            // cancelled, DoneDate set). It targets PrevStep and filters on PrevAgeDay, not on the
            // current step's values.
            sqlList.Add(new List<SqlParameter>
            {
                createParameter("@ZrCode", this.FlowingInfo.SampleKeyInfo.ZRCode),
                createParameter("@SampleID", this.FlowingInfo.SampleKeyInfo.SampleID),
                createParameter("@FC", this.FlowingInfo.FC),
                createParameter("@Tag", this.FlowingInfo.PrevStep),
                createParameter("@AgeDay", this.FlowingInfo.PrevAgeDay)
            });

            // Order is cancel first, reopen second, with parameters aligned by index.
            return new Tuple<List<string>, List<List<SqlParameter>>>(strSqlList, sqlList);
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
