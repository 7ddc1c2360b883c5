/*
 * States of a report issuance request: not applied, pending, authorised or rejected.
 */
namespace BRARITOR.Model
{
    public enum ReportIssuanceApplyStatusEnum
    {
        未申请 = 0,
        申请中 = 1,
        已授权 = 2,
        已驳回 = 3,
    }
}
