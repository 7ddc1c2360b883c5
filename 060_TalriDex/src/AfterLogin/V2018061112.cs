/*
 * Adds "项目收费台账" for FormConfig under "台账查询自定义设置" with MenuParamter "1,收费台账,". As V2018061112 it
 * becomes version 2018.6.11.12 and runs after 2018.6.11.11.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 添加菜单-项目收费台账
    /// </summary>
    class V2018061112 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加菜单-项目收费台账";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "项目收费台账",
                ParentName = "台账查询自定义设置",
                DllName = "FenmeFenUserConfig.dll",
                NameSpace = "FenmeFenUserConfig",
                FormName = "FormConfig",
                MenuButton = "清空,清空设置,保存",
                CallParams = "1,收费台账,"
            };
            Add(parm);
            return null;
        }
    }
}
