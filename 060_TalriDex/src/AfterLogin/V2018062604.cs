/*
 * Builds the 样品管理 group and its settings. V2018062604 adds 样品管理 at the top with an empty
 * ParentName. V2018062605 to V2018062607 put the sample in, out and status forms under it, using
 * the same fields that V20180626 and V2018062602 deleted from 委托登记 with only ParentName changed.
 * 样品处置 is added under 样品管理 with two ObraTo.dll children, and 样品管理设置 is added under 检测设置 with one
 * ObraToSet.dll child. Each Up fills one MenuParams, hands it to Add and returns null.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.ZrDataBase;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds 样品管理 as a top-level group. ParentName is an empty string, and no assembly, form or
    /// buttons are given.
    /// </summary>
    internal class V2018062604 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品管理"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品管理";
            m.ParentName = "";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            m.MenuButton="";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 样品入库 under 样品管理 with the button list 隐藏, 查询, 入库 and 批量扫描入库.
    /// </summary>
    internal class V2018062605 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品入库"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品入库";
            m.ParentName = "样品管理";
            m.DllName = "ZrSampleManage.dll";
            m.NameSpace = "ZrSampleManage";
            m.FormName = "FormInStroage";
            m.CallParams = "";
            m.MenuButton = "隐藏,查询,入库,批量扫描入库";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 样品出库 under 样品管理 with CallParams 0. V2018062607 opens the same FormStroage with 1 and
    /// the same button list.
    /// </summary>
    internal class V2018062606 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品出库"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品出库";
            m.ParentName = "样品管理";
            m.DllName = "ZrSampleManage.dll";
            m.NameSpace = "ZrSampleManage";
            m.FormName = "FormStroage";
            m.CallParams = "0";
            m.MenuButton = "隐藏,查询,出库,批量扫描出库,修改,退库";
            Add(m);
            return null;
        }
    }

    internal class V2018062607 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品状态查询"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品状态查询";
            m.ParentName = "样品管理";
            m.DllName = "ZrSampleManage.dll";
            m.NameSpace = "ZrSampleManage";
            m.FormName = "FormStroage";
            m.CallParams = "1";
            m.MenuButton = "隐藏,查询,出库,批量扫描出库,修改,退库";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 样品管理设置 under 检测设置 with no form. V2018062609 gives this entry as its ParentName.
    /// </summary>
    internal class V2018062608 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品管理设置"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品管理设置";
            m.ParentName = "检测设置";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }

    internal class V2018062609 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品处置提醒设置"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品处置提醒设置";
            m.ParentName = "样品管理设置";
            // This entry takes its form from ObraToSet.dll, not the ObraTo.dll used by the two
            // 样品处置 entries below.
            m.DllName = "ObraToSet.dll";
            m.NameSpace = "ObraToSet";
            m.FormName = "FormSampleDisposalSet";
            m.CallParams = "";
            m.MenuButton = "增加,修改,删除";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 样品处置 under 样品管理 as a form-less group. V2018062613 and V2018062614 give it as their
    /// ParentName.
    /// </summary>
    internal class V2018062612 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品处置"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品处置";
            m.ParentName = "样品管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }

    internal class V2018062613 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品留样处置台账"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品留样处置台账";
            m.ParentName = "样品处置";
            m.DllName = "ObraTo.dll";
            m.NameSpace = "ObraTo";
            m.FormName = "FormSampleDisposalList";
            m.CallParams = "";
            // MenuButton lists four comma-separated buttons: 隐藏, 查看, 导出 and 处置完毕.
            m.MenuButton = "隐藏,查看,导出,处置完毕";
            Add(m);
            return null;
        }
    }

    internal class V2018062614 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品处置提醒"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品处置提醒";
            m.ParentName = "样品处置";
            m.DllName = "ObraTo.dll";
            // This form is in the ObraTo.SmpDisposal.Remind sub-namespace. Its NameSpace therefore
            // differs from the ObraTo used by V2018062613, although the DllName is the same.
            m.NameSpace = "ObraTo.SmpDisposal.Remind";
            m.FormName = "FormSmpDisposalRemind";
            m.CallParams = "";
            // MenuButton is empty here, unlike the four buttons on the ledger entry above.
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }
}
