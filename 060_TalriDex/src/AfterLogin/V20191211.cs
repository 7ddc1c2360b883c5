/*
 * Registers 对接单位管理 under 基础管理. It loads FormButtCompanyList from ZrProjectManage.dll through the
 * inherited Add, and Up returns null unconditionally.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20191211 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-对接单位管理";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "对接单位管理",
                ParentName = "基础管理",
                DllName = "ZrProjectManage.dll",
                NameSpace = "ZrProjectManage",
                FormName = "FormButtCompanyList",
                CallParams = "",
                MenuButton = ""
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
