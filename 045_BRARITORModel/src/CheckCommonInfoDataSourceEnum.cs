/*
 * Lists how a sample's common check record entered the system, using fixed codes 0–3.
 */
namespace BRARITOR.Model
{
    public enum CheckCommonInfoDataSourceEnum
    {
        检测业务软件直接录入 = 0,
        中间件同步 = 1,
        财经模块导入 = 2,
        在线委托转检测业务软件审批 = 3,
    }
}
