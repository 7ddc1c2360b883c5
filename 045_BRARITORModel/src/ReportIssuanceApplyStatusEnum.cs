namespace BRARITOR.Model
{
    /// <summary>
    /// Values 1 to 3 follow an application for issuance; 0 means no application has been made.
    /// </summary>
    public enum ReportIssuanceApplyStatusEnum
    {
        未申请 = 0,
        申请中 = 1,
        已授权 = 2,
        已驳回 = 3,
        // 其他模块使用的同值名称
        无申请 = 未申请,
        Applying = 申请中,
        已申请 = 申请中,
        Agree = 已授权,
        已通过 = 已授权,
        Disagree = 已驳回,
    }
}
