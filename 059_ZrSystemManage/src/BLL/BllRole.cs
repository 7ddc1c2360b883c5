/*
 * Reads and changes role rows in T_SYS_RoleInfo for one FC. Adds and updates go through the DAL
 * object, and listing uses its GetList with a condition fragment. Deletes and the guid-name
 * lookups run their own SQL through SQLObbeVik. Deleting only sets IsDel, and every read filters
 * on IsDel=0, so deleted roles disappear from all lookups here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BRARITOR.Base;
using static BRARITOR.Runtime;
using ZrSystemManage.DAL;
using ZrSystemManage.Model;

namespace ZrSystemManage.BLL
{
    /// <summary>
    /// 角色信息管理
    /// </summary>
    public class BllRole
    {
        public BllRole()
        {
        }

        /// <summary>
        /// DAL used for listing, adding and updating roles.
        /// </summary>
        ZrSystemManage.DAL.T_SYS_RoleInfo dal = new ZrSystemManage.DAL.T_SYS_RoleInfo();

        /// <summary>
        /// 查询角色信息
        /// </summary>
        /// <param name="RoleName">角色名称</param>
        /// <param name="fc">FC值</param>
        /// <returns>角色信息</returns>
        public DataTable Query(string RoleName, string fc)
        {
            // The fragment has no WHERE keyword; it is passed as a condition to dal.GetList, and
            // the first table of the result is returned.
            var sb = new StringBuilder(" IsDel=0 AND FC='" + SqlEscape(fc) + "'");
            if (!string.IsNullOrEmpty(RoleName))
            {
                // A non-empty role name matches anywhere inside RoleName.
                sb.Append(string.Format(" and RoleName like '%{0}%'", SqlEscape(RoleName)));
            }
            DataTable dt = dal.GetList(sb.ToString()).Tables[0];
            return dt;
        }


        /// <summary>
        /// 增加角色
        /// </summary>
        /// <param name="RoleInfo"></param>
        public bool Add(ZrSystemManage.Model.T_SYS_RoleInfo RoleInfo)
        {
            return this.dal.Add(RoleInfo) > 0;
        }

        /// <summary>
        /// 删除角色信息
        /// </summary>
        /// <param name="roleGuid"></param>
        /// <returns></returns>
        public bool Delete(string roleGuid, string fc)
        {
            // Soft-deletes an undeleted role in this FC; true when at least one row changed.
            string sql = string.Format("update T_SYS_RoleInfo set IsDel=1 where IsDel=0 AND RoleGuid='{0}' AND FC='{1}'", SqlEscape(roleGuid), SqlEscape(fc));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 修改角色信息
        /// </summary>
        /// <param name="RoleInfo"></param>
        public bool Update(ZrSystemManage.Model.T_SYS_RoleInfo RoleInfo)
        {
            return this.dal.Update(RoleInfo);
        }

        /// <summary>
        /// 取得角色guid和角色名称
        /// </summary>
        /// <returns></returns>
        public DataTable GetRoleGuidName(string fc)
        {
            string sql = "SELECT RoleGuid,RoleName FROM T_SYS_RoleInfo WHERE IsDel=0 AND FC='" + SqlEscape(fc) + "'";
            return SQLObbeVik.QueryTable(sql);
        }
        /// <summary>
        /// 获得角色Guid和角色中文Name的<Guid,RoleName>字典
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetRoleGuidNameDict(string fc)
        {
            var dt = GetRoleGuidName(fc);
            // Column 0 (RoleGuid) becomes the key and column 1 (RoleName) the value; a repeated
            // RoleGuid makes ToDictionary throw.
            return dt.Rows.Cast<DataRow>().ToDictionary(x => x[0].ToString(), x => x[1].ToString());
        }

        private static string SqlEscape(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
