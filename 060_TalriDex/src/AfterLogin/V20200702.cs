/*
 * Registers 我的试验任务 under 任务管理. It shares FormTrustCommonInfo in ZrTrialTaskManage.dll with 任务分配,
 * and only NameSpace ProjectAllot tells the two apart.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20200702 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-我的试验任务";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "我的试验任务",
                ParentName = "任务管理",
                DllName = "ZrTrialTaskManage.dll",
                NameSpace = "ZrTrialTaskManage.ProjectAllot",
                FormName = "FormTrustCommonInfo",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);
            return null;
        }
    }
}
