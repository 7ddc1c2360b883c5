/*
 * Adds 收费对账 under 收费管理, opening FormBalance from ZrPayRecord.dll. Unlike the earlier 收费管理 entries,
 * it also sets MenuButton to a comma-separated list of two button names, 隐藏 and 导出.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V20180625 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-收费对账"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "收费对账";
            m.NewName = "收费对账";
            m.ParentName = "收费管理";
            m.DllName = "ZrPayRecord.dll";
            m.NameSpace = "ZrPayRecord";
            m.FormName = "FormBalance";
            m.CallParams = "";
            m.MenuButton="隐藏,导出";
            Add(m);
            return null;
        }

    }
}
