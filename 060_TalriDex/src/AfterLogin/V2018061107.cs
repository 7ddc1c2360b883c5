/*
 * Adds "公共委托台账" for FormConfigPublic under "台账查询自定义设置", with "委托台账" as MenuParamter. The name and
 * that value keep it a separate row from the other FormConfigPublic menus.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 添加菜单-公共委托台账
    /// </summary>
    class V2018061107 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加菜单-公共委托台账";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "公共委托台账",
                ParentName = "台账查询自定义设置",
                DllName = "FenmeFenUserConfig.dll",
                NameSpace = "FenmeFenUserConfig",
                FormName = "FormConfigPublic",
                MenuButton = "清空设置,查看和保存",
                CallParams = "委托台账"
            };
            Add(parm);
            return null;
        }
    }
}
