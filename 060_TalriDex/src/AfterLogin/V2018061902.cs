/*
 * Re-adds the SelviLia FormCheckItemCharge menu as "检测参数收费设置" under the new "收费设置" folder.
 * CallParams "" leaves MenuParamter out of the existence check.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// </summary>
    class V2018061902 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-检测参数收费设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "检测参数收费设置",
                NewName = "检测参数收费设置",
                ParentName = "收费设置",
                DllName = "SelviLia.dll",
                NameSpace = "SelviLia",
                FormName = "FormCheckItemCharge",
                CallParams = ""
            };
            Add(parm);
            return null;
        }
    }
}
