/*
 * Three query-condition kinds with explicit values 0, 1 and 2.
 */
namespace BRARITOR.Model.Enums
{
    /// <summary>
    /// 查询条件的类型，按名称保存在查询条件配置中
    /// </summary>
    public enum WhereTypeEnum
    {
        文本 = 0,
        枚举 = 1,
        日期 = 2,
    }
}
