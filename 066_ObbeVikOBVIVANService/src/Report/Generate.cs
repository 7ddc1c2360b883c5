/*
 * A report handler that is always open: IsOpen only stores the flowing record, and Create
 * generates the sample report and, when needed, the trust report. Create first builds the sample's
 * report for PrevAgeDay if set, else the current age day. It then asks IsNeedCreateTrustReport
 * whether a trust-level report is due and builds it with ByTrustID. Each stage catches and logs
 * its own exceptions, so a sample report failure does not stop the trust check.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Newtonsoft.Json;
using BRARITOR.Report;
using ZrLog4Net;
using ObbeVik.OBVIVAN.Declare.Model;
using ObbeVik.OBVIVAN.Service.PrivateDeclare;

namespace ObbeVik.OBVIVAN.Service.Report
{
    class Generate : BaseService, ISampleReport
    {
        bool IBaseSFR.IsOpen(SampleFlowing model)
        {
            // base.IsOpen must run to set FlowingInfo, which Create reads; ReportProcess calls
            // IsOpen before Create.
            base.IsOpen(model);
            return true;
        }

        string IBaseSFR.Name => "生成报告";

        string IBaseSFR.BeforeSaveVerify()
        {
            return null;
        }

        Tuple<List<string>, List<List<SqlParameter>>> IBaseSFR.GetListSqlWithSqlParameter(SampleFlowing model)
        {
            // Report handlers add no SQL.
            return null;
        }


        void ISampleReport.Create()
        {
            var tag =
                $"ObbeVik.OBVIVAN.Service.Report.Generate.Create TrustID:{FlowingInfo.SampleKeyInfo.TrustID},SampleID:{FlowingInfo.SampleKeyInfo.SampleID}";
            File.WriteLine(tag + " Report.Create.BySampleID Begin");

            try
            {
                // PrevAgeDay takes precedence; only when it is null is NowAgeDay used.
                var day = FlowingInfo.PrevAgeDay ?? FlowingInfo.SampleFlowInfo.NowAgeDay;
                // The result is only written to the log as JSON.
                var r = Create.BySampleID(
                    FlowingInfo.SampleKeyInfo.ZRCode,
                    FlowingInfo.SampleKeyInfo.SampleID,
                    day,
                    FlowingInfo.FC
                );

                File.WriteLine(tag + " Report.Create.BySampleID End:" + JsonConvert.SerializeObject(r));
            }
            catch (Exception e)
            {
                File.WriteLine(tag + " Report.Create.BySampleID End Exception");
                File.WriteException(e);
            }

            // Stays false if the check throws, so no trust report is attempted.
            var isExistsTrustReport = false;
            try
            {
                isExistsTrustReport = Create.IsNeedCreateTrustReport(
                    FlowingInfo.SampleFlowInfo.Step,
                    FlowingInfo.SampleKeyInfo.TrustID,
                    FlowingInfo.SampleFlowInfo.NowAgeDay,
                    FlowingInfo.FC
                );
                if (isExistsTrustReport)
                {
                    Create.ByTrustID(
                        FlowingInfo.SampleKeyInfo.ZRCode,
                        FlowingInfo.SampleFlowInfo.NowAgeDay,
                        FlowingInfo.SampleKeyInfo.ReportID,
                        FlowingInfo.SampleKeyInfo.SampleID,
                        FlowingInfo.FC,
                        FlowingInfo.SampleKeyInfo.TrustID
                    );
                }
            }
            catch (Exception e)
            {
                File.WriteLine(tag + " IsNeedCreateTrustReport ByTrustID Exception");
                File.WriteException(e);
            }
        }
    }
}
