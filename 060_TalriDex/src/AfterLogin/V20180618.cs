/*
 * Soft-deletes the "收费设置" menu that opens SelviLia FormCheckItemCharge. CallParams "" adds no
 * MenuParamter filter, and rows of that name pointing elsewhere stay for V2018061802 to rename.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// 删除菜单-检测参数收费模块
    /// </summary>
    class V20180618 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "删除菜单-收费设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "收费设置",
                DllName = "SelviLia.dll",
                NameSpace = "SelviLia",
                FormName = "FormCheckItemCharge",
                CallParams = ""
            };
            Delete(parm);
            return null;
        }
    }
}
