/*
 * Adds the 附加收费设置(项目) entry under 收费设置 through Add, opening the same SelviLia FormAdditonSet as
 * V2018061904. Only the names and CallParams 项目 set the two entries apart.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V2018061905 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-附加收费设置(项目)"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "附加收费设置(项目)";
            m.NewName = "附加收费设置(项目)";
            m.ParentName = "收费设置";
            m.DllName = "SelviLia.dll";
            m.NameSpace = "SelviLia";
            m.FormName = "FormAdditonSet";
            m.CallParams = "项目";
            Add(m);
            return null;
        }

    }
}
