// 升级脚本（TalriDex）与 LorvoVel 引用了下列命名空间，但没有调用其中的成员；
// 这里各放一个说明类，使这些 using 能够编译。
namespace ZrDbHelper.Models
{
    /// <summary>
    /// 数据库帮助类的模型
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace ZrDbHelper.Interface
{
    /// <summary>
    /// 数据库帮助类的接口
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace ZrDbHelper.Extensions
{
    /// <summary>
    /// 数据库帮助类的扩展
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace ZrDbHelper.DBVisitor.SqlCore
{
    /// <summary>
    /// SQL 访问核心
    /// </summary>
    static class NamespaceDoc
    {
    }
}
