/*
 * Declares the report contract: three methods build a report from a sample ID, a trust ID or a web
 * trust serial number and return a BaseResult. Five methods export a report model, chosen by its
 * GUID and branch center code, as PDF, XLS, XLS-based PDF, Word or bookmarked PDF, each returning
 * a string.
 */
using System.Collections.Generic;

using BRARITOR.Model;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrReport
{
    public interface IReport
    {
        BaseResult CreateReportBySampleID(string zrCode, string sampleID, string ageDay, string fc, string reportType);

        /// <summary>
        /// Parameter order differs from CreateReportBySampleID: this method adds reportId and
        /// trustID, and fc comes after reportType, so callers must follow each signature.
        /// </summary>
        BaseResult CreateReportByTrustID(string zrCode, string reportId, string ageDay, string sampleID, string trustID, string reportType, string fc);

        /// <summary>
        /// 生成检测报告
        /// </summary>
        /// <param name="zrCode">检测参数代码</param>
        /// <param name="reportType">报告状态[正常:Normal，加急:Urgent]</param>
        /// <param name="webTrustSerialID">WEB委托书号</param>
        /// <param name="fc">分中心代码</param>
        /// <returns></returns>
        BaseResult CreateReportByWebTrustSerialID(string zrCode, string reportType, string webTrustSerialID, string fc);

        string ExportReportModelPdf(string modelGuid, string fc);
        string ExportXlsReportModel(string modelGuid, string fc);

        string ExportXlsReportModelPdf(string modelGuid, string fc);
        string ExportReportModelWord(string modelGuid, string fc);
        string ExportReportModelPdfWithBookmark(string modelGuid, Dictionary<string, string> DicBookMark, string fc);

    }
}
