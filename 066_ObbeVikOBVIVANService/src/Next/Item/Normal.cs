/*
 * Handles passing a sample to the next stage. Before saving, every step except 试验 is checked: the
 * test end date must not be later than the database date. At 批准, unless the report date follows
 * the approve date, a report date must also exist. When the step is not 试验, the flow record moves
 * to NextStep and NextAgeDay and the current step's signer is stamped; an interconnection write
 * and two log statements follow. At 试验, both returned lists are empty. Only index 0 gets
 * parameters.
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

namespace ObbeVik.OBVIVAN.Service.Next.Item
{
    /// <summary>
    /// 正常逻辑
    /// </summary>
    class Normal : BaseService, ISampleNext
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
            // Returns the blocking message from auditVerify, or null to allow the save.
            return this.auditVerify();
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(SampleFlowing model)
        {
            List<string> strSqlList = new List<string>();
            List<SqlParameter> passParameters = new List<SqlParameter>();
            // At 试验, no statements are built here, so both returned lists stay empty.
            if (this.FlowingInfo.SampleFlowInfo.Step != "试验")//跳过实验
            {
                // The flow update is added first so that passParameters belongs at index 0.
                strSqlList.Add(this.getPassSample(passParameters));
                // The interconnection write uses the 下一阶段 direction.
                strSqlList.Add(ZrInterconnectionFactory.CreateInstace().GetWriteInterfaceByStep(model.FC, this.FlowingInfo.SampleFlowInfo.Step
                    , this.FlowingInfo.SampleFlowInfo.NowAgeDay, this.FlowingInfo.SampleKeyInfo.ZRCode, StepGoTypeEnum.下一阶段, this.FlowingInfo.SampleKeyInfo.SampleID
                    , this.FlowingInfo.SampleKeyInfo.TrustID, this.FlowingInfo.SampleKeyInfo.ReportID));


                //记日志
                strSqlList.Add(ZrLogFactory.GetSaveOperationLog(getZrLogType(), string.Format("通过样品:{0},{1}", this.FlowingInfo.SampleKeyInfo.SampleID, this.FlowingInfo.SampleFlowInfo.NowAgeDay), model.FC));
                // The check log records the move from the current Step to NextStep.
                strSqlList.Add(ZrLogFactory.GetSaveCheckLog(this.FlowingInfo.SampleKeyInfo.SampleID, this.FlowingInfo.SampleKeyInfo.ZRCode
                    , this.FlowingInfo.SampleFlowInfo.Step + "通过样品", this.FlowingInfo.SampleFlowInfo.Step + "通过样品"
                    , this.FlowingInfo.SampleFlowInfo.Step, this.FlowingInfo.NextStep, this.FlowingInfo.SampleFlowInfo.NowAgeDay
                    , this.FlowingInfo.UserCode, this.FlowingInfo.UserName, model.FC));
            }
            // One list per statement keeps the two lists the same length.
            List<List<SqlParameter>> sqlList = new List<List<SqlParameter>>(strSqlList.Count);
            for (int index = 0; index < strSqlList.Count; index++)
            {
                sqlList.Add(new List<SqlParameter>());
            }
            // The guard is needed for the 试验 case, where there is no index 0.
            if (sqlList.Count > 0)
            {
                sqlList[0] = passParameters;
            }

            return new Tuple<List<string>, List<List<SqlParameter>>>(strSqlList, sqlList);
        }
        /// <summary>
        /// 获取通过时更新试样的语句
        /// </summary>
        /// <returns></returns>
        private string getPassSample(List<SqlParameter> parameters)
        {
           StringBuilder strSql = new StringBuilder();
            strSql.Append("Update T_CK_CheckFlowInfo set IsBack=0, CurrentFlow=@CurrentFlow,CurrentStep=@CurrentStep")
                .Append(",LastModifyDateTime=getdate(),LastModifyUser=@LastModifyUser,LastModifyMachineInfo=@LastModifyMachineInfo");
            // The flow advances to NextAgeDay and NextStep, and IsBack is reset to 0.
            parameters.Add(createParameter("@CurrentFlow", this.FlowingInfo.NextAgeDay));
            parameters.Add(createParameter("@CurrentStep", this.FlowingInfo.NextStep));
            parameters.Add(createParameter("@LastModifyUser", this.FlowingInfo.UserName));
            parameters.Add(createParameter("@LastModifyMachineInfo", BaseService.MachineInfo));
            parameters.Add(createParameter("@UserCode", this.FlowingInfo.UserCode));
            parameters.Add(createParameter("@UserName", this.FlowingInfo.UserName));

            switch (this.FlowingInfo.SampleFlowInfo.Step)
            {
                case "校核":
                    strSql.AppendFormat(",ProvePersonID{0}=@UserCode,ProvePerson{0}=@UserName,ProveDate{0}=getdate()", this.FlowingInfo.SampleFlowInfo.NowAgeDay);
                    break;
                case "审核":
                    strSql.AppendFormat(",AuditPersonID{0}=@UserCode,AuditPerson{0}=@UserName,AuditDate{0}=getdate()", this.FlowingInfo.SampleFlowInfo.NowAgeDay);
                    break;
                case "批准":
                    strSql.AppendFormat(",ApprovePersonID{0}=@UserCode,ApprovePerson{0}=@UserName,ApproveDate{0}=getdate()", this.FlowingInfo.SampleFlowInfo.NowAgeDay);
                    // When this FC ties the report date to the approve date, ReportDate is stamped
                    // together with the approval.
                    if (BRARITOR.Sample.Extend.Extend.IsReportDateEqualsApproveDate(this.FlowingInfo.FC))
                    {
                        strSql.AppendFormat(",ReportDate{0}=getdate()", this.FlowingInfo.SampleFlowInfo.NowAgeDay);//如果报告日期等于批准日期 则设置报告日期
                    }
                    break;
                default:
                    break;
            }
            // Unlike the back update, this WHERE clause does not filter on ZrCode.
            strSql.Append(" where SampleID=@SampleID and IsDel=0 AND FC=@FC");
            parameters.Add(createParameter("@SampleID", this.FlowingInfo.SampleKeyInfo.SampleID));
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
        /// 审核检验完整性验证
        /// </summary>
        /// <returns></returns>
        private string auditVerify()
        {
            if (this.FlowingInfo.SampleFlowInfo.Step == "试验")
            {
                return null;
            }

            DateTime? testDate = BRARITOR.Sample.Extend.Extend.GetSampleCheckDateEnd(this.FlowingInfo.SampleKeyInfo.SampleID, this.FlowingInfo.SampleKeyInfo.ZRCode
                , this.FlowingInfo.FC, this.FlowingInfo.SampleFlowInfo.NowAgeDay);//获取试验完成日期
            if (testDate == null)
            {
                return null;
            }

            // The comparison uses the database's date rather than the local clock.
            if (testDate.Value.Date > BRARITOR.Sample.Helper.DbDateTime().Date)
            {
                return "试验日期不能大于当前日期";
            }
            else
            {
                // The report-date check applies only at 批准, and only when the report date is not
                // set automatically on approval.
                if (this.FlowingInfo.SampleFlowInfo.Step == "批准" && !BRARITOR.Sample.Extend.Extend.IsReportDateEqualsApproveDate(this.FlowingInfo.FC))
                {
                    bool isHadReportDate = BRARITOR.Sample.Extend.Extend.IsHadReportDate(this.FlowingInfo.SampleKeyInfo.SampleID, this.FlowingInfo.SampleKeyInfo.ZRCode, this.FlowingInfo.FC, this.FlowingInfo.SampleFlowInfo.NowAgeDay);
                    if (!isHadReportDate)
                    {
                        return "没有报告日期";
                    }
                }
            }
            return null;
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
