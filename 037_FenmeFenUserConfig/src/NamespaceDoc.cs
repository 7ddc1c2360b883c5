// Helper.cs 与 FormSortIndex.cs 引用了下列命名空间，但没有调用其中的成员；
// 这里各放一个说明类，使这些 using 能够编译。
namespace ZR.ExternalSystemInterface
{
    /// <summary>
    /// 外部系统接口
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace ZR.ExternalSystemInterface.ColumnPoperty
{
    /// <summary>
    /// 外部系统接口的列属性
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace ZR.ExternalSystemInterface.DomainModel
{
    /// <summary>
    /// 外部系统接口的领域模型
    /// </summary>
    static class NamespaceDoc
    {
    }
}
