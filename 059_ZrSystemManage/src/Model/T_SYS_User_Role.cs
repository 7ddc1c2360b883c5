/*
 * Links a user to a role, holding the role by RoleGuid and the user by the nullable UserID. The
 * code and name properties of both sides sit alongside the keys as plain auto-properties, and the
 * whole object is Serializable.
 */
using System;

namespace ZrSystemManage.Model
{
    /// <summary>
    /// 实体类T_SYS_User_Role 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_SYS_User_Role
    {
        public T_SYS_User_Role()
        { }
        #region Model
        private int _rowid;
        /// <summary>
        /// Nullable, so a link may have no UserID. RowID reads 0 until it is assigned.
        /// </summary>
        private int? _userid;
        public int RowID
        {
            set { _rowid = value; }
            get { return _rowid; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int? UserID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 角色Guid
        /// </summary>
        public string RoleGuid { get; set; }
        /// <summary>
        /// These four auto-properties have no backing fields or initializers and stay null until
        /// assigned.
        /// </summary>
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string RoleCode { get; set; }
        public string RoleName { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string FC { get; set; }
        #endregion Model
    }
}
