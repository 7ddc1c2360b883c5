/*
 * Up builds a single MenuParams naming FormWebTrust in FenmeFen.WebTrust, leaves CallParams and
 * MenuButton empty, hands it to Add and returns null. The class holds no state, so running Up
 * again repeats the same call.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds online commission approval under 委托登记, served from a sub-namespace of FenmeFen.
    /// </summary>
    internal class V2019092302 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-在线委托审批"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "在线委托审批";
            m.ParentName = "委托登记";
            m.DllName = "FenmeFen.dll";
            m.NameSpace = "FenmeFen.WebTrust";
            m.FormName = "FormWebTrust";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }
}
