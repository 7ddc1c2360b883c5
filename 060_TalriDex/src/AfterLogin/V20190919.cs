/*
 * Adds 数据库对象说明 under 系统维护. DllName is ZR.DataBaseRemark.dll while NameSpace is DataBaseRemark, so
 * the two fields are set independently and neither can be read off the other.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V20190919 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-数据库对象说明"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "数据库对象说明";
            m.ParentName = "系统维护";
            m.DllName = "ZR.DataBaseRemark.dll";
            m.NameSpace = "DataBaseRemark";
            m.FormName = "FormDbObjectRemark";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }
}
