/*
 * Lists the three keys by which print data is selected: report, sample or trust ID.
 */
namespace FenmeFen
{
    using System.Windows.Forms;

    public enum PrintDataTypeEnum
    {
        ByReportID,
        BySampleID,
        ByTrustID
    }
}
