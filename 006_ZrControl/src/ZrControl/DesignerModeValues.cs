namespace ZrControl
{
    // 设计器里给 ZrEnumType / ZrShowMode / ZrDisplayModeOfEmpty（int 属性）赋值用的常量名称。
    // 取值与 EnumList.DynamicControlEnum、DynamicTextboxShowModeEnum 及
    // ZrDateTimePicker.ZrDisplayModeOfEmpty（0 为空时取当前时间，1 显示为空）一致。

    /// <summary> ZrEnumType 的取值 </summary>
    public static class ZrEnumTypeEnum
    {
        public const int 无 = 0;
        public const int 枚举 = 1;
        public const int 实验室指定 = 2;
    }

    /// <summary> 动态文本框 ZrEnumType 的取值 </summary>
    public static class ZrDynamicTextBoxEnumType
    {
        public const int 无 = 0;
    }

    /// <summary> 动态下拉框 ZrEnumType 的取值 </summary>
    public static class ZrDynamicComboBoxEnumType
    {
        public const int 无 = 0;
    }

    /// <summary> ZrShowMode 的取值 </summary>
    public static class ZrShowModeEnum
    {
        public const int 原文显示 = 0;
    }

    /// <summary> 动态文本框 ZrShowMode 的取值 </summary>
    public static class ZrDynamicTextBoxShowMode
    {
        public const int 默认 = 0;
    }

    /// <summary> ZrShowMode 的取值 </summary>
    public static class ShowModeType
    {
        public const int Normal = 0;
    }

    /// <summary> ZrDisplayModeOfEmpty 的取值 </summary>
    public static class ZrDisplayModeOfEmptyEnum
    {
        public const int 显示当前系统时间 = 0;
    }

    public partial class ZrDateTimePicker
    {
        /// <summary> ZrDisplayModeOfEmpty 的取值 </summary>
        public static class DisplayModeOfEmptyEnum
        {
            public const int NowDate = 0;
        }
    }

    public partial class ZrDynamicTextBox
    {
        /// <summary> ZrShowMode 的取值 </summary>
        public static class ShowModeEnum
        {
            public const int Default = 0;
        }
    }

    public partial class ZrDynamicComboBox
    {
        /// <summary> ZrEnumType 的取值：Record 私有枚举，Standard 共有枚举（字典） </summary>
        public static class EnumTypeEnum
        {
            public const int Record = 1;
            public const int Standard = 2;
        }
    }
}
