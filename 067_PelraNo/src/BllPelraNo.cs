/*
 * Supplies menu colors and sets the four static review-stage flags on UserPermission from the
 * current user's menu list. Each SetUserPermission call overwrites all four flags, so the most
 * recent call decides what later readers of UserPermission see.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Windows.Forms;
using ZrSystemThemeManage;
using ZrSystemManage.Model;
using ZrApplicationMap;

namespace PelraNo
{
    class BllPelraNo
    {
        /// <summary>
        /// 根据用户设置获取菜单颜色配置
        /// </summary>
        /// <param name="fc">窗体</param>
        /// <returns>颜色配置</returns>
        public MenuColorStyle GetMenuColorStyle(string fc)
        {
            // A new Helper is built on every call and the result is not cached here.
            Helper helper = new Helper();
            MenuColorStyle menuColorStyle = helper.GetMenuColorStyle(ApplicationData.FC1);
            return menuColorStyle;
        }

        /// <summary>
        /// 设置权限
        /// </summary>
        /// <param name="list">菜单</param>
        public void SetUserPermission(IList<T_SYS_Menu> list)
        {
            // Routing both branches through one lambda makes every call assign all four flags, so
            // none keeps a value left from an earlier call.
            Action<bool, bool, bool, bool> returnDo = (isTrial, isProve, isAudit, isApprove) =>
            {
                UserPermission.IsTrial = isTrial;
                UserPermission.IsProve = isProve;
                UserPermission.IsAudit = isAudit;
                UserPermission.IsApprove = isApprove;
            };
            // Super admins get every flag without the list being read, so on this branch the list
            // is not touched at all.
            if (ApplicationData.IsSuperAdmin)
            {
                returnDo(true, true, true, true);
            }
            else
            {
                // Each flag is true only if at least one entry matches the form name, namespace
                // and, for FormAudit, the exact MenuParamter text; an empty list gives all false,
                // and a null list throws ArgumentNullException from Where.
                var t1 = list.Where(t => t.FrmName == "FormProcessData" && t.FrmNameSapce == "ZrProcess").FirstOrDefault();
                var t2 = list.Where(t => t.FrmName == "FormAudit" && t.FrmNameSapce == "ZrAudit" && t.MenuParamter == "校核").FirstOrDefault();
                var t3 = list.Where(t => t.FrmName == "FormAudit" && t.FrmNameSapce == "ZrAudit" && t.MenuParamter == "审核").FirstOrDefault();
                var t4 = list.Where(t => t.FrmName == "FormAudit" && t.FrmNameSapce == "ZrAudit" && t.MenuParamter == "批准").FirstOrDefault();
                returnDo(
                    t1 != null,
                    t2 != null,
                    t3 != null,
                    t4 != null);
            }
        }
    }
}
