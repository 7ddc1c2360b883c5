/*
 * Opens a new tool window as an MDI child of the given form; each call creates another instance.
 */
using System.Windows.Forms;

namespace ZrSuperAdminTool
{
    public class Helper
    {
        /// <summary>
        /// 显示超级管理员工具窗体
        /// </summary>
        /// <param name="parnt"></param>
        public void Show(System.Windows.Forms.Form parnt)
        {
            FormMain f = new FormMain();
            f.MdiParent = parnt;
            f.Show();
        }
    }
}
