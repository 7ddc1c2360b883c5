/*
 * Removes the 样品出库 and 样品状态查询 entries from 委托登记 through Delete. Both name the same FormStroage
 * with the same MenuButton list. Besides the names, CallParams is the field that tells them apart:
 * 0 for 出库 and 1 for 状态查询. V2018062606 and V2018062607 add both entries again under 样品管理.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.ZrDataBase;

namespace TalriDex.AfterLogin
{
    internal class V2018062602 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "删除菜单-样品出库"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品出库";
            m.ParentName = "委托登记";
            m.DllName = "ZrSampleManage.dll";
            m.NameSpace = "ZrSampleManage";
            m.FormName = "FormStroage";
            m.CallParams = "0";
            m.MenuButton = "隐藏,查询,出库,批量扫描出库,修改,退库";
            Delete(m);
            return null;
        }
    }

    internal class V2018062603 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "删除菜单-样品状态查询"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品状态查询";
            m.ParentName = "委托登记";
            m.DllName = "ZrSampleManage.dll";
            m.NameSpace = "ZrSampleManage";
            m.FormName = "FormStroage";
            m.CallParams = "1";
            m.MenuButton = "隐藏,查询,出库,批量扫描出库,修改,退库";
            Delete(m);
            return null;
        }
    }
}
