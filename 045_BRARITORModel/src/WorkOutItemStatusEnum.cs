/*
 * Work-out item statuses 0–4: not applied, pending, reviewed, returned, tallied.
 */
namespace BRARITOR.Model
{
    public enum WorkOutItemStatusEnum
    {
        未申请 = 0,
        申请中 = 1,
        已审核 = 2,
        退回 = 3,
        已统计 = 4
    }
}
