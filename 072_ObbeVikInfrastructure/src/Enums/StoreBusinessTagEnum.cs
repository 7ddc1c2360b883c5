/*
 * Numbers four business tags for stored items, with NON as the zero default.
 */
namespace ObbeVik.Infrastructure.Enums
{
    public enum StoreBusinessTagEnum
    {
        NON = 0,
        RP_TrustReportData = 1,
        CK_ReportSource = 2,
        RP_UploadReportAttachment = 3,
        CK_Reason = 4,
    }
}
