using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds the menu entry 短信发送列表 under 查询统计. It loads FormSendList from the FenmeFen.SMS namespace
    /// of FenmeFen.dll.
    /// </summary>
    class V20200430 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-短信发送列表";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "短信发送列表",
                ParentName = "查询统计",
                DllName = "FenmeFen.dll",
                NameSpace = "FenmeFen.SMS",
                FormName = "FormSendList",
                CallParams = "",
                MenuButton = ""
            };
            // Returns null as success. Errors inside Add are not caught here and reach the caller.
            Add(MenuConfigData);

            return null;
        }
    }
}
