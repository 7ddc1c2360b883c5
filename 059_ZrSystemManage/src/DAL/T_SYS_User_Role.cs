namespace ZrSystemManage.DAL
{
    /// <summary>
    /// 数据访问类:用户角色（BllUser_Role 直接以 SQL 读写 T_SYS_User_Role）
    /// </summary>
    public class T_SYS_User_Role
    {
        public T_SYS_User_Role()
        { }
    }
}
