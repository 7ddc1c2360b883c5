namespace ZrAuthentication
{
    /// <summary>
    /// 认证类别：成员名即 T_SYS_Auth.AuthClassify 中存的值，也是检测类别设置里可勾选的认证
    /// </summary>
    public enum AuthClassify
    {
        CAL,
        CMA,
        CNAS,
        Other
    }
}
