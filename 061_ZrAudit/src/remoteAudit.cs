/*
 * Carries out the pass and return actions coming from the mobile app. Each action first loads the
 * sample's flow state through BllRemoteAudit, then changes the flow through BllAudit. After that
 * it queues report tasks, writes an interface record marked for the app, and saves an operation
 * log.
 */
using System;
using BRARITOR.ReportID.Rebuild;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using ZrLog4Net;
using BRARITOR.DB;
using ZR.Runtime;
using BRARITOR.Model;
using System.Collections.Generic;
using ZrTrialTaskManage;
using BRARITOR.Sample.Extend;
using BRARITOR.Base.CommonFunctions;
using ZrLog;
using ZrCommon;
using BRARITOR.Report;

namespace ZrAudit
{
    public class remoteAudit
    {
        /// <summary>
        /// BllAudit is used here only for PassSample and BackSample, which work on the local
        /// database and do not need ListSiteInfo.
        /// </summary>
        BllRemoteAudit bllRemoteAudit = new BllRemoteAudit();
        BllAudit bllAudit = new BllAudit();
        /// <summary>
        /// Runs the pass steps whatever GetSampleinfo returns; for an unknown sample the strings
        /// are empty and allFlow is null.
        /// </summary>
        public void passData(string sampleid, string UserCode, string UserName, DateTime passDate, string fc)
        {

            string trustid = "";
            string currentFlow = "";
            string[] allFlow;
            string currentStep = "";
            string reportid = "";          
            string zrCode = "";

            bllRemoteAudit.GetSampleinfo(sampleid, out zrCode, out currentFlow, out allFlow, out currentStep, out trustid, out reportid, fc);

            passData(sampleid, zrCode, currentStep, allFlow, currentFlow, trustid, reportid, UserCode, UserName, passDate, fc);

        }

        /// <summary>
        /// currentStep is the step before passing, and it decides the extra work. The order is:
        /// update the flow, queue the report task, then queue the trust report when Create says one
        /// is needed. At 批准 it also ends alerts and tasks and rebuilds the report ID. The interface
        /// record and log come last. The result of PassSample is not checked.
        /// </summary>
        private void passData(string sampleid,string zrCode,string currentStep,string[] allFlow, string currentFlow, string trustid, string reportid, string UserCode, string UserName, DateTime passDate,string fc)
        {
       
            bllAudit.PassSample(zrCode,sampleid, allFlow, currentFlow, currentStep, UserCode, UserName, passDate, fc);
            BRARITOR.Report.Task.Add(zrCode, sampleid, currentFlow, fc, trustid);
            if(Create.IsNeedCreateTrustReport(currentStep,trustid,currentFlow, fc))
            {
                BRARITOR.Report.Task.AddByTrustID(zrCode, sampleid, currentFlow, reportid, fc, trustid);
            }
            if (currentStep == "批准"){
                List<string> listSQL = new List<string>();
                ZrTrialTaskManage.Helper trialTask = new ZrTrialTaskManage.Helper();
                listSQL.Add(((ITrialAlert)trialTask).EndTrialAlert(zrCode, sampleid, currentFlow, fc));
                listSQL.AddRange(((ITrialTask)trialTask).TaskEnd(zrCode, sampleid, currentFlow,currentStep, fc));

                NewReportIDInput input = new NewReportIDInput() { ZRCode = zrCode, TrustID = trustid, SampleID = sampleid, NowReportID = reportid, FC=fc };

                NewReportIDOutput output = new BRARITOR.ReportID.Rebuild.Helper().GetNewID(input, bratalinEnum.ReportIDRebuildActionEnum.批准通过);

                // The rebuild SQL runs in its own transaction only when there are statements and
                // no message; a message, or a failed transaction, is logged as an error.
                if (output != null && output.ListSql != null && output.ListSql.Count>0)
                {
                    if (string.IsNullOrEmpty(output.Message)){
                        if (output.ListSql != null && output.ListSql.Count > 0){
                            var pstate = SQLObbeVik.ExecuteSqlTran(output.ListSql);
                            if (pstate <= 0){
                                File.WriteLine("报告编号重建失败", GetType(), Level.Error);
                            }
                        }
                    }else{
                        File.WriteLine(output.Message, GetType(), Level.Error);
                    }
                }
                // The alert and task-ending statements run in a separate transaction after the
                // rebuild, whether or not the rebuild ran.
                SQLObbeVik.ExecuteSqlTran(listSQL);
            }            
            ZrInterconnectionFactory.CreateInstace().WriteInterfaceByStep(fc, currentStep, currentFlow, zrCode, StepGoTypeEnum.下一阶段, sampleid, trustid, reportid, "手机APP", "", "");
             ZrLogFactory.SaveOperationLog(LogTypeEnum.主动接口, string.Format("通过样品:{0},{1}", sampleid, currentFlow), fc);
        }

        /// <summary>
        /// Returns the sample to the step chosen by BackSample. Only when BackSample reports
        /// success are the report task, the interface record marked as going to the previous stage,
        /// and the operation log written. A failed return does nothing further.
        /// </summary>
        public void backData(string sampleid, string reason, string UserCode,string UserName,string fc)
        {

            string currentFlow = "";
            string[] allFlow;
            string currentStep = "";
            string trustid = "";
            string reportid = "";
            string zrCode = "";

            string s = "";
            bllRemoteAudit.GetSampleinfo(sampleid,out zrCode, out currentFlow, out allFlow, out currentStep, out trustid, out reportid,fc);

            if (!bllAudit.BackSample(sampleid, currentFlow, currentStep, reason, zrCode, UserCode, UserName,out s, fc))
            {

            }
            else{
                BRARITOR.Report.Task.Add(zrCode, sampleid, currentFlow, fc, trustid);
                ZrInterconnectionFactory.CreateInstace().WriteInterfaceByStep(fc, currentStep, currentFlow, zrCode, StepGoTypeEnum.上一阶段, sampleid, trustid, reportid, "手机APP", "", "");
                ZrLogFactory.SaveOperationLog(LogTypeEnum.主动接口, string.Format("退回样品:{0},{1}", sampleid, currentFlow), fc);
            }
        }
    }
}
