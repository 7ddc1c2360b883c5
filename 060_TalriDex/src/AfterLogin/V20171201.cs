/*
 * Adds the "密码修改" (password change) menu for FormModifyPassword under "系统管理". Up returns null
 * whatever Add did, which the runner treats as success, and the stored version then advances.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// </summary>
    class V20171201 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加菜单:密码修改";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "密码修改",
                ParentName = "系统管理",
                DllName = "ZrSystemManage.dll",
                NameSpace = "ZrSystemManage",
                FormName = "FormModifyPassword",
                CallParams = null
            };
            Add(parm);
            
            return null;
        }
    }
}
