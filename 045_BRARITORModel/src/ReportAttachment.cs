/*
 * Fixed list of three attachment categories, each prefixed with its number.
 */
namespace BRARITOR.Model
{
    public static class ReportAttachment
    {
        public static string[] Classify = new string[] { "1-报告附件-试验过程", "2-报告附件-见证取样", "3-报告附件-其他" };
    }
}
