/*
 * Registers 模板文件管理 under 基础管理. It loads FormFtpFile from ZrCommon.FtpFile in ZrCommon.dll through
 * the inherited Add, and Up returns null.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20200623 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-模板文件管理";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "模板文件管理",
                ParentName = "基础管理",
                DllName = "ZrCommon.dll",
                NameSpace = "ZrCommon.FtpFile",
                FormName = "FormFtpFile",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
