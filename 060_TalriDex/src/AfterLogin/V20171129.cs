/*
 * Login-time step that adds the "企业签章设置" (company seal settings) menu for FormCompanySealSetting
 * under the "系统设置" folder. With CallParams null, the check ignores MenuParamter and the insert
 * stores ''.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// </summary>
    class V20171129 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加菜单：企业签章设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "企业签章设置",
                ParentName = "系统设置",
                DllName = "ZrQualificationSeal.dll",
                NameSpace = "ZrQualificationSeal",
                FormName = "FormCompanySealSetting",
                CallParams = null
            };
            Add(parm);

            return null;
        }
    }
}
