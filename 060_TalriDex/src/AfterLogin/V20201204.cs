using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds the unqualified ledger under 查询统计. The entry name uses 台帐 in both places.
    /// </summary>
    internal class V20201204 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-不合格台帐"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "不合格台帐";
            m.ParentName = "查询统计";
            m.DllName = "FenmeFen.dll";
            // The form sits in a sub-namespace of FenmeFen, as the other 查询统计 entries do.
            m.NameSpace = "FenmeFen.UnqualifiedTrust";
            m.FormName = "FormUnqualifiedTrust";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }
}
