/*
 * Layout of exported check-item details: one merged line, or split into several lines.
 */
namespace BRARITOR.Model
{
    public enum ExportCheckItemsDetailsRole_AtChargeQueryEnum
    {
        单行合并=0,
        拆分多行=1,
        // 收费台账导出按名称比较的取值（按名称保存，故各自成值）
        OneLine = 2,
        MoreLines = 3,
    }
}
