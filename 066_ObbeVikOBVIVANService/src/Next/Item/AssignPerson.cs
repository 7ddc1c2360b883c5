/*
 * Creates one open task for each person assigned to the next step of a passing sample. Each INSERT
 * has its own parameter list in the same position of the parallel list. The task is recorded as
 * coming from the current user, tagged with NextStep and the current age day. When nobody is
 * assigned, null is returned instead of lists.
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
    /// 指派人员
    /// </summary>
    class AssignPerson : BaseService, ISampleNext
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
                return "流程指派";
            }
        }

        /// <summary>
        /// Nothing is checked before saving.
        /// </summary>
        string IBaseSFR.BeforeSaveVerify()
        {
            
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(SampleFlowing model)
        {
            // Null (not empty lists) is the result when AssignUserInfo is null or has no entries.
            if (this.FlowingInfo.AssignUserInfo == null || this.FlowingInfo.AssignUserInfo.Count == 0)
            {//没有指定审核人
                return null;
            }

            List<string> strSqlList = new List<string>();
            List<List<SqlParameter>> sqlList = new List<List<SqlParameter>>();
            //生成任务
            foreach(var KV in this.FlowingInfo.AssignUserInfo)
            {
                // StartDate is bound to both StartDate and EndDate, and IsEnd '0' marks the task
                // open. Two assignees give two INSERTs and two parameter lists.
                strSqlList.Add("INSERT INTO T_CK_TaskList(FC,ZrCode,SampleID,FromUserCode,FromUserName,ToUserCode,ToUserName,StartDate,EndDate,AgeDay,Tag,IsEnd) VALUES(@FC,@ZrCode,@SampleID,@FromUserCode,@FromUserName,@ToUserCode,@ToUserName,@StartDate,@StartDate,@AgeDay,@Tag,'0')");
                // Each key is bound as the assignee's code and each value as their name. The
                // timestamp is taken per iteration from DateTime.Now via ToZrDateTimeAndSecond.
                sqlList.Add(new List<SqlParameter>
                {
                    createParameter("@FC", this.FlowingInfo.FC),
                    createParameter("@ZrCode", this.FlowingInfo.SampleKeyInfo.ZRCode),
                    createParameter("@SampleID", this.FlowingInfo.SampleKeyInfo.SampleID),
                    createParameter("@FromUserCode", this.FlowingInfo.UserCode),
                    createParameter("@FromUserName", this.FlowingInfo.UserName),
                    createParameter("@ToUserCode", KV.Key),
                    createParameter("@ToUserName", KV.Value),
                    createParameter("@StartDate", DateTime.Now.ToZrDateTimeAndSecond()),
                    createParameter("@AgeDay", this.FlowingInfo.SampleFlowInfo.NowAgeDay),
                    createParameter("@Tag", this.FlowingInfo.NextStep)
                });
            }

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
