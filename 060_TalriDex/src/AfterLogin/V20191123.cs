/*
 * Registers 检测检验统计直报数据 under 查询统计. It loads FormTestReportModule from FenmeFen.dll through the
 * inherited Add, and Up then returns null.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20191123 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-检测检验统计直报数据";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "检测检验统计直报数据",
                ParentName = "查询统计",
                DllName = "FenmeFen.dll",
                NameSpace = "FenmeFen.FormTestReportModule",
                FormName = "FormTestReportModule",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
