/*
 * Holds one quick-button setting. It is a user's when keyed by UserCode, and a role's when keyed
 * by RoleGuid with IsByRole set.
 */
namespace ZrQuicklyTools
{
    /// <summary>
    /// 快捷工具栏按钮（用户或角色的设定）
    /// </summary>
    public class T_SYS_QuicklyButtons
    {
        public string UserCode { get; set; }
        public string MenuCode { get; set; }
        /// <summary>
        /// 按钮上绘制数字所用的提示名称（ITipsCount.GetTipsName）
        /// </summary>
        public string DrawNumber { get; set; }
        public byte[] UserImage { get; set; }
        /// <summary>
        /// 按钮的文字
        /// </summary>
        public string ShowTips { get; set; }
        /// <summary>
        /// FormConfig writes this as 1, 2, 3… in grid order.
        /// </summary>
        public int SortIndex { get; set; }
        public string FC { get; set; }
        public string RoleGuid { get; set; }
        public bool IsByRole { get; set; }
    }
}
