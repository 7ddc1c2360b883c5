using System;

namespace ZrSystemManage.Model
{
    /// <summary>
    /// 实体类T_SYS_RoleInfo 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_SYS_RoleInfo
    {
        public T_SYS_RoleInfo()
        { }
        #region Model
        /// <summary>
        /// 角色Guid
        /// </summary>
        public string RoleGuid { get; set; }
        public string RoleCode { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string RoleMeo { get; set; }
        public bool IsDel { get; set; }
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string FC { get; set; }
        #endregion Model
    }
}
