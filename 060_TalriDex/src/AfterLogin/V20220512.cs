/*
 * Three steps each register one menu entry through the inherited BaseAddMenu Add. They add a
 * project form in ZrProjectManage.dll under 基础管理, a sample-property form under 系统设置, and an upload
 * form in FenmeFen.dll under 查询统计. Each fills a MenuParams, calls Add once and returns null.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20220512 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-互联互通工程（海迈）";

        string IUpAfterLogin.Up()
        {
            // MenuButton carries a single caption, 添加.
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "互联互通工程（海迈）",
                ParentName = "基础管理",
                DllName = "ZrProjectManage.dll",
                NameSpace = "ZrProjectManage",
                FormName = "FormProjectTalmeTor",
                CallParams = "",
                MenuButton = "添加",
            };
            Add(MenuConfigData);

            return null;
        }
    }

    class V2022051202 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-一体化平台对接界面";

        string IUpAfterLogin.Up()
        {
            // NameSpace is SamplePropertyConfig without a ZrCheckClassSetting prefix, although
            // DllName is ZrCheckClassSetting.dll. Add receives it exactly so. MenuButton lists two
            // captions.
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "一体化平台对接界面",
                ParentName = "系统设置",
                DllName = "ZrCheckClassSetting.dll",
                NameSpace = "SamplePropertyConfig",
                FormName = "FormSamplePropertyConfig",
                CallParams = "",
                MenuButton = "重置,保存",
            };
            Add(MenuConfigData);

            return null;
        }
    }

    /// <summary>
    /// Adds the menu entry 海迈上传 under 查询统计. It loads FormTalmeTor_Upload from the
    /// FenmeFen.IfcDataUpload.TalmeTor namespace.
    /// </summary>
    class V2022051203 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-海迈上传";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "海迈上传",
                ParentName = "查询统计",
                DllName = "FenmeFen.dll",
                NameSpace = "FenmeFen.IfcDataUpload.TalmeTor",
                FormName = "FormTalmeTor_Upload",
                CallParams = "",
                MenuButton = "",
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
