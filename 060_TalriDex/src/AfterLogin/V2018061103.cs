/*
 * Soft-deletes the "项目列" menu for FenmeFenUserConfig FormConfig whose MenuParamter is exactly
 * "1,试验台帐,". Rows for the same form with other MenuParamter values stay.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    ///删除菜单-台账查询自定义设置-项目列
    /// </summary>
    class V2018061103 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "删除菜单-台账查询自定义设置-项目列";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "项目列",
                DllName = "FenmeFenUserConfig.dll",
                NameSpace = "FenmeFenUserConfig",
                FormName = "FormConfig",
                CallParams = "1,试验台帐,"
            };
            Delete(parm);
            return null;
        }
    }
}
