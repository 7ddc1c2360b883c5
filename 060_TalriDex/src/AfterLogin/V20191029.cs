/*
 * Registers the menu entry 送检编号格式设置 under 检测项目编号设置 by filling a MenuParams and passing it to the
 * inherited Add. Up returns null without looking at what Add did.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20191029 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-送检编号格式设置";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "送检编号格式设置",
                ParentName = "检测项目编号设置",
                DllName = "ZrCheckClassSetting.dll",
                NameSpace = "ZrCheckClassSetting",
                FormName = "FormInspectNo",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
