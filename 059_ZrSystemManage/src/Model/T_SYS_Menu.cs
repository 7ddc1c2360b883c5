using System;

namespace ZrSystemManage.Model
{
    /// <summary>
    /// 实体类T_SYS_Menu 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class T_SYS_Menu
    {
        public T_SYS_Menu()
        { }
        #region Model
        public int MenuID { get; set; }
        /// <summary>
        /// 菜单编码
        /// </summary>
        public string MenuCode { get; set; }
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string MenuName { get; set; }
        /// <summary>
        /// 菜单图标
        /// </summary>
        public byte[] MenuImage { get; set; }
        /// <summary>
        /// 窗体类名
        /// </summary>
        public string FrmName { get; set; }
        /// <summary>
        /// 窗体所在命名空间
        /// </summary>
        public string FrmNameSapce { get; set; }
        /// <summary>
        /// 窗体构造参数，逗号分隔
        /// </summary>
        public string MenuParamter { get; set; }
        /// <summary>
        /// DLL文件名，如ZrSystemManage.dll
        /// </summary>
        public string DllName { get; set; }
        /// <summary>
        /// 上级菜单编码，顶级为空
        /// </summary>
        public string ParentMenuCode { get; set; }
        public int OrderId { get; set; }
        /// <summary>
        /// 1有效
        /// </summary>
        public int Status { get; set; }
        public bool IsDel { get; set; }
        /// <summary>
        /// 菜单按钮，逗号分隔
        /// </summary>
        public string MenuButton { get; set; }
        public DateTime? CreateTime { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string FC { get; set; }
        #endregion Model
    }
}
