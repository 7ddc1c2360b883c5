/*
 * Registers 样品相关文件基本配置 under 基础管理 through the inherited Add. CallParams lists four document kinds
 * separated by 、 rather than commas, and Add receives it as written.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20200630 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-样品相关文件基本配置";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "样品相关文件基本配置",
                ParentName = "基础管理",
                DllName = "ZrReportSet.dll",
                NameSpace = "ZrReportSet",
                FormName = "FormSampleFileConfig",
                CallParams = "委托书、记录表、试验流转单、样签",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
