/*
 * Adds "查询对应表设置" under "台账查询自定义设置", the name that V20180611 gives. As version 2018.6.11.4 it runs
 * after that rename (2018.6.11.1), and the MenuButton text "保存,删除,取消" is stored as given.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 添加菜单-查询对应表设置
    /// </summary>
    class V2018061104 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加菜单-查询对应表设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "查询对应表设置",
                ParentName = "台账查询自定义设置",
                DllName = "FenmeFenUserConfig.dll",
                NameSpace = "FenmeFenUserConfig",
                FormName = "FormConfigTable",
                MenuButton = "保存,删除,取消",
                CallParams = null
            };
            Add(parm);
            return null;
        }
    }
}
