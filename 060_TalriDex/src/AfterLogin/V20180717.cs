/*
 * Adds four entries through Add: a form-less 修改报告 group under 报告打印, 申请列表 beneath that group, 试验流转单
 * under the 查看详情 entry from V2018062213, and 设备使用统计 under 查询统计. Each Up fills one MenuParams and
 * returns null.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds 修改报告 under 报告打印 with no assembly or form. V2018071702 names it as its ParentName.
    /// </summary>
    internal class V20180717 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-修改报告"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "修改报告";
            m.ParentName = "报告打印";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }

    internal class V2018071702 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-修改报告-申请列表"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "申请列表";
            m.ParentName = "修改报告";
            m.DllName = "FenmeFen.dll";
            // NameSpace points at FenmeFen.ReportModify rather than at FenmeFen itself.
            m.NameSpace = "FenmeFen.ReportModify";
            m.FormName = "FormApplyList";
            m.CallParams = "";
            // Five buttons, separated by commas: 刷新, 同意授权, 查看附件, 修改 and 删除.
            m.MenuButton = "刷新,同意授权,查看附件,修改,删除";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 试验流转单 beside the other 查看详情 children, again with every loading field empty.
    /// </summary>
    internal class V2018071703 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-试验流转单"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "试验流转单";
            m.ParentName = "查看详情";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }


    internal class V2018071704 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-设备使用统计"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "设备使用统计";
            m.ParentName = "查询统计";
            m.DllName = "FenmeFen.dll";
            m.NameSpace = "FenmeFen.Equipment";
            m.FormName = "FormHistory";
            m.CallParams = "";
            m.MenuButton = "导出";
            Add(m);
            return null;
        }
    }
}
