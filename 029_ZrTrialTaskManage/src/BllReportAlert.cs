/*
 * Builds the paging settings for the report alert list: 50 rows per page, ordered by sample ID,
 * with a where clause assembled from whichever filters are non-empty. A user code adds an inner
 * join to live, unfinished task rows so that only samples assigned to that user appear.
 */
using ZrDbComponent;

namespace ZrTrialTaskManage
{
    /// <summary>
    /// 报告预警列表（T_CK_ReportAlertList）
    /// </summary>
    class BllReportAlert
    {
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null stays null.
        /// </summary>
        private static string Esc(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 报告预警分页信息；userCode 不为空时只取分配给该人员的样品
        /// </summary>
        public PageInfo GetPage(string zrCode, string sampleID, string reportID, string userCode, string fc)
        {
            var page = new PageInfo();
            page.OnePageCount = 50;
            page.OrderByFields = " ORDER BY SampleID";
            page.JoinSelectOrderByFields = " ORDER BY a.SampleID";
            page.SelectFields = "a.ZRCode,a.SampleID,a.ReportID";
            page.SelectFieldsForHeadText = "ZRCode,SampleID 样品编号,ReportID 报告编号";
            // The task join is added only when userCode is given, because only then does the where
            // clause reference task.ToUserCode. The two must change together.
            page.TableName = " T_CK_ReportAlertList a" + (string.IsNullOrEmpty(userCode) ? "" :
                " INNER JOIN T_CK_TaskList task ON a.ZRCode=task.ZRCode AND a.SampleID=task.SampleID AND a.FC=task.FC AND task.IsDel=0 AND task.IsEnd=0");
            // ZRCode is an exact match, while SampleID and ReportID are substring matches via LIKE
            // with % on both sides.
            page.Where = $" WHERE a.FC='{Esc(fc)}' AND a.IsDel=0{
                (string.IsNullOrEmpty(zrCode) ? "" : $" AND a.ZRCode='{Esc(zrCode)}'")}{
                (string.IsNullOrEmpty(sampleID) ? "" : $" AND a.SampleID LIKE '%{Esc(sampleID)}%'")}{
                (string.IsNullOrEmpty(reportID) ? "" : $" AND a.ReportID LIKE '%{Esc(reportID)}%'")}{
                (string.IsNullOrEmpty(userCode) ? "" : $" AND task.ToUserCode='{Esc(userCode)}'")}";
            return page;
        }
    }
}
