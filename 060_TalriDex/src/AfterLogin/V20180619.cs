/*
 * Adds a new "收费设置" entry under "收费管理" with no DllName. That makes it a folder the next two steps
 * can find as their parent.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// 增加菜单-收费设置
    /// </summary>
    class V20180619 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-收费设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "收费设置",
                ParentName = "收费管理"
            };
            Add(parm);
            return null;
        }
    }
}
