/*
 * Reads and changes role-to-user bindings by building SQL text and running it through SQLObbeVik.
 * Query results are mapped into T_SYS_User_Role lists by DTOAutoMapper. Every string value placed
 * in the SQL first goes through EscapeSql. SetRoleToUser replaces a role's whole user set by
 * sending one delete and the matching inserts together to ExecuteSqlTran.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using ZrSystemManage.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrSystemManage.BLL
{
    /// <summary>
    /// 角色模块
    /// </summary>
    public class BllUser_Role
    {
        private ZrSystemManage.DAL.T_SYS_User_Role dal = new ZrSystemManage.DAL.T_SYS_User_Role();

        /// <summary>
        /// 获取角色下相关用户信息
        /// </summary>
        /// <param name="roleGuid"></param>
        /// <returns></returns>
        public List<T_SYS_User_Role> QueryUserByRoleGuid(string roleGuid)
        {
            var s = new StringBuilder();
            // The query starts from the binding table and outer-joins users. A binding whose
            // UserID has no row in T_Sys_UserInfo still yields a row with null user columns. Only
            // B's columns are selected.
            s.AppendFormat(@"SELECT B.UserID, B.UserCode, B.UserName
            FROM T_SYS_User_Role A LEFT OUTER JOIN T_Sys_UserInfo B ON A.UserID=B.UserID LEFT OUTER JOIN T_Sys_RoleInfo C ON A.RoleGuid=C.RoleGuid
            where A.RoleGuid='{0}'", EscapeSql(roleGuid));
            System.Data.DataTable dt = SQLObbeVik.QueryTable(s.ToString());
            var list = new DTOAutoMapper<T_SYS_User_Role>().FillModel(dt);
            return list;
        }

        /// <summary>
		/// 获取角色下相关用户信息
		/// </summary>
		/// <param name="roleGuid"></param>
		/// <returns></returns>
        public List<T_SYS_User_Role> QueryUserOffByRoleGuid(string roleGuid)
        {
            // Returns users with no binding to this role. This includes users bound only to other
            // roles.
            string wheresql = string.Format(@"select UserID ,UserCode ,UserName from T_Sys_UserInfo where 
            UserID not in(select UserID from T_SYS_User_Role where RoleGuid='{0}')", EscapeSql(roleGuid));
            DataTable dt = SQLObbeVik.QueryTable(wheresql.ToString());
            var list = new DTOAutoMapper<T_SYS_User_Role>().FillModel(dt);
            return list;
        }

        /// <summary>
        /// 移除所有的用户绑定角色
        /// </summary>
        /// <param name="roleGuid"></param>
        /// <returns></returns>
        public bool DeleteRoleUser(string roleGuid)
        {
            string sql = $"DELETE FROM T_Sys_User_Role WHERE  RoleGuid='{EscapeSql(roleGuid)}'";
            // Returns true only when at least one row was deleted. A role that had no users gives
            // false.
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 单独设置角色下的用户
        /// </summary>
        /// <param name="roleGuid"></param>
        /// <returns></returns>
        public bool SetRoleToUser(string roleGuid, int[] UserIDs)
        {
            // The delete is added to the list first, so the old bindings for the role are removed
            // before the new inserts run.
            var Sqldelete = string.Format("DELETE FROM T_Sys_User_Role WHERE RoleGuid='{0}'", EscapeSql(roleGuid));
            List<string> SQLStringList = new List<string>();
            SQLStringList.Add(Sqldelete);
            // An empty array leaves only the delete, which clears the role. A null array throws
            // when the loop starts. For example, role "R1" with IDs {3,5} gives one delete and two
            // inserts.
            foreach (int UserID in UserIDs)
            {
                var SqlAdd = "insert into T_Sys_User_Role(RoleGuid,UserID) values('" + EscapeSql(roleGuid) + "' ,'" + UserID + "')";
                SQLStringList.Add(SqlAdd);
            }
            // Success means ExecuteSqlTran reported a positive count.
            return SQLObbeVik.ExecuteSqlTran(SQLStringList) > 0;
        }

        /// <summary>
        /// 获取用户角色编码
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public string GetUserRoleGuid(int UserID)
        {
            // UserID is an int and is formatted without quoting. The value GetSingle returns is
            // turned into a string by ObjectToString.
            return SQLObbeVik.GetSingle(string.Format("SELECT RoleGuid FROM T_SYS_User_Role WHERE UserID={0}", UserID)).ObjectToString();
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
