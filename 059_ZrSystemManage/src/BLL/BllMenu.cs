/*
 * Manages menu rows in T_SYS_Menu and the role-to-menu links in T_SYS_Role_Menu, scoping nearly
 * every query to one FC value and skipping soft-deleted rows. Reads build SQL strings with quotes
 * doubled by SqlEscape, run them through SQLObbeVik and map the tables to menu models with
 * DTOAutoMapper. Single-menu inserts and updates are delegated to the DAL object. Multi-statement
 * changes such as reordering, role-menu replacement and button renames are queued in a list and
 * run with one ExecuteSqlTran call. loadForm turns a menu's DLL, namespace and form name into a
 * live object by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using BRARITOR.Base.CommonFunctions;
using static BRARITOR.Runtime;
using ZrSystemManage.DAL;
using ZrSystemManage.Model;
using ZrApplicationMap;

namespace ZrSystemManage.BLL
{
    /// <summary>
    /// 系统菜单管理
    /// </summary>
    public class BllMenu
    {
        /// <summary>
        /// DAL used only by Add and Update; reads and soft deletes here build their own SQL.
        /// </summary>
        ZrSystemManage.DAL.T_SYS_Menu dal = new ZrSystemManage.DAL.T_SYS_Menu();

        /// <summary>
        /// 取得最大菜单编号，用于下次插入
        /// </summary>
        /// <returns></returns>
        public string GetMaxMenuCode(string fc)
        {
            // The next code is the current maximum plus one, counting only undeleted menus of this
            // FC; e.g. a maximum of 41 gives 42, padded to "000042".
            string sql = string.Format("select max(MenuCode)+1 from T_SYS_Menu WHERE IsDel=0 AND FC='{0}'", SqlEscape(fc));
            object result = SQLObbeVik.GetSingle(sql);
            // A null result starts numbering at "000001". Any other value is left-padded with
            // zeros to six characters.
            if (result == null) { return "000001"; }      //数据库中没有菜单
            else { return result.ToString().PadLeft(6, '0'); }    //最大编号值+1
        }

        /// <summary>/// 取得菜单集/// </summary>
        /// <param name="MenuID">菜单ID</param>
        /// <param name="fc">FC值</param>
        /// <param name="status">1表示有效 -1表示取所有菜单信息</param>
        public IList<ZrSystemManage.Model.T_SYS_Menu> GetMenus(int MenuID, string fc, int status)
        {
            string sql = null;
            // A status of -1 drops the Status filter so every undeleted menu of the FC is
            // returned; any other value must equal Status exactly. Both branches sort by OrderId
            // ascending.
            if (status == -1)
            {
                sql = string.Format("select * from T_SYS_Menu where FC='{0}' AND IsDel=0 ORDER BY ORDERID ASC", SqlEscape(fc));
            }
            else
            {
                sql = string.Format("select * from T_SYS_Menu where FC='{0}' AND Status={1} AND IsDel=0 ORDER BY ORDERID ASC", SqlEscape(fc), status);
            }
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            IList<ZrSystemManage.Model.T_SYS_Menu> menu = new DTOAutoMapper<ZrSystemManage.Model.T_SYS_Menu>().FillModel(dt);
            return menu;
        }

        /// <summary>
        /// 获取上级菜单为指定上级菜单代号的下级菜单
        /// </summary>
        /// <param name="ParentMenuCode">父菜单号</param>
        /// <returns></returns>
        public DataTable GetMenuByParentCode(string ParentMenuCode, string fc)
        {
            // Returns the raw table of undeleted children of one parent code within the FC, in
            // OrderId order.
            string sql = string.Format("select * from T_SYS_Menu where IsDel=0 and ParentMenuCode='{0}' AND FC='{1}'  ORDER BY ORDERID ASC", SqlEscape(ParentMenuCode), SqlEscape(fc));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            return dt;
        }

        /// <summary>
        ///保存菜单排序
        /// </summary>
        /// <param name="ListMenuID">排序列表</param>
        /// <returns>成功TRUE</returns>
        public bool SaveMenuOrder(List<int> ListMenuID, string fc)
        {
            List<string> listSql = new List<string>();
            // Each list position becomes the new OrderId, starting at one: the list [7, 3, 9] sets
            // menu 7 to 1, menu 3 to 2 and menu 9 to 3.
            for (int i = 0; i < ListMenuID.Count; i++)
            {
                string sql = string.Format("update T_SYS_Menu set OrderId={0} where IsDel=0 AND MenuID={1} AND FC='{2}'", i + 1, ListMenuID[i], SqlEscape(fc)); listSql.Add(sql);
            }
            int count = SQLObbeVik.ExecuteSqlTran(listSql);
            // Success requires the value returned by ExecuteSqlTran to equal the number of ids in
            // the list.
            if (count == ListMenuID.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 添加菜单栏信息
        /// </summary>
        /// <param name="Menu">菜单栏信息</param>
        public int Add(ZrSystemManage.Model.T_SYS_Menu Menu)
        {
            return dal.Add(Menu);
        }

        /// <summary>/// 删除菜单栏信息/// </summary>
        public bool Delete(int MenuID, string fc)
        {
            // Soft delete: the row stays but IsDel becomes 1, so every query in this class stops
            // returning it. True when at least one row changed.
            string sql = string.Format("update T_SYS_Menu set IsDel=1 where MenuID={0} AND FC='{1}'", MenuID, SqlEscape(fc));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 修改菜单项
        /// </summary>
        public bool Update(ZrSystemManage.Model.T_SYS_Menu Menu)
        {
            return dal.Update(Menu);
        }

        /// <summary> 
        /// 根据菜单编号获取菜单ID
        /// </summary>
        /// <param name="MenuCode"></param>
        /// <returns></returns>
        public int GetMenuIDByMenuCode(string MenuCode, string fc)
        {
            string sql = string.Format("select MenuID from T_SYS_Menu WHERE IsDel=0 AND MenuCode='{0}' AND FC='{1}'", SqlEscape(MenuCode), SqlEscape(fc));
            object result = SQLObbeVik.GetSingle(sql);
            // When no undeleted menu with this code exists in the FC, 1 is returned instead of an
            // error.
            if (result == null)
            {
                return 1;
            }
            else
            {
                return System.Convert.ToInt32(result);
            }
        }

        /// <summary>/// 根据角色ID获取菜单列表/// </summary>
        /// <param name="roleGuid">角色GUID</param>
        /// <param name="fc">FC值</param>
        public IList<ZrSystemManage.Model.T_SYS_Menu> GetMenuByRoleGuid(string roleGuid, string fc)
        {
            // Returns only active (Status=1), undeleted menus granted to the role, each carrying
            // the button string stored on its role link.
            string sql = string.Format(@"SELECT t1.MenuID,t1.MenuCode,t1.MenuName,t1.MenuImage, t1.ParentMenuCode,t2.MenuButton
                from T_SYS_Menu t1,T_SYS_Role_Menu t2 where t1.MenuID=t2.MenuID AND t1.Status=1
                and t1.IsDel=0  and t2.RoleGuid='{0}' AND t1.FC='{1}'", SqlEscape(roleGuid), SqlEscape(fc));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            IList<ZrSystemManage.Model.T_SYS_Menu> menu = new DTOAutoMapper<ZrSystemManage.Model.T_SYS_Menu>().FillModel(dt);
            return menu;
        }

        /// <summary>/// 保存角色菜单/// </summary>
        /// <param name="roleGuid">角色GUID</param>
        /// <param name="listRoleMenu">角色菜单</param>
        public bool SaveRoleMenu(string roleGuid, IList<T_SYS_Role_Menu> listRoleMenu)
        {
            List<string> listSql = new List<string>();

            //首先删除原先的所有菜单
            string sql = string.Format("delete from T_SYS_Role_Menu where RoleGuid='{0}' AND FC='{1}'", SqlEscape(roleGuid), SqlEscape(listRoleMenu.Count == 0 ? ApplicationData.FC1 : listRoleMenu[0].FC));
            listSql.Add(sql);

            // The delete is queued before the inserts in the same transaction, so the new links
            // replace the old ones rather than adding to them.
            for (int i = 0; i < listRoleMenu.Count; i++)
            {
                sql = string.Format("insert Into T_SYS_Role_Menu(RoleGuid,MenuID,MenuButton,FC) values('{0}',{1},'{2}','{3}')",
                SqlEscape(roleGuid), listRoleMenu[i].MenuID, SqlEscape(listRoleMenu[i].MenuButton), SqlEscape(listRoleMenu[i].FC));
                listSql.Add(sql);
            }

            // True when ExecuteSqlTran returns a positive value.
            return SQLObbeVik.ExecuteSqlTran(listSql) > 0;
        }

        /// <summary>/// 根据用户ID获取菜单列表/// </summary>
        /// <param name="UserCode">用户编码</param>
        /// <param name="fc">FC值</param>
        public IList<ZrSystemManage.Model.T_SYS_Menu> GetMenuByUser(string UserCode, string fc)
        {
            string sql = null;
            // A super administrator gets every active menu of the FC with MenuButton fixed to
            // '*.*'. Other users get only the menus granted through their role, with FC matched
            // across the menu, link and user rows.
            if (ApplicationData.IsSuperAdmin)//如果是超级管理员
            {
                sql = string.Format(@"SELECT t1.MenuID,t1.MenuCode, t1.MenuName,t1.MenuImage,t1.FrmName, t1.DllName,t1.FrmNameSapce,t1.MenuParamter,
                t1.ParentMenuCode,'*.*' as MenuButton from T_SYS_Menu t1 where t1.Status=1 and t1.IsDel=0 AND 
                FC='{0}' order by OrderId ", SqlEscape(fc));
            }
            else
            {
                sql = string.Format(@"SELECT t1.MenuID,t1.MenuCode, t1.MenuName,t1.MenuImage,t1.FrmName, t1.DllName,t1.FrmNameSapce,t1.MenuParamter,t1.ParentMenuCode,t1.FC,t2.MenuButton
                from T_SYS_Menu t1,T_SYS_Role_Menu t2,T_SYS_UserInfo t3 where t1.MenuID=t2.MenuID  and t3.RoleGuid=t2.RoleGuid
			    AND t1.Status=1 and t1.IsDel=0 and t3.IsDel=0 and t3.UserCode='{0}' AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC='{1}' order by OrderId ", SqlEscape(UserCode), SqlEscape(fc));
            }
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            IList<ZrSystemManage.Model.T_SYS_Menu> menu = new DTOAutoMapper<ZrSystemManage.Model.T_SYS_Menu>().FillModel(dt);
            // A warning box appears only when a super administrator gets no menus; the empty
            // result is still returned.
            if (ApplicationData.IsSuperAdmin && (menu == null || menu.Count == 0))
            {
                MsgShow.MsgWarm("没有任何菜单，请先登录其他机构进入超级管理员管理模块初始化该子分公司的菜单数据。", "系统消息");
            }
            return menu;
        }

        /// <summary>/// 加载窗体，此部分代码如果菜单信息中，DllName,FrmNameSapce,FrmName如果存在，则直接加载当前DLL文件，否则提示警告信息/// </summary>
        /// <param name="dllName">DLL路径信息，如Witness.dll</param>
        /// <param name="formNameSapce">窗体所在命名空间</param>
        /// <param name="formName">窗体类名</param>
        /// <returns>如果加载成功，则返回类名，如果不存在则返回NULL</returns>
        public object loadForm(string dllName, string formNameSapce, string formName, string menuParamter)
        {
            // If any of dllName, namespace or form name is empty, null is returned.
            if (!string.IsNullOrEmpty(dllName) && !string.IsNullOrEmpty(formNameSapce) && !string.IsNullOrEmpty(formName))
            {
                // The DLL path is resolved against ApplicationData.StartupPath, e.g. Witness.dll
                // beside the application.
                var path = Path.Combine(ApplicationData.StartupPath, dllName);
                // The full type name is the namespace plus the class, e.g. "A.B" and "FrmX" give
                // "A.B.FrmX".
                string sClass = formNameSapce + "." + formName;
                try
                {
                    var assembly = Assembly.LoadFrom(path);

                    var t = assembly.GetType(sClass);

                    if (t == null)
                    {
                        return null;
                    }
                    //如果有参数
                    List<object> paramList = new List<object>();
                    // Each comma-separated piece becomes one string constructor argument: "x,y"
                    // needs a constructor that takes two strings, and an empty parameter uses the
                    // parameterless constructor.
                    if (!string.IsNullOrEmpty(menuParamter))
                    {
                        var parameters = menuParamter.Split(',').ToList();
                        foreach (var parameter in parameters)
                        {
                            paramList.Add(parameter);
                        }
                    }
                    object o = System.Activator.CreateInstance(t, paramList.ToArray());

                    return o;
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
            return null;
        }
        /// <summary>
        /// 批量更新菜单按钮
        /// </summary>
        /// <param name="DicMenuButton"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool UpdateButtonName(Dictionary<string, string> DicMenuButton, string fc)
        {
            List<string> li = new List<string>();
            // Each key is a MenuCode and its value is that menu's new MenuButton text. All updates
            // run in one transaction, and a positive return means true.
            foreach (string key in DicMenuButton.Keys)
            {
                li.Add($"update T_SYS_Menu set MenuButton='{SqlEscape(DicMenuButton[key])}' where isdel=0 and MenuCode='{SqlEscape(key)}' and FC='{SqlEscape(fc)}' ");
            }
            return SQLObbeVik.ExecuteSqlTran(li) > 0;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted SQL literal; null passes
        /// through as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
