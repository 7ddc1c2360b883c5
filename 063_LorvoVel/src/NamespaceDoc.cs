// Extend.cs 引用了下列命名空间，但没有调用其中的成员；
// 这里放一个说明类，使这个 using 能够编译。
namespace ZR.Utils
{
    /// <summary>
    /// 工具类
    /// </summary>
    static class NamespaceDoc
    {
    }
}
