/*
 * Adds a "集团管理" menu for FormFilialeList under the "系统管理" folder and stores "1" as MenuParamter.
 * Because that value is non-empty, it also takes part in the existence check.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// </summary>
    class V20180416 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加菜单-企业签章设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "集团管理",
                ParentName = "系统管理",
                DllName = "ZrSystemManage.dll",
                NameSpace = "ZrSystemManage",
                FormName = "FormFilialeList",
                CallParams = "1"
            };
            Add(parm);

            return null;
        }
    }
}
