/*
 * Adds the 附加收费设置(公共) entry under 收费设置 by filling one MenuParams and passing it to Add. It opens
 * FormAdditonSet with CallParams 公共, the one field besides the names that differs from
 * V2018061905.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
   internal class V2018061904 : BaseAddMenu,IUpAfterLogin,IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-附加收费设置(公共)"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "附加收费设置(公共)";
           m.NewName = "附加收费设置(公共)";
            m.ParentName = "收费设置";
            m.DllName = "SelviLia.dll";
            m.NameSpace = "SelviLia";
            m.FormName = "FormAdditonSet";
            m.CallParams = "公共";
            Add(m);
            return null;
        }

    }
}
