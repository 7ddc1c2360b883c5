namespace PelraNo
{
    /// <summary>
    /// 当前用户的校审批权限（登录后由 BllPelraNo.SetUserPermission 按菜单设定）
    /// </summary>
    public static class UserPermission
    {
        /// <summary>
        /// 试验
        /// </summary>
        public static bool IsTrial;
        /// <summary>
        /// 校核
        /// </summary>
        public static bool IsProve;
        /// <summary>
        /// 审核
        /// </summary>
        public static bool IsAudit;
        /// <summary>
        /// 批准
        /// </summary>
        public static bool IsApprove;
    }
}
