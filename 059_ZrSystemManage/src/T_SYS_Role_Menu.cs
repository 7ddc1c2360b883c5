using System;

namespace ZrSystemManage
{
    /// <summary>
    /// 实体类T_SYS_Role_Menu 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_SYS_Role_Menu
    {
        public T_SYS_Role_Menu()
        { }
        #region Model
        /// <summary>
        /// 角色Guid
        /// </summary>
        public string RoleGuid { get; set; }
        public int MenuID { get; set; }
        /// <summary>
        /// 角色可用的按钮，逗号分隔
        /// </summary>
        public string MenuButton { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string FC { get; set; }
        #endregion Model
    }
}
