/*
 * Members take values 0, 1, 2 by declaration order.
 */
namespace ObraTo.SampleIn
{
    /// <summary>
    /// 样品管理的F11字段名称（名称即字段，与下拉框的ZrField相同）
    /// </summary>
    public enum SampleF11FieldName
    {
        样品管理仓库名称,
        样品管理入库类别,
        样品管理仓管员
    }
}
