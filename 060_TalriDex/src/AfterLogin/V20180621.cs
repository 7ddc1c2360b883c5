using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds the report-receipt ledger under 查询统计. Unlike the 收费 entries, no NewName is set here.
    /// </summary>
    internal class V20180621 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-报告领取台账"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "报告领取台账";
            m.ParentName = "查询统计";
            m.DllName = "FenmeFen.dll";
            // The namespace is a sub-namespace of FenmeFen, so it cannot be derived from the DLL
            // name alone.
            m.NameSpace = "FenmeFen.ReportReceive";
            m.FormName = "FormReportReceive";
            m.CallParams = "0";
            Add(m);
            return null;
        }

    }
}
