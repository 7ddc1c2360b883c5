/*
 * Adds 委托数据项目转移 under 委托登记, opening FormChangeZRCode with CallParams 0. V2020072802 opens the same
 * form with 1 under the name 样品编号修改, so besides the names, CallParams is the only field that
 * differs between the two entries.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V20200728 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-委托数据项目转移"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "委托数据项目转移";

            m.ParentName = "委托登记";
            m.DllName = "ZrSuperAdminTool.dll";
            m.NameSpace = "ZrSuperAdminTool.AdminTool";
            m.FormName = "FormChangeZRCode";
            m.CallParams = "0";
            m.MenuButton ="";
            Add(m);
            return null;
        }

    }
}
