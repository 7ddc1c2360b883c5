namespace ZrControl
{
    /// <summary>
    /// 动态控件用的枚举
    /// </summary>
    public static class EnumList
    {
        /// <summary>
        /// ZrEnumType 的取值：0 非枚举，1 私有枚举，2 共有枚举（字典）
        /// </summary>
        public enum DynamicControlEnum
        {
            非枚举 = 0,
            私有枚举 = 1,
            字典 = 2
        }
    }

    /// <summary>
    /// 动态文本框 ZrShowMode 的取值
    /// </summary>
    public enum DynamicTextboxShowModeEnum
    {
        Default = 0,
        TwoLine = 1
    }
}
