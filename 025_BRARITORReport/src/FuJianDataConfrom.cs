/*
 * Runs the Fujian supervision data merge for one report card and, when the merge reports no error,
 * queues the automatic upload of that report. A tick-based action id ties together the start and
 * end lines in the file log. The helper's BaseResult is turned into a message and, when its Result
 * is numeric, into the data id passed to the upload. Exceptions from any step are written to both
 * logs and not rethrown, so callers get no signal of failure.
 */
using System;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.Model.FJJG;
using ZrCommon.FJJGOperate;
using ZrLog4Net;
using ObbeVik.Infrastructure.Enums;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace BRARITOR.Report
{
    /// <summary>
    /// fujian数据整合
    /// </summary>
    public static class FuJianDataConfrom
    {
        /// <summary>
        /// 数据整合
        /// </summary>
        public static void Confrom(LogCreateReportFile flowing)
        {
            try
            {
                DataConformClassifyEnum classify = DataConformClassifyEnum.ALL;
                // Ticks of the current time only tag this run, so its start and end file-log lines
                // can be matched.
                long actionId = DateTime.Now.Ticks;
                File.WriteLine($"福建监管数据整合({classify.ToString()}):{flowing.ReportID}.(actionId:{actionId})");
                ZrLog.V2.Save(flowing.ReportID + " (" + classify.ToString() + ") start DataConform > Upload.", ZrLog.LogTypeEnum.监管整合);

                FJJGHelper myHelper = FJJGHelper.GetInstance(ApplicationData.CurrentUserCode, flowing.UserName);    //福建监管候处理客户。
                BaseResult br = myHelper.DataConform(flowing.ZRCode, flowing.ReportID, flowing.AgeDay, flowing.FC, classify);//执行福建监管报告生成
                string msg = null;
                // A null result from the helper counts as success, so the upload below still runs.
                if (br == null) br = BaseResultInstance.Ok();

                long  dataId = 0;
                #region 处理 message
                if (br.Error.IsNotBlank())
                {
                   msg = br.Error;
                }
                else
                {
                    if (br.Result.IsBlank())
                        msg = "ok.";
                    else
                    {
                        msg = "ok.(" + br.Result + ")";
                        // Example: Result "1024" gives msg "ok.(1024)" and dataId 1024; a
                        // non-numeric Result keeps dataId at 0 for the upload.
                        if (br.Result.IsNumber())
                            dataId = br.Result.CastTo<long>();
                    }
                }
                #endregion

                ZrLog.V2.Save(Extend.ReportIdAgeDayToText(flowing.ReportID, flowing.AgeDay) + $" DataConform done {msg}", ZrLog.LogTypeEnum.监管整合);
                if (BRARITOR.SystemExtendFunction.Extend.IsBlank(br.Error))
                {
                    myHelper.FJJGReportUploadAuto(new FJJG_UploadInfo() { ReportId = flowing.ReportID, AgeDay = Extend.AgeDayToInt(flowing.AgeDay), DataId = dataId }, JalleLorAutoUploadWhen.HasBeenInterface);
                }
                File.WriteLine($"福建监管数据整合:{Extend.ReportIdAgeDayToText(flowing.ReportID, flowing.AgeDay)}(actionId:{actionId}).Result:{msg}");
            }
            catch (Exception ex)
            {
                File.WriteException($"dataConfrom:{flowing.ReportID}", ex);
                ZrLog.V2.Save($"{flowing.ReportID} DataConform done ex: {ex.Message}.", ZrLog.LogTypeEnum.监管整合);
            }
        }
    }
}
