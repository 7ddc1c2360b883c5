using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds the menu entry 报告领取申请列表 under 查询统计. It loads FormApplyList from the
    /// FenmeFen.ReportReceive namespace of FenmeFen.dll.
    /// </summary>
    class V20200327 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-报告领取申请列表";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "报告领取申请列表",
                ParentName = "查询统计",
                DllName = "FenmeFen.dll",
                NameSpace = "FenmeFen.ReportReceive",
                FormName = "FormApplyList",
                CallParams = "",
                MenuButton = ""
            };
            // Returns null as success. Any failure inside Add is not caught here and reaches the
            // caller.
            Add(MenuConfigData);

            return null;
        }
    }
}
