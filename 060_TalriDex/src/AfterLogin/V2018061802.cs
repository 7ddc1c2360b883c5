/*
 * Renames every active "收费设置" row in the FC to "收费管理". As version 2018.6.18.2 it runs after the
 * deletion step, which has already hidden the form menu.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// 修改菜单-收费设置
    /// </summary>
    class V2018061802 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "修改菜单-收费管理";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "收费设置",
                NewName = "收费管理"
            };
            Update_MenuName(parm);
            return null;
        }
    }
}
