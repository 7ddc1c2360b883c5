/*
 * Registers 加班外出事务 under 工时绩效 from NorleVia.dll through the inherited Add. MenuButton is not set,
 * so it keeps the MenuParams default.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20200720 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-加班外出事务";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "加班外出事务",
                ParentName = "工时绩效",
                DllName = "NorleVia.dll",
                NameSpace = "NorleVia.WorkOut",
                FormName = "FormWorkOutList",
                CallParams = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
