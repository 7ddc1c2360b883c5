using ZrReportCommon;
using ZrReport;

namespace BRARITOR.Report
{
    /// <summary>
    /// Thin wrappers that only reorder the arguments for BllReport; the callee takes zrCode after
    /// reportType and fc last.
    /// </summary>
    public static class Get
    {
        /// <summary>
        /// 按报告编号获取pdf文件位置
        /// </summary>
        /// <param name="ageDay">龄期</param>
        /// <param name="reportID">报告编号</param>
        /// <param name="reportType">报告类型</param>
        public static string ByReportIDPdf(string zrCode, string ageDay, string reportID, string reportType,string fc)
        {
            // Returns the stored report file location for the report id, age day and report type.
            return BllReport.GetReportFileByReportID(ageDay, reportID, reportType, zrCode, fc);
        }
        /// <summary>
        /// 按委托编号获取pdf文件位置
        /// </summary>
        /// <param name="ageDay">龄期</param>
        /// <param name="trustID">委托编号</param>
        /// <param name="reportType">报告类型</param>
        public static string ByTrustIDPdf(string zrCode, string ageDay, string trustID, string reportType,string fc)
        {
            // Same lookup keyed by trust id.
            return BllReport.GetReportFileByTrustID(ageDay, trustID, reportType, zrCode,fc);
        }
        /// <summary>
        /// 按样品编号获取pdf文件位置
        /// </summary>
        /// <param name="ageDay">龄期</param>
        /// <param name="sampleID">样品编号</param>
        /// <param name="reportType">报告类型</param>
        public static string BySampleIDPdf(string zrCode, string ageDay, string sampleID, string reportType,string fc)
        {
            // Same lookup keyed by sample id.
            return BllReport.GetReportFileBySampleID(ageDay, sampleID, reportType, zrCode, fc);
        }
    }
}
