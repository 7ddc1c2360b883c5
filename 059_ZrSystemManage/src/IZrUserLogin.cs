using ZrSystemManage.Model;
using System.Collections.Generic;

namespace ZrSystemManage
{
    public interface IZrUserLogin
    {
        /// <summary>
        /// 登陆用户
        /// </summary>
        /// <param name="UserCode"></param>
        /// <param name="PassWord"></param>
        /// <returns></returns>
        System.Tuple<bool,string,string,bool> LoginUser(string UserCode,string PassWord);
        /// <summary>
        /// 获取用户菜单
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        IList<T_SYS_Menu> GetUserMenu(string UserCode,string fc);
    }

    /// <summary>
    /// 委托总系统原有权限角色
    /// </summary>
    public enum WTUserRoleNameEnum
    {
        委托用户,
        见证人员,
    }
}
