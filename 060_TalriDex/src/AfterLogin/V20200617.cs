/*
 * Fills the MenuParams with namespace FenmeFenUserConfig, empty CallParams and empty MenuButton.
 * It passes them to the inherited BaseAddMenu Add, and Up then returns null regardless of what Add
 * did.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds the menu entry 其他查询 under 台账查询自定义设置. It loads FormOtherQuery from
    /// FenmeFenUserConfig.dll.
    /// </summary>
    class V20200617 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-其他查询";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "其他查询",
                ParentName = "台账查询自定义设置",
                DllName = "FenmeFenUserConfig.dll",
                NameSpace = "FenmeFenUserConfig",
                FormName = "FormOtherQuery",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
