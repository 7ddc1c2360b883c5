/*
 * Registers 任务分配 under 任务管理 through the inherited Add. The form name FormTrustCommonInfo is shared
 * with 我的试验任务, so NameSpace GroupLeaderAllot is what sets this entry apart.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20191106 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-任务分配";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "任务分配",
                ParentName = "任务管理",
                DllName = "ZrTrialTaskManage.dll",
                NameSpace = "ZrTrialTaskManage.GroupLeaderAllot",
                FormName = "FormTrustCommonInfo",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
