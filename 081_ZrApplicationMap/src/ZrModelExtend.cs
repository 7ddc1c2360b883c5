namespace ZrApplicationMap.ZrModelExtend
{
    /// <summary>
    /// Model extensions beside ApplicationData. ZrTrialTaskManage's Helper names this
    /// namespace but uses none of its members, so the class holds none: it only lets that using stand.
    /// </summary>
    public static class ZrModelExtend
    {
    }
}
