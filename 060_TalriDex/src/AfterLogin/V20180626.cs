/*
 * Removes the 样品入库 entry under 委托登记 by filling MenuParams with its fields and calling Delete
 * instead of Add. V2018062605 adds an entry with the same assembly, form and buttons under 样品管理.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.ZrDataBase;

namespace TalriDex.AfterLogin
{
    internal class V20180626 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "删除菜单-样品入库"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品入库";
            m.ParentName = "委托登记";
            m.DllName = "ZrSampleManage.dll";
            m.NameSpace = "ZrSampleManage";
            m.FormName = "FormInStroage";
            m.CallParams = "";
            m.MenuButton = "隐藏,查询,入库,批量扫描入库";
            Delete(m);
            return null;
        }
    }
}
