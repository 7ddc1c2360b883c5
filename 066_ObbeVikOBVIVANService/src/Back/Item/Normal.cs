/*
 * Builds the statement batch for sending a sample back one stage. The flow record is moved to the
 * previous step, and the sign-offs from that step onward are cleared. The sample log component is
 * handed the statement list, then an interconnection write statement and two log statements are
 * added. Matching report data is soft-deleted, and temporary sample log rows are too when the
 * target is 试验. Parameter lists are aligned to statements by index. Only the flow update, the
 * report update and the temp-log update get real parameters; every other slot gets an empty list.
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
using System.Text;
using BRARITOR.Base.SystemInfo.bratalinEnum;

namespace ObbeVik.OBVIVAN.Service.Back.Item
{
    /// <summary>
    /// 正常逻辑
    /// </summary>
    class Normal : BaseService, ISampleBack
    {
        /// <summary>
        /// Always returns true, whatever the base check yields; base.IsOpen is still invoked.
        /// </summary>
        bool IBaseSFR.IsOpen(SampleFlowing model)
        {
            base.IsOpen(model);
            return true;
        }

        string IBaseSFR.Name
        {
            get
            {
                return "样品通过必要的操作";
            }
        }

        string IBaseSFR.BeforeSaveVerify()
        {
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(SampleFlowing model)
        {
            List<string> strSqlList = new List<string>();
            List<SqlParameter> backParameters = new List<SqlParameter>();
            // The flow update must be added first, because its parameters are later placed at
            // index 0.
            strSqlList.Add(this.getBackSample(backParameters));
            // The log entry carries the sample's current keys and state, the reason, and the step
            // it falls back to (PrevStep). The age day stored is NowAgeDay, not PrevAgeDay.
            SampleLogForBackDelete sampleLogForBackDelete = new SampleLogForBackDelete();
            sampleLogForBackDelete.SampleKeyInfo = this.FlowingInfo.SampleKeyInfo;//存储主键信息
            sampleLogForBackDelete.SampleFlowInfo = this.FlowingInfo.SampleFlowInfo;//存储试样当前状态信息
            sampleLogForBackDelete.Reason = this.FlowingInfo.Reason;
            sampleLogForBackDelete.AfterBackAgeDay = this.FlowingInfo.SampleFlowInfo.NowAgeDay;
            sampleLogForBackDelete.AfterBackStep = this.FlowingInfo.PrevStep;
            sampleLogForBackDelete.SampleFlowingAction = SampleFlowingActionEnum.Back;
            (ZrSampleLogFactory.CreateInstace() as ISampleBackDeleteLog).SampleBackDelete(strSqlList, sampleLogForBackDelete, model.FC);


            // The list was passed into the back-delete log call above, so it may hold extra
            // statements by now. Those, and the statements added here, keep empty parameter lists.
            // The write statement uses the 上一阶段 direction.
            strSqlList.Add(ZrInterconnectionFactory.CreateInstace().GetWriteInterfaceByStep(model.FC, this.FlowingInfo.SampleFlowInfo.Step, this.FlowingInfo.SampleFlowInfo.NowAgeDay, this.FlowingInfo.SampleKeyInfo.ZRCode, StepGoTypeEnum.上一阶段, this.FlowingInfo.SampleKeyInfo.SampleID, this.FlowingInfo.SampleKeyInfo.TrustID, this.FlowingInfo.SampleKeyInfo.ReportID));//写入口

            //记日志
            strSqlList.Add(ZrLogFactory.GetSaveOperationLog(getZrLogType(), string.Format("退回样品:{0},{1}", this.FlowingInfo.SampleKeyInfo.SampleID, this.FlowingInfo.SampleFlowInfo.NowAgeDay), model.FC));
            // The check log records the move from the current Step to PrevStep and includes the
            // back reason in its text.
            strSqlList.Add(ZrLogFactory.GetSaveCheckLog(this.FlowingInfo.SampleKeyInfo.SampleID, this.FlowingInfo.SampleKeyInfo.ZRCode
                , this.FlowingInfo.SampleFlowInfo.Step + "退回样品", this.FlowingInfo.SampleFlowInfo.Step + "退回样品，退回原因：" + this.FlowingInfo.Reason
                , this.FlowingInfo.SampleFlowInfo.Step, this.FlowingInfo.PrevStep, this.FlowingInfo.SampleFlowInfo.NowAgeDay
                , this.FlowingInfo.UserCode, this.FlowingInfo.UserName, model.FC));


            // The index is captured just before adding the report statement. The number of
            // statements added before it is not fixed, so its parameter slot can only be found
            // this way.
            int reportIndex = strSqlList.Count;
            // Soft-deletes the report rows for the trust and resets their upload fields. The Days
            // filter is added only when PrevAgeDay is non-empty.
            strSqlList.Add(string.Format("UPDATE T_RP_TrustReportData SET IsDel=1,ReportFile=NULL,UploadStatus=2,NeedUpload=2,FjUploadTime=NULL,FjUploadStatus=2,UploadCount=0,SampleID=NULL,SampleGuid=NULL WHERE ReportType='报告' AND TrustID=@TrustID AND ZrCode=@ZrCode AND FC=@FC{0}",
                string.IsNullOrEmpty(this.FlowingInfo.PrevAgeDay) ? "" : " AND Days=@Days"));
            List<SqlParameter> reportParameters = new List<SqlParameter>
            {
                createParameter("@TrustID", FlowingInfo.SampleKeyInfo.TrustID),
                createParameter("@ZrCode", FlowingInfo.SampleKeyInfo.ZRCode),
                createParameter("@FC", this.FlowingInfo.FC),
                createParameter("@Days", this.FlowingInfo.PrevAgeDay)
            };


            // -1 means no temp-log statement was added, so no slot needs filling.
            int tempLogIndex = -1;
            List<SqlParameter> tempLogParameters = new List<SqlParameter>();
            // Temp sample log rows are cleared only when the sample returns to the 试验 stage.
            if (this.FlowingInfo.PrevStep == "试验")//退回到试验
            {
                //清除任务
                string taskCode = BRARITOR.Sample.Extend.Extend.GetAutoCheckClass_TaskCodeFormat(this.FlowingInfo.SampleKeyInfo.ZRCode, model.FC);
                // An empty task code format means nothing is cleared, and tempLogIndex stays -1.
                if (!string.IsNullOrEmpty(taskCode))
                {
                    tempLogIndex = strSqlList.Count;
                    tempLogParameters.Add(createParameter("@SampleID", FlowingInfo.SampleKeyInfo.SampleID));
                    tempLogParameters.Add(createParameter("@FC", this.FlowingInfo.FC));
                    // A format containing @Day narrows the match to IDs that start with the sample
                    // ID and contain the day. For example, NowAgeDay "28d" trims to "28", giving
                    // the pattern SampleID + '%28%'.
                    if (taskCode.Contains("@Day"))
                    {
                        strSqlList.Add("UPDATE T_TempSampleLog SET IsDel=1 WHERE RealSampleID=@SampleID AND SampleID like @SampleID + '%' + @Day + '%' AND FC=@FC");//按天数
                        // Trim strips spaces, d, D and 天 only from the ends, so "7天" becomes "7".
                        tempLogParameters.Add(createParameter("@Day", this.FlowingInfo.SampleFlowInfo.NowAgeDay.Trim(' ', 'd', 'D', '天')));
                    }
                    else
                    {
                        strSqlList.Add("UPDATE T_TempSampleLog SET IsDel=1 WHERE RealSampleID=@SampleID AND FC=@FC");//不按天
                    }
                }
            }

            // Every statement gets a list, even an empty one, so both lists have the same count
            // before the known slots are replaced.
            List<List<SqlParameter>> sqlList = new List<List<SqlParameter>>(strSqlList.Count);
            for (int index = 0; index < strSqlList.Count; index++)
            {
                sqlList.Add(new List<SqlParameter>());
            }
            // Index 0 is the flow update, because getBackSample's statement was added first.
            sqlList[0] = backParameters;
            sqlList[reportIndex] = reportParameters;
            if (tempLogIndex >= 0)
            {
                sqlList[tempLogIndex] = tempLogParameters;
            }

            return new Tuple<List<string>, List<List<SqlParameter>>>(strSqlList, sqlList);
        }
        /// <summary>
        /// 获取退回回去的试样更新语句
        /// </summary>
        /// <returns></returns>
        private string getBackSample(List<SqlParameter> parameters)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update T_CK_CheckFlowInfo set CurrentStep=@CurrentStep,CurrentFlow=@CurrentFlow,IsBack=1,BackReason=@BackReason")
                .Append(",LastModifyDateTime=getdate(),LastModifyUser=@LastModifyUser,LastModifyMachineInfo=@LastModifyMachineInfo");
            parameters.Add(createParameter("@CurrentStep", this.FlowingInfo.PrevStep));
            // CurrentFlow takes the previous age day, alongside CurrentStep taking PrevStep.
            parameters.Add(createParameter("@CurrentFlow", this.FlowingInfo.PrevAgeDay));
            parameters.Add(createParameter("@BackReason", this.FlowingInfo.Reason));
            parameters.Add(createParameter("@LastModifyUser", this.FlowingInfo.UserName));
            parameters.Add(createParameter("@LastModifyMachineInfo", BaseService.MachineInfo));
            if (this.FlowingInfo.PrevStep == "试验")//退回到试验
            {
                strSql.AppendFormat(",CheckPersonID{0}=0,CheckPersonName{0}=null,CheckOtherPerson{0}=null", this.FlowingInfo.PrevAgeDay)
                       .AppendFormat(",ProvePersonID{0}=0,ProvePerson{0}=null,ProveDate{0}=null", this.FlowingInfo.PrevAgeDay)
                       .AppendFormat(",AuditPersonID{0}=0,AuditPerson{0}=null,AuditDate{0}=null", this.FlowingInfo.PrevAgeDay)
                       .AppendFormat(",ApprovePersonID{0}=0,ApprovePerson{0}=null,ApproveDate{0}=null", this.FlowingInfo.PrevAgeDay);
            }
            else if (this.FlowingInfo.PrevStep == "校核")
            {
                strSql.AppendFormat(",ProvePersonID{0}=0,ProvePerson{0}=null,ProveDate{0}=null", this.FlowingInfo.PrevAgeDay)
                       .AppendFormat(",AuditPersonID{0}=0,AuditPerson{0}=null,AuditDate{0}=null", this.FlowingInfo.PrevAgeDay)
                       .AppendFormat(",ApprovePersonID{0}=0,ApprovePerson{0}=null,ApproveDate{0}=null", this.FlowingInfo.PrevAgeDay);
            }
            else if (this.FlowingInfo.PrevStep == "审核")
            {
                strSql.AppendFormat(",AuditPersonID{0}=0,AuditPerson{0}=null,AuditDate{0}=null", this.FlowingInfo.PrevAgeDay)
                      .AppendFormat(",ApprovePersonID{0}=0,ApprovePerson{0}=null,ApproveDate{0}=null", this.FlowingInfo.PrevAgeDay);
            }
            else if (this.FlowingInfo.PrevStep == "批准")
            {
                strSql.AppendFormat(",ApprovePersonID{0}=0,ApprovePerson{0}=null,ApproveDate{0}=null", this.FlowingInfo.PrevAgeDay);
            }

            // WHERE parameters are added after the SET ones. They are matched by name, so their
            // order in the list does not matter.
            strSql.Append(" where SampleID=@SampleID AND ZrCode=@ZrCode and IsDel=0 AND FC=@FC");
            parameters.Add(createParameter("@SampleID", this.FlowingInfo.SampleKeyInfo.SampleID));
            parameters.Add(createParameter("@ZrCode", this.FlowingInfo.SampleKeyInfo.ZRCode));
            parameters.Add(createParameter("@FC", this.FlowingInfo.FC));

            return strSql.ToString();
        }

        /// <summary>
        /// 根据步骤获取返回类型
        /// </summary>
        /// <returns></returns>
        private LogTypeEnum getZrLogType()
        {
            switch (this.FlowingInfo.SampleFlowInfo.Step)
            {
                case "校核":
                    return LogTypeEnum.校核日志;
                case "审核":
                    return LogTypeEnum.审核日志;
                case "批准":
                    return LogTypeEnum.批准日志;
                default:
                    return LogTypeEnum.其他;
            }
        }

        /// <summary>
        /// 创建参数，空值按空字符串处理
        /// </summary>
        private static SqlParameter createParameter(string name, object value)
        {
            return new SqlParameter(name, value ?? string.Empty);
        }
    }
}
