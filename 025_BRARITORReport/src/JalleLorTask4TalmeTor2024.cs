/*
 * Decides whether a report card's sample is bound to the TalmeTor project and, if so, runs the
 * TalmeTor data merge through FJJGHelper. getIsNeedConfrom walks three lookups: the sample's
 * project guid, that project's section id, and the test id of the check class for the card's
 * ZRCode. Both ids must be non-blank. The outcome becomes a BaseResultAction: Cancel when no merge
 * is needed, Error with the message on a helper error or exception, and Ok otherwise. The finally
 * block writes the end line on every path, including Cancel.
 */
using System;
using BRARITOR.Model;
using BRARITOR.Model.FJJG;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCommon.FJJGOperate;
using ZrLog4Net;

namespace BRARITOR.Report
{
    /// <summary>
    /// JalleLorTask海迈项目
    /// </summary>
    public static class JalleLorTask4TalmeTor2024
    {
        /// <summary>
        /// 数据整合
        /// </summary>
        public static BaseResultAction DataConfrom4TalmeTor(LogCreateReportFile flowing, long taskId)
        {
            try
            {
                var logHeader = $"{taskId} DataConfrom4TalmeTor {flowing.ReportID}";
                //判断是否需要整合
                var isNeedConfrom = getIsNeedConfrom(flowing, out var error);
                // The error text is appended only when a lookup failed; a blank section or test id
                // gives false with no error.
                File.WriteLine($"{logHeader} isNeedConfrom {isNeedConfrom}{(error.IsBlank() ? null : ".error:" + error)}");
                // A sample that needs no TalmeTor merge returns Cancel rather than Ok, so callers
                // can tell skipped from done.
                if (!isNeedConfrom)
                {
                    return BaseResultActionInstance.Cancel();
                }

                File.WriteLine(MarkEnum.test, "DataConfrom4TalmeTor " + taskId + " begin ReportID:" + flowing.ReportID);
                ZrLog.V2.Save($"{flowing.ReportID} start DataConfrom4TalmeTor", ZrLog.LogTypeEnum.海迈整合);
                //海迈整合
                FJJGHelper myHelper = FJJGHelper.GetInstance(ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName);    //福建监管候处理客户。
                // Unlike the Fujian merge, this call takes no classify value, and its Result is
                // only logged, not parsed into a data id.
                var br = myHelper.TalmeTorDataConform(flowing.ZRCode, flowing.ReportID, flowing.AgeDay, flowing.FC);//执行福建监管报告生成
                string msg = null;
                if (br == null) br = BaseResultInstance.Ok();

                BaseResultAction brA = null;
                #region 处理 message
                if (br.Error.IsNotBlank())
                {
                    msg = br.Error;
                    brA = BaseResultActionInstance.Error(br.Error);
                }
                else
                {
                    // The Result is wrapped even when blank, so a success with no Result logs
                    // "ok.()".
                    msg = "ok.(" + br.Result + ")";
                    brA = BaseResultActionInstance.Ok();
                }
                #endregion

                ZrLog.V2.Save($"{flowing.ReportID} DataConfrom4TalmeTor done {msg}", ZrLog.LogTypeEnum.海迈整合);
                return brA;
            }
            catch (Exception ex)
            {
                File.WriteException("DataConfrom4TalmeTor:" + flowing.ReportID, ex);
                ZrLog.V2.Save($"{flowing.ReportID} DataConfrom4TalmeTor done ex: {ex.Message}.", ZrLog.LogTypeEnum.海迈整合);
                return BaseResultActionInstance.Error(ex.Message);
            }
            finally
            {
                File.WriteLine(MarkEnum.TalmeTor, "DataConfrom4TalmeTor " + taskId + " end ReportID:" + flowing.ReportID);
            }
        }

        /// <param name="flowing">流转卡信息</param>
        private static bool getIsNeedConfrom(LogCreateReportFile flowing, out string error)
        {
            // Returns false with an error when the sample id or a row is missing, and false with
            // no error when the project or check class simply has no TalmeTor id set.
            if (flowing.SampleID.IsBlank())
            {
                error = "样品编号不能为空";
                return false;
            }
            error = null;
            var projectSql = $"SELECT TOP 1 ProjectGuid FROM T_CK_CheckCommonInfo WITH(NOLOCK) WHERE IsDel=0 AND FC='{sqlText(flowing.FC)}' AND SampleID='{sqlText(flowing.SampleID)}'";
            var dt1 = Runtime.SQLObbeVik.QueryTable(projectSql);
            if (dt1.NotHasRows())
            {
                error = "找不到工程信息";
                return false;
            }
            var projectGuid = dt1.Rows[0]["ProjectGuid"].ToString();
            // ISNULL turns a NULL section id into an empty string, which the blank check below
            // treats as not configured.
            var sql2 = $"SELECT TOP 1 ISNULL(HM_sectionId, '') AS HM_sectionId FROM T_SYS_Project WITH(NOLOCK) WHERE IsDel=0 AND FC='{sqlText(flowing.FC)}' AND ProjectGuid='{sqlText(projectGuid)}'";
            var dt2 = Runtime.SQLObbeVik.QueryTable(sql2);
            if (dt2.NotHasRows())
            {
                error = "找不到工程信息2";
                return false;
            }

            var hmSectionId = dt2.Rows[0]["HM_sectionId"].ToString();
            if (hmSectionId.IsBlank())
                return false;

            // The test id is looked up by FC and ZRCode only, independent of the project found
            // above.
            var sql3 = $"SELECT TOP 1 ISNULL(HaiMaidetectionTestId, '') AS HaiMaidetectionTestId FROM T_CK_CheckClass WITH(NOLOCK) WHERE IsDel=0 AND FC='{sqlText(flowing.FC)}' AND ZRCode='{sqlText(flowing.ZRCode)}'";
            var dt3 = Runtime.SQLObbeVik.QueryTable(sql3);
            if (dt3.NotHasRows())
            {
                error = "找不到项目信息";
                return false;
            }
            var haiMaidetectionTestId = dt3.Rows[0]["HaiMaidetectionTestId"].ToString();
            if (haiMaidetectionTestId.IsBlank())
                return false;
            File.WriteLine("HaiMaigetIsNeedConfrom ReportID:" + flowing.ReportID + " hmSectionId:" + hmSectionId + ",haiMaidetectionTestId:" + haiMaidetectionTestId);
            return true;
        }

        private static string sqlText(string value)
        {
            // Doubles each single quote so a value stays inside its quoted SQL literal; for
            // example, a'b becomes a''b. A null stays null and interpolates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
