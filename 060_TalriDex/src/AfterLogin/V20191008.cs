/*
 * Adds 委托用户管理 under 系统管理, opening FormWT_UserInfoList from ZrSystemManage.dll. CallParams and
 * MenuButton are both empty strings, and Up passes the single MenuParams to Add and returns null.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V20191008 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-委托用户管理"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "委托用户管理";
            m.ParentName = "系统管理";
            m.DllName = "ZrSystemManage.dll";
            m.NameSpace = "ZrSystemManage";
            m.FormName = "FormWT_UserInfoList";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }
}
