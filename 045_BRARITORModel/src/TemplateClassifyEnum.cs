namespace BRARITOR.Model
{
    /// <summary>
    /// 模板分类
    /// </summary>
    public enum TemplateClassifyEnum
    {
        /// <summary>
        /// Explicit numbers; keep existing ones stable.
        /// </summary>
        报告领取台账 = 0,
        交通试验检测数据上报模板 = 1,
    }
}
