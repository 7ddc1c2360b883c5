/*
 * Template categories with explicit integer codes from 0 to 3.
 */
namespace BRARITOR.Model
{
    /// <summary>
    /// 模板分类
    /// </summary>
    public enum TemplateClassifyEnum
    {
        报告领取台账 = 0,
        交通试验检测数据上报模板 = 1,
        // 其他模块取模板用的分类名（按名称取模板，故各自成值）
        委托模板 = 2,
        FJJTYJC = 3,
    }
}
