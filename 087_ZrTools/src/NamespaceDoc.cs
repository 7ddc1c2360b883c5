// 升级脚本（TalriDex）引用了 ZrTools 命名空间，但没有调用其中的成员；
// 这里放一个说明类，使这些 using 能够编译。
namespace ZrTools
{
    /// <summary>
    /// 工具类
    /// </summary>
    static class NamespaceDoc
    {
    }
}
