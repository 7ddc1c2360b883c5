/*
 * Registers 自动采集设置 under 检测设置. It loads FormConfigList from the NewGatherConfig namespace of
 * ZrCheckClassAutoMachineSet.dll through the inherited Add, and Up returns null.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20200216 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-自动采集设置";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "自动采集设置",
                ParentName = "检测设置",
                DllName = "ZrCheckClassAutoMachineSet.dll",
                NameSpace = "ZrCheckClassAutoMachineSet.NewGatherConfig",
                FormName = "FormConfigList",
                CallParams = "",
                MenuButton = ""
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
