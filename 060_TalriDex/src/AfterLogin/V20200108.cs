/*
 * Registers 任务编号格式设置 with CallParams 'TaskID,共同流水'. The same form with 'InspectID,共同流水' is what
 * V2020010802 writes into the 送检编号格式设置 menu.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20200108 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-任务编号格式设置";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "任务编号格式设置",
                ParentName = "检测项目编号设置",
                DllName = "ZrCheckClassSetting.dll",
                NameSpace = "ZrCheckClassSetting",
                FormName = "FormZrTBMIDSetting",
                CallParams = "TaskID,共同流水",
                MenuButton = ""
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
