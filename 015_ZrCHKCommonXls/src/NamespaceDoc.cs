// AttachedSheetBase.cs、BllAttachedSheet.cs 与 UcProcessInfo.cs 引用了下列命名空间（及静态类
// BRARITOR.Model.Common），但没有调用其中的成员；这里各放一个说明类，使这些 using 能够编译。
namespace BRARITOR.Model
{
    /// <summary>
    /// 公共定义（using static 引用）
    /// </summary>
    static class Common
    {
    }
}

namespace BRARITOR.Model.BaseData
{
    /// <summary>
    /// 基础数据模型
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace BRARITOR.Model.CHK
{
    /// <summary>
    /// 检测类型模型
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace BRARITOR.Model.ReportTemplate
{
    /// <summary>
    /// 报告模板模型
    /// </summary>
    static class NamespaceDoc
    {
    }
}

namespace BRARITOR.Sample.BLL
{
    /// <summary>
    /// 样品业务逻辑
    /// </summary>
    static class NamespaceDoc
    {
    }
}
