/*
 * Registers a menu entry through the inherited Add. The entry is called 删除的样品台帐, while the step's
 * Name says 已删除样品台帐. Add receives the MenuParams Name.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20191120 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-已删除样品台帐";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "删除的样品台帐",
                ParentName = "查询统计",
                DllName = "FenmeFen.dll",
                NameSpace = "FenmeFen.SampleDeleted",
                FormName = "FormSampleDeleted",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
