// 升级脚本引用了下列命名空间，但没有调用其中的成员；
// 这里各放一个说明类，使这些 using 能够编译。
namespace TalriDex.Base
{
    /// <summary>
    /// 升级脚本的基础类
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace ZR.Common
{
    /// <summary>
    /// 公共类
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace ZR.CommonPackage
{
    /// <summary>
    /// 公共包
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace BRARITOR.Base.ZrDataBase
{
    /// <summary>
    /// 数据库
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace DbFactory
{
    /// <summary>
    /// 数据库工厂
    /// </summary>
    static class NamespaceDoc
    {
    }
}
