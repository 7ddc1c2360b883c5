/*
 * Rebuilds a report ID from a configured Format in which "reportid", "index" and "day" are
 * replaced. It handles only the ChongGeng审批不成功 and WeiTuoDanChongGeng actions. GetNewID loads the
 * config and sample data through Bll, uses same-trust numbering when the trust has more than one
 * sample, and otherwise uses age-day numbering. It returns Bll's save SQL together with the new
 * ID. The three fields pass state from GetNewID to the private helpers, and failures come back
 * with Message set rather than as null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.ReportID.Rebuild.Item.IxvaZa;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrSerialNumberSet;

namespace BRARITOR.ReportID.Rebuild.Item
{
    class PelviVik : Normal
    {
        Bll bllNewID;
        NewReportIDInput sampleInfo;
        NewReportIDConfig newReportIDConfig;

        internal override NewReportIDOutput GetNewID(NewReportIDInput model, bratalinEnum.ReportIDRebuildActionEnum action)
        {
            if (action != bratalinEnum.ReportIDRebuildActionEnum.ChongGeng审批不成功 && action != bratalinEnum.ReportIDRebuildActionEnum.WeiTuoDanChongGeng) return null;

            NewReportIDOutput result = new NewReportIDOutput();

            sampleInfo = model;
            bllNewID = new Bll();
            newReportIDConfig = bllNewID.GetNewReportIDConfig(sampleInfo.ZRCode, model.FC);

            if (!newReportIDConfig.Format.Contains("reportid"))
            {
                result.Message = "系统参数，报告编号设置错误";
                return result;
            }



            // Every missing key (ZRCode, TrustID, SampleID) produces the same generic message.
            string error = before_Rebuild();
            if (!string.IsNullOrEmpty(error))
            {
                result.Message = "系统参数，报告编号设置错误";
                return result;
            }
            // sampleInfo is the caller's model, so SameTrust_SampleID, NowAgeDay and AllAgeDay are
            // overwritten on it.
            getSampleInfo(model.FC);
            Tuple<bool, string> res;
            if (sampleInfo.SameTrust_SampleID.Length > 1)
            {
                if (!newReportIDConfig.IsAddReportIdByTrust)
                {
                    result.Message = "不允许同委托修改报告编号";
                    return result;
                }
                res = rebuild_sameTrust();
            }
            else
            {
                if (!newReportIDConfig.IsAddReportIdByDay)
                {
                    result.Message = "不允许龄期修改报告编号";
                    return result;
                }
                res = rebuild_differentDay();
            }
            // The age-day path returns (true, null) when age-day data is insufficient. It then
            // falls through with a null Message and no SQL.
            if (res.Item1 && !string.IsNullOrEmpty(res.Item2))
            {
                List<string> sqlList = bllNewID.SaveNewReportID(res.Item2, sampleInfo);
                result.ListSql = sqlList;
                result.NewPeportID = res.Item2;
                return result;
            }

            result.Message = res.Item2;
            return result;

        }


        private Tuple<bool, string> rebuild_sameTrust()
        {
            // NowReportID is the base here, and index is the 1-based position of SampleID.
            // Example: Format "@reportid@-@index@", NowReportID "R5", third sample gives "R5-3".
            string reportID = newReportIDConfig.Format.Replace("reportid", sampleInfo.NowReportID);
            if (newReportIDConfig.Format.Contains("index"))
            {
                int index = Array.IndexOf(sampleInfo.SameTrust_SampleID, sampleInfo.SampleID) + 1;
                reportID = reportID.Replace("index", index.ToString());
            }
            // Every "@" is stripped, so placeholders may be wrapped in "@".
            return new Tuple<bool, string>(true, reportID.Replace("@", ""));
        }

        private Tuple<bool, string> rebuild_differentDay()
        {
            if (sampleInfo.AllAgeDay == null || sampleInfo.AllAgeDay.Length < 2 || String.IsNullOrEmpty(sampleInfo.NowAgeDay))
            {
                return new Tuple<bool, string>(true, null);
            }

            // OriginalReportID is the base here, and "index" wins over "day". The day value loses
            // its "d", so NowAgeDay "28d" with "@reportid@-@day@" and original "R5" gives "R5-28".
            string reportID = newReportIDConfig.Format.Replace("reportid", sampleInfo.OriginalReportID);
            if (newReportIDConfig.Format.Contains("index"))
            {
                int index = Array.IndexOf(sampleInfo.AllAgeDay, sampleInfo.NowAgeDay) + 1;
                reportID = reportID.Replace("index", index.ToString());
            }
            else if (newReportIDConfig.Format.Contains("day"))
            {
                reportID = reportID.Replace("day", sampleInfo.NowAgeDay.Replace("d", ""));
            }

            return new Tuple<bool, string>(true, reportID.Replace("@", ""));
        }

        private void getSampleInfo(string fc)
        {
            sampleInfo.SameTrust_SampleID = bllNewID.GetSample_SameTrustInfo(sampleInfo.ZRCode, sampleInfo.TrustID, fc);
            var days = bllNewID.GetSample_DaysInfo(sampleInfo.ZRCode, sampleInfo.SampleID, fc);
            sampleInfo.NowAgeDay = days.Item1;
            sampleInfo.AllAgeDay = days.Item2;
        }

        private string before_Rebuild()
        {
            if (string.IsNullOrEmpty(sampleInfo.ZRCode))
            {
                return "没有中润编码";
            }
            if (string.IsNullOrEmpty(sampleInfo.TrustID))
            {
                return "没有委托编号";
            }
            if (string.IsNullOrEmpty(sampleInfo.SampleID))
            {
                return "没有样品编号";
            }
            return null;
        }


    }

}
