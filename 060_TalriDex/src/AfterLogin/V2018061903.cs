/*
 * Adds "附加收费类型设置" for SelviLia FormAdditionalType under the "收费设置" folder created by V20180619. As
 * version 2018.6.19.3 it runs after that step (2018.6.19.1).
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 增加菜单-附加收费类型设置
    /// </summary>
    class V2018061903 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-附加收费类型设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "附加收费类型设置",
                NewName = "附加收费类型设置",
                ParentName = "收费设置",
                DllName = "SelviLia.dll",
                NameSpace = "SelviLia",
                FormName = "FormAdditionalType",
                CallParams = ""
            };
            Add(parm);

            return null;
        }
    }
}
