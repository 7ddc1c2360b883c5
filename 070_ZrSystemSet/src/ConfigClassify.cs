namespace ZrSystemSet
{
    /// <summary>
    /// 系统参数的操作类别 (T_SYS_SystemConfig.Classify holds the member's value, and the settings
    /// screens show the names by that value): ordinary users may not change a 0 setting, may
    /// change but not delete a 1 setting, and may change and delete a 2 setting.
    /// </summary>
    public enum ConfigClassify
    {
        SystemReadOnly = 0,
        NormalText = 1,
        UserDefined = 2
    }
}
