/*
 * Builds the work that follows a sample's approval. It applies only when the current step is an
 * approval step and there is no previous step. When it applies, it produces a batch of SQL
 * statements, each paired with its own parameter list. The batch may close an open report-change
 * request and may add statements from the report ID rebuild helper, which deletes the temporary
 * report. BeforeSaveVerify never blocks the save.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BRARITOR.Sample.Extend;
using ZrLog4Net;
using ObbeVik.OBVIVAN.Declare.Model;
using ObbeVik.OBVIVAN.Service.PrivateDeclare;

namespace ObbeVik.OBVIVAN.Service.AfterApprove.Item
{

    /// <summary>
    /// 样品批准过后的任务
    /// </summary>
    class Normal : BaseService, ISampleAfterApprove
    {
        #region IBaseSFR

        bool IBaseSFR.IsOpen(SampleFlowing model)
        {
            base.IsOpen(model);

            // Opens only when the current step passes StepIsApprove and PrevStep is null, empty or
            // whitespace.
            return
                (
                    model.SampleFlowInfo.Step.StepIsApprove()
                    && string.IsNullOrWhiteSpace(model.PrevStep)
                )
                ;
        }

        string IBaseSFR.Name { get { return "样品批准过后的任务"; } }

        string IBaseSFR.BeforeSaveVerify()
        {
            // A null result means there is no verification error to report.
            return null;
        }

        Tuple<List<string>, List<List<System.Data.SqlClient.SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(SampleFlowing sampleFlowing)
        {

            var listSql = new List<string>();
            var listUpdParameter = new List<System.Data.SqlClient.SqlParameter>();

            //标记状态：为“临时编制”的检测报告变更申请的状态更新为“已完成”
            var isUpd = FlowingInfo.SampleKeyInfo.TrustID.IsModifyReport(FlowingInfo.SampleKeyInfo.ZRCode, sampleFlowing.FC);
            // When true, the update becomes the batch's first statement, which the parameter
            // pairing below relies on.
            if (isUpd)
            {
                listSql.Add(string.Format("UPDATE T_RP_ReportModify_Apply SET Status={0} WHERE IsDel=0 AND Status=3 AND FC=@FC AND ZRCode=@ZRCode AND TrustID=@TrustID",
                    4));
                listUpdParameter.Add(new System.Data.SqlClient.SqlParameter("@FC", FlowingInfo.FC ?? string.Empty));
                listUpdParameter.Add(new System.Data.SqlClient.SqlParameter("@ZRCode", FlowingInfo.SampleKeyInfo.ZRCode ?? string.Empty));
                // The TrustID parameter takes the original ID from GetOriginalIDForTempReport, not
                // the current TrustID.
                listUpdParameter.Add(new System.Data.SqlClient.SqlParameter("@TrustID", FlowingInfo.SampleKeyInfo.TrustID.GetOriginalIDForTempReport() ?? string.Empty));
            }

            #region 报告号

            // Skipped when the next step is "报告"; otherwise the helper is asked for rebuilt report
            // ID SQL.
            if (sampleFlowing.NextStep != "报告")
            {

                var input = new BRARITOR.Model.NewReportIDInput()
                {
                    ZRCode = FlowingInfo.SampleKeyInfo.ZRCode,
                    TrustID = FlowingInfo.SampleKeyInfo.TrustID,
                    SampleID = FlowingInfo.SampleKeyInfo.SampleID,
                    NowReportID = FlowingInfo.SampleKeyInfo.ReportID,
                    AllAgeDay = FlowingInfo.SampleFlowInfo.AllAgeDay,
                    NowAgeDay = FlowingInfo.SampleFlowInfo.AllAgeDay.AllAgeDayNext(FlowingInfo.SampleFlowInfo.NowAgeDay),
                    FC = sampleFlowing.FC
                };
                File.WriteLine("GetListSql:" + JsonConvert.SerializeObject(input), GetType());
                var result = new BRARITOR.ReportID.Rebuild.Helper().GetNewID(input, BRARITOR.Base.SystemInfo.bratalinEnum.ReportIDRebuildActionEnum.DeleteTempReport);
                // Helper SQL is added only when it returns statements and an empty message;
                // otherwise the message is logged and the batch continues without those
                // statements.
                if (result != null && result.ListSql != null && result.ListSql.Count > 0)
                {
                    if (string.IsNullOrEmpty(result.Message))
                    {
                        if (result.ListSql != null && result.ListSql.Count > 0)
                        {
                            listSql.AddRange(result.ListSql);
                        }
                    }
                    else
                    {
                        File.WriteLine("ZR.ReportID.Rebuild.Helper().GetNewID error:" + result.Message, GetType());
                    }
                }

            }

            #endregion

            // Builds one parameter list per statement, in order: index 0 gets the update
            // parameters when isUpd is true, and every other statement gets an empty list. For
            // example, the update plus two helper statements gives [3 parameters, empty, empty].
            var listDbParameter = new List<List<System.Data.SqlClient.SqlParameter>>(listSql.Count);
            for (int i = 0; i < listSql.Count; i++)
            {
                listDbParameter.Add(isUpd && i == 0 ? listUpdParameter : new List<System.Data.SqlClient.SqlParameter>() { });
            }

            return new Tuple<List<string>, List<List<System.Data.SqlClient.SqlParameter>>>(listSql, listDbParameter);
        }
        #endregion

    }
}
