/*
 * Registers 报告附件书签设置 under 报告模板 with CallParams Currency. MenuButton holds eleven comma-separated
 * captions, some with inner spaces, all passed to Add as written.
 */
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V20200717 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-报告附件书签设置";

        string IUpAfterLogin.Up()
        {
            MenuParams MenuConfigData = new MenuParams
            {
                Name = "报告附件书签设置",
                ParentName = "报告模板",
                DllName = "ZrReportSet.dll",
                NameSpace = "ZrReportSet",
                FormName = "FormReportData",
                CallParams = "Currency",
                MenuButton = "复制增加,验证书签,保  存,启用/禁用,删  除,切换视窗,导出EXCEL,预览书签,预览模板,加载配置文件,从其它模板复制"
            };
            Add(MenuConfigData);

            return null;
        }
    }
}
