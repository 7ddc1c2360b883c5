/*
 * Fills the MenuParams with namespace FenmeFen.MachineUseRecord and empty CallParams and
 * MenuButton. It hands them to the inherited BaseAddMenu Add and returns null, so the step reports
 * success without checking what Add did.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds the menu entry 设备使用记录 under 查询统计. It loads FormMachineUseRecord from FenmeFen.dll.
    /// </summary>
    class V20200602 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-设备使用记录";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "设备使用记录",
                ParentName = "查询统计",
                DllName = "FenmeFen.dll",
                NameSpace = "FenmeFen.MachineUseRecord",
                FormName = "FormMachineUseRecord",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
