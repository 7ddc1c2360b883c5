namespace ZrCodePermission
{
    /// <summary>
    /// 按部门或角色找到的用户
    /// </summary>
    public class CasualUserInfo
    {
        public int UserID { get; set; }

        public string UserCode { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// 角色
        /// </summary>
        public string RoleGuid { get; set; }
    }
}
