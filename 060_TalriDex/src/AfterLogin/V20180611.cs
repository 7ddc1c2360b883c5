/*
 * Renames active "台账查询条件设置" menus in the current FC to "台账查询自定义设置". The empty form fields add no
 * filters, so every row of that name is renamed, and later steps use the new name as their parent.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 修改菜单-台账查询自定义设置
    /// </summary>
    class V20180611 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "修改菜单-台账查询自定义设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "台账查询条件设置",
                NewName = "台账查询自定义设置",
                ParentName = "",
                DllName = "",
                NameSpace = "",
                FormName = "",
                CallParams = null
            };
            Update_MenuName(parm);

            return null;
        }
    }
}
