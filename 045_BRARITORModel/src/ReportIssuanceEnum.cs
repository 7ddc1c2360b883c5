/*
 * Whether report collection is forbidden (0), allowed (1) or suspended (2).
 */
namespace BRARITOR.Model
{
    /// <summary>
    /// 报告发放状态
    /// </summary>
    public enum ReportIssuanceEnum
    {
        禁止领取 = 0,
        允许领取 = 1,
        暂停领取 = 2,
    }
}
