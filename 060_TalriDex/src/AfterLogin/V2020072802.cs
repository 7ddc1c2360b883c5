/*
 * Adds 样品编号修改 under 委托登记 through Add. It opens the same ZrSuperAdminTool.AdminTool
 * FormChangeZRCode as V20200728 but passes CallParams 1 instead of 0.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
   internal class V2020072802 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品编号修改"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品编号修改";

            m.ParentName = "委托登记";
            m.DllName = "ZrSuperAdminTool.dll";
            m.NameSpace = "ZrSuperAdminTool.AdminTool";
            m.FormName = "FormChangeZRCode";
            m.CallParams = "1";
            m.MenuButton = "";
            Add(m);
            return null;
        }

    }
}
