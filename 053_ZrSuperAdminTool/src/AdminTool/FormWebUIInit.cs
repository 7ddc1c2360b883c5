/*
 * Hosts a UcWebUIInit that fills the whole window; the form itself adds nothing but the title and
 * size.
 */
using System.Windows.Forms;
using ZrSuperAdminTool.Uc;

namespace ZrSuperAdminTool.AdminTool
{
    /// <summary>
    /// 在线委托界面初始化（菜单“检测设置/在线委托界面初始化”）：承载 Web UI 初始化工具。
    /// </summary>
    public class FormWebUIInit : Form
    {
        public FormWebUIInit()
        {
            Text = "在线委托界面初始化";
            Size = new System.Drawing.Size(1000, 640);
            var uc = new UcWebUIInit { Dock = DockStyle.Fill };
            Controls.Add(uc);
        }
    }
}
