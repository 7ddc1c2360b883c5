using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds the menu entry 管理安全级别 under 查询统计. It loads FormMSL from FenmeFen.dll in the FenmeFen.MSL
    /// namespace.
    /// </summary>
    class V20191126 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-管理安全级别";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "管理安全级别",
                ParentName = "查询统计",
                DllName = "FenmeFen.dll",
                NameSpace = "FenmeFen.MSL",
                FormName = "FormMSL",
                CallParams = "",
                MenuButton = "",
            };
            // Returns null because this step has no error text of its own. Any failure depends
            // entirely on Add.
            Add(MenuConfigData);

            return null;
        }
    }
}
