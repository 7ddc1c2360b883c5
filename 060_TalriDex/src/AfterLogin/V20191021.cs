/*
 * Adds 在线委托界面初始化 under 检测设置 with FormWebUIInit from ZrSuperAdminTool.dll. NameSpace is the
 * ZrSuperAdminTool.AdminTool sub-namespace, the same one that V20200728 and V2020072802 use for
 * FormChangeZRCode.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V20191021 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-在线委托界面初始化"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "在线委托界面初始化";
            m.ParentName = "检测设置";
            m.DllName = "ZrSuperAdminTool.dll";
            m.NameSpace = "ZrSuperAdminTool.AdminTool";
            m.FormName = "FormWebUIInit";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }
}
