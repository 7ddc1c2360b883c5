/*
 * Registers 报告绩效汇总统计 under 工时绩效 from NorleVia.dll. MenuButton is left at its MenuParams default,
 * and Up returns null.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20200723 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-报告绩效汇总统计";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "报告绩效汇总统计",
                ParentName = "工时绩效",
                DllName = "NorleVia.dll",
                NameSpace = "NorleVia.ReportPerformance",
                FormName = "FormReportPerformance",
                CallParams = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
