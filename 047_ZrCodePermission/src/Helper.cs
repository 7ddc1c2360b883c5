using System;
using System.Collections.Generic;

namespace ZrCodePermission
{
    /// <summary>
    /// 检测项目权限（按质检环节配置的检测项目）
    /// </summary>
    public class Helper
    {
        private BllZrCodePermission bll = new BllZrCodePermission();

        /// <summary>
        /// 获取用户某环节可操作的检测项目
        /// </summary>
        /// <param name="userCode">用户编号</param>
        /// <param name="permissionName">权限名称（质检环节）</param>
        /// <param name="fc"></param>
        /// <returns>Item1 为 true 时用户不过滤检测项目；否则 Item2 为允许的检测项目 ZrCode（未配置为 null）</returns>
        public Tuple<bool, List<string>> GetUserPermission(string userCode, string permissionName, string fc)
        {
            if (!bll.IsFilterZrCode(userCode, fc))
                return new Tuple<bool, List<string>>(true, null);
            return new Tuple<bool, List<string>>(false, bll.GetPermissionList(userCode, permissionName, fc));
        }
    }
}
