/*
 * Rebuilds a report ID for samples tested at several age days by adding an age-day suffix to the
 * original report ID. GetNewID checks the age days and the action, then builds the suffix from a
 * configured format. It passes the suffix as an age-day mark to BllReportID.ProcessReportIDMarks,
 * which merges it with stored marks and returns the ID and INSERTs. getSQL adds the UPDATE, log
 * and save statements, and all SQL is returned for the caller to run. A null result means no
 * rebuild.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrLog;
using ZrLog4Net;

namespace BRARITOR.ReportID.Rebuild.Item
{
    /// <summary>
    /// 结果文档配置的高级方式，多龄期报告编号加后缀
    /// </summary>
    class DuoLingQiBaoGaoBianHaoJiaHouZhui : Normal
    {
        internal override NewReportIDOutput GetNewID(NewReportIDInput model, bratalinEnum.ReportIDRebuildActionEnum action)
        {
            File.WriteLine(GetType().FullName + ":" + action.ToString() + ":" + JsonConvert.SerializeObject(model));
            // With fewer than two age days there is nothing to tell apart.
            if (model.AllAgeDay == null || model.AllAgeDay.Length < 2)
            {
                File.WriteLine("DuoLingQiBaoGaoBianHaoJiaHouZhui.GetNewID model.AllAgeDay == null || model.AllAgeDay.Length < 2");
                return null;
            }
            File.WriteLine("DuoLingQiBaoGaoBianHaoJiaHouZhui.GetNewID");
            string reportID = null;
            string[] reportIDSqls = null;
            string suffix = null;
            // For the last age day, when the NoProcessLastAgeDay setting is on, no suffix is built
            // and the action check is skipped. The resulting ID is the original plus any stored
            // marks that do not use age days.
            if (BRARITOR.Sample.Extend.Extend.AgeDayIsLast(model.AllAgeDay, model.NowAgeDay) && ZrApplicationMap.ApplicationData.ReportIDSpecialModeSetting_NoProcessLastAgeDay)
            {
                File.WriteLine("DuoLingQiBaoGaoBianHaoJiaHouZhui.GetNewID 最后一个龄期不处理");
                if (String.IsNullOrWhiteSpace(model.OriginalReportID)) model.OriginalReportID = BRARITOR.Sample.Extend.Extend.SampleID2OriginalReportID(model.SampleID, model.ZRCode, model.FC);

                model.NowReportID = model.OriginalReportID;
            }
            else
            {
                string format = BRARITOR.Sample.Extend.Extend.MoreAgeDayReportIDSuffix(model.ZRCode, model.FC);
                if (string.IsNullOrEmpty(format))
                {
                    File.WriteLine("DuoLingQiBaoGaoBianHaoJiaHouZhui.GetNewID 配置为空");
                    return null;
                }
                // ChongGeng审批不成功 and ZuoFeiBaoGao always qualify. The other three actions qualify
                // only when the configured WhenReportIDCreate matches them, and any other
                // combination returns null.
                bool isFinalCreateReportIDAfterAuth = (action == bratalinEnum.ReportIDRebuildActionEnum.ChongGeng审批不成功 || action == bratalinEnum.ReportIDRebuildActionEnum.ZuoFeiBaoGao);
                bratalinEnum.WhenReportIDCreate when = BRARITOR.Sample.Extend.Extend.WhenReportIDCreate(model.ZRCode, model.FC);
                bool isCreateReportIDForAuth = (action == bratalinEnum.ReportIDRebuildActionEnum.WeiTuoDanChongGeng && when == bratalinEnum.WhenReportIDCreate.AfterAuth) ||
                    (action == bratalinEnum.ReportIDRebuildActionEnum.KaoShiChongGeng && when == bratalinEnum.WhenReportIDCreate.KaoShiKaiShi) ||
                    (action == bratalinEnum.ReportIDRebuildActionEnum.BaoGaoChongGeng && when == bratalinEnum.WhenReportIDCreate.RuKu);
                if (!(isFinalCreateReportIDAfterAuth || isCreateReportIDForAuth))
                {
                    File.WriteLine("DuoLingQiBaoGaoBianHaoJiaHouZhui.GetNewID Action=" + action.ToString() + ",不符合重构条件。");
                    return null;
                }


                // A blank original is derived from SampleID, ZRCode and FC. If it is still empty,
                // nothing is rebuilt.
                if (String.IsNullOrWhiteSpace(model.OriginalReportID)) model.OriginalReportID = BRARITOR.Sample.Extend.Extend.SampleID2OriginalReportID(model.SampleID, model.ZRCode, model.FC);
                if (string.IsNullOrEmpty(model.OriginalReportID))
                {
                    File.WriteLine("DuoLingQiBaoGaoBianHaoJiaHouZhui.GetNewID 没有原始编号");
                    return null;
                }

                // "@AgeDay@" wins over "@index@". Example: format "-@index@", AllAgeDay
                // ["7d","28d"], NowAgeDay "28d" gives IndexOf 1 and so "-2". An age day not in the
                // list gives "-0". A format with neither placeholder leaves the suffix null.
                if (format.Contains("@AgeDay@"))
                {
                    suffix = format.Replace("@AgeDay@", model.NowAgeDay);
                }
                else if (format.Contains("@index@"))
                {
                    int index = Array.IndexOf(model.AllAgeDay, model.NowAgeDay);
                    suffix = format.Replace("@index@", (index + 1).ToString());
                }
            }
            File.WriteLine("DuoLingQiBaoGaoBianHaoJiaHouZhui.GetNewID 生成后缀标识：" + suffix);
            Tuple<string, string[]> reportIDMarksResult;

            if (!String.IsNullOrEmpty(suffix))
            {
                // Tagging the mark with AgeDay and IsUsingAgeDay makes ProcessReportIDMarks
                // replace the stored suffix for this age day instead of adding another one.
                var mark = new ReportIDMarks { Index = 1, IsSuffix = true, AgeDay = model.NowAgeDay, Tag = ReportIDMarksTag.AgeDay, Data = suffix, IsUsingAgeDay = true };
                reportIDMarksResult = new BllReportID().ProcessReportIDMarks(model, mark);
            }
            else
            {
                // With no new mark, only the stored marks that apply are reapplied.
                reportIDMarksResult = new BllReportID().ProcessReportIDMarks(model, null);
            }
            reportID = reportIDMarksResult.Item1;
            reportIDSqls = reportIDMarksResult.Item2;

            NewReportIDOutput result = new NewReportIDOutput();
            // Result is true whenever this point is reached. The mark INSERTs may be null and are
            // then left out.
            result.Result = true;
            result.NewPeportID = reportID;
            var sqlList = getSQL(result.NewPeportID, model);
            if (reportIDSqls.HasItem()) sqlList.AddRange(reportIDSqls);
            result.ListSql = sqlList;
            return result;
        }

        List<string> getSQL(string reportID, NewReportIDInput model)
        {
            List<string> l = new List<string>();
            //原始编号不更新，清零1800会用到（样品在清零包含范围内，但被分发在清零批次编号后面的话有问题）//被不更新原始编号的影响，更新OriginalReportID
            l.Add($@"UPDATE T_CK_CheckCommonInfo SET ReportID='{reportID?.Replace("'", "''")}' WHERE IsDel=0 AND ZRCode='{model.ZRCode?.Replace("'", "''")}' AND TrustID='{model.TrustID?.Replace("'", "''")}' AND FC='{model.FC?.Replace("'", "''")}'");
            l.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.报告编号, $"重构了报告编号，中润编码：{model.ZRCode}，委托编号：{model.TrustID}，龄期：{model.NowAgeDay}，原始编号：{model.OriginalReportID}，新编号：{reportID} {GetType().FullName}", model.FC));
            l.Add(BRARITOR.Sample.Extend.Extend.GetSaveReportIDSql(reportID, model.TrustID, model.ZRCode, model.NowAgeDay, model.FC));
            return l;
        }

    }
}
