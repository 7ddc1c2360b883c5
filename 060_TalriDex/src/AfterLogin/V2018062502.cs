/*
 * Adds Office版本设置 under 系统设置 through Add, opening FormSetConfig from ZrConfigOfficeVersion.dll
 * with no call parameters. MenuButton lists two buttons, 保存 and 取消, separated by a comma.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V2018062502 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-Office版本设置"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "Office版本设置";
            m.NewName = "Office版本设置";
            m.ParentName = "系统设置";
            m.DllName = "ZrConfigOfficeVersion.dll";
            m.NameSpace = "ZrConfigOfficeVersion";
            m.FormName = "FormSetConfig";
            m.CallParams = "";
            m.MenuButton="保存,取消";
            Add(m);
            return null;
        }

    }
}
