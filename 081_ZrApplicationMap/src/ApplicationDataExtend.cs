namespace ZrApplicationMap.Extend
{
    /// <summary>
    /// Extensions beside ApplicationData. The settings assembly ZrSystemSet names this namespace, but of its
    /// members uses none, so the class holds none: it only lets those files' using stand.
    /// </summary>
    public static class ApplicationDataExtend
    {
    }
}
