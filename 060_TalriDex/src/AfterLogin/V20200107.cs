/*
 * Registers 帐套号管理 under 基础管理. It loads FormAccountNumberList from ZrCommon.dll through the
 * inherited Add, and Up returns null whatever Add did.
 */
using ZrApplicationMap;

namespace TalriDex.AfterLogin
{
    class V20200107 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-帐套号管理";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "帐套号管理",
                ParentName = "基础管理",
                DllName = "ZrCommon.dll",
                NameSpace = "ZrCommon",
                FormName = "FormAccountNumberList",
                CallParams = "",
                MenuButton = ""
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
