using System;
using System.Linq;
using System.Windows.Forms;

namespace ZrUserFormBase
{
    /// <summary>
    /// 工具栏权限：the rights are the role's button texts for the menu (T_SYS_Role_Menu.MenuButton,
    /// e.g. "增加,修改,删除"); "*.*" (the super administrator) allows every button.
    /// </summary>
    public static class SystemRightsControl
    {
        /// <summary>
        /// Hides the toolbar buttons whose text is not in the rights. A menu without button rights
        /// (empty) leaves the toolbar as it is.
        /// </summary>
        public static void SetToolBarRights(Form form, string rights)
        {
            if (string.IsNullOrEmpty(rights) || rights == "*.*") return;
            var allowed = rights.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            foreach (ToolStrip ts in SystemIconControl.findToolStrips(form))
            {
                foreach (ToolStripItem item in ts.Items)
                {
                    if (!(item is ToolStripButton || item is ToolStripDropDownItem) || string.IsNullOrEmpty(item.Text)) continue;
                    if (!allowed.Contains(item.Text.Trim())) item.Visible = false;
                }
            }
        }
    }
}
