/*
 * Soft-deletes the "公共列" menu for FormConfigPublic with MenuParamter "试验台账,0". All four filters
 * apply because each field is non-empty; if nothing matches, the table is unchanged and nothing is
 * logged.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    ///删除菜单-台账查询自定义设置-公共列
    /// </summary>
    class V2018061102 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "删除菜单-台账查询自定义设置-公共列";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "公共列",
                DllName = "FenmeFenUserConfig.dll",
                NameSpace = "FenmeFenUserConfig",
                FormName = "FormConfigPublic",
                CallParams = "试验台账,0"
            };
            Delete(parm);
            return null;
        }
    }
}
