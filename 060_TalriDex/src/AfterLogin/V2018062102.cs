/*
 * Builds the 工时绩效 menu group. V2018062102 adds the bare 工时绩效 entry. The next three add
 * NorleVia.dll forms whose ParentName is 工时绩效, and V2018062106 adds an upload status form under
 * 查询统计. Every Up fills one MenuParams, passes it to Add and returns null.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds 工时绩效 with empty DllName, NameSpace and FormName, so it names no form to open. The three
    /// NorleVia entries below give this name as their ParentName.
    /// </summary>
    internal class V2018062102 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-工时绩效"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "工时绩效";
            // No ParentName is assigned here, so this entry keeps whatever value MenuParams starts
            // with. It is the only class in this file that leaves ParentName unset.
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }
    /// <summary>
    /// Adds 工时设置 under 工时绩效, opening FormWorkingHoursSet from the NorleVia namespace with empty
    /// call parameters.
    /// </summary>
    internal class V2018062103 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-工时设置"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "工时设置";
            m.ParentName = "工时绩效";
            m.DllName = "NorleVia.dll";
            m.NameSpace = "NorleVia";
            m.FormName = "FormWorkingHoursSet";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds the tested-sample summary under 工时绩效, from the same NorleVia.dll.
    /// </summary>
    internal class V2018062104 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-检测样品汇总"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "检测样品汇总";
            m.ParentName = "工时绩效";
            m.DllName = "NorleVia.dll";
            m.NameSpace = "NorleVia";
            m.FormName = "FormSampleList";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds the 工时统计 form under 工时绩效 from NorleVia.dll.
    /// </summary>
    internal class V2018062105 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-工时绩效"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "工时统计";
            m.ParentName = "工时绩效";
            m.DllName = "NorleVia.dll";
            m.NameSpace = "NorleVia";
            m.FormName = "FormWorkingStatis";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 上传情况（福建） under 查询统计 rather than 工时绩效, taking its form from FenmeFen.dll instead of
    /// NorleVia.dll.
    /// </summary>
    internal class V2018062106 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-上传情况（福建）"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "上传情况（福建）";
            m.ParentName = "查询统计";
            m.DllName = "FenmeFen.dll";
            // Like the report-receipt ledger, this form sits in a sub-namespace of FenmeFen.
            m.NameSpace = "FenmeFen.FuJianUpload";
            m.FormName = "FormFuJianUpload";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }
}
