namespace ZrSystemSet
{
    /// <summary>
    /// 系统参数的分类 offered when the 系统参数类别 setting is empty: the tags the ConfigKey
    /// settings carry, then 图片 (a setting whose value is a picture) and 其他.
    /// </summary>
    public enum ConfigTag
    {
        系统,
        业务,
        报告,
        收费,
        签章,
        看板,
        模版配置,
        图片,
        其他
    }
}
