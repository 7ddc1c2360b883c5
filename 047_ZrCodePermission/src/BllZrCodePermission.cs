/*
 * Reads and writes per-user permission lists scoped by fc. Each list is stored as one comma-joined
 * string, either in T_CK_ZrCodePermissionConfig or, keyed also by OtherInfoType, in
 * T_CK_ZrCodePermissionConfigByOtherInfor. Every statement is built by string interpolation, with
 * each value passed through Esc, and is run through SQLObbeVik. Single-key saves first probe with
 * an isAdd check and then choose INSERT or UPDATE, while batch saves soft-delete matching rows
 * (IsDel=1) and insert fresh ones in one ExecuteSqlTran call. The six-argument and batch
 * OtherInfor saves also append statements that copy the same list to each user whose Department or
 * RoleGuid matches, so both tables change in one transaction.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrCodePermission
{
    /// <summary>
    /// BLL 防涂改提交权限
    /// </summary>
    internal class BllZrCodePermission
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Esc(string value)
        {
            // Doubles every single quote so a value can sit inside a '...' literal, e.g. O'Neil
            // becomes O''Neil; null passes through as null, which an interpolated string then
            // renders as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 提交权限配置 是否过滤人员
        /// </summary>
        /// <param name="code"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool IsFilterZrCode(string code, string fc)
        {
            // Reads the IsFilterZrCode flag of the live (IsDel=0) user row matching code and fc;
            // turning the scalar into a bool, including when no row matches, is left to
            // ObjectToBool.
            return SQLObbeVik.GetSingle($"SELECT IsFilterZrCode FROM T_SYS_UserInfo WHERE IsDel=0 AND UserCode='{Esc(code)}' AND FC='{Esc(fc)}'").ObjectToBool();
        }

        /// <summary>
        /// 是否新增
        /// </summary>
        /// <param name="code"></param>
        /// <param name="permissionName"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        private bool isAdd(string code, string permissionName, string fc)
        {
            // The probe yields text only when a live row exists for this user, permission name and
            // fc; empty text means true, so SavePermission inserts rather than updates.
            var rowGuid = SQLObbeVik.GetSingle($"SELECT 1 FROM T_CK_ZrCodePermissionConfig WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}'").ObjectToString();
            return string.IsNullOrEmpty(rowGuid);
        }

        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetUsers(string fc)
        {
            // Lists only live users flagged IsFilterZrCode=1 for this fc, with columns aliased 用户
            // and 姓名, ordered by UserCode.
            return SQLObbeVik.QueryTable("SELECT UserCode 用户,UserName 姓名 FROM T_SYS_UserInfo WHERE IsDel=0 AND IsFilterZrCode=1 AND FC='" + Esc(fc) + "' ORDER BY UserCode");
        }

        /// <summary>
        /// 获取部门列表
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetDepartmentInfo(string fc)
        {
            // Only live departments with Status=1 are returned, ordered by RowID.
            return SQLObbeVik.QueryTable("SELECT RowID,DeptName 部门,Leader 负责人 FROM T_SYS_Department WHERE IsDel=0 AND  FC='" + Esc(fc) + "' AND Status=1 ORDER BY RowID");
        }

        /// <summary>
        /// 获取角色列表
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetRoleInfo(string fc)
        {
            // Live roles for this fc, ordered by RoleID.
            return SQLObbeVik.QueryTable("SELECT RoleID,RoleName 角色,RoleMeo 备注 FROM T_SYS_RoleInfo WHERE IsDel=0 AND  FC='" + Esc(fc) + "' ORDER BY RoleID");
        }

        /// <summary>
        /// 获取全部的质检环节(通用配置质检模块使用)
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetAllSteps(string fc)
        {
            // Returns the names of enabled (Status=1) live steps in StepOrder order.
            return SQLObbeVik.QueryTable("SELECT StepType 名称 FROM [dbo].[T_CM_CheckStepSet] WHERE IsDel=0 AND Status=1 AND FC='" + Esc(fc) + "' ORDER BY StepOrder;");
        }

        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="code"></param>
        /// <param name="permissionName"></param>
        /// <param name="permissionList"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SavePermission(string code, string permissionName, List<string> permissionList, string fc)
        {
            string sql = null;
            // When isAdd finds no live row an INSERT is built, otherwise the existing row's
            // PermissionList is overwritten. The list is stored as one comma-joined string, e.g.
            // ["A01","B02"] becomes 'A01,B02'; an entry that itself contains a comma comes back
            // from GetPermissionList as two entries. A null permissionList makes string.Join throw
            // ArgumentNullException.
            if (this.isAdd(code, permissionName, fc))
            {
                sql = $"INSERT INTO T_CK_ZrCodePermissionConfig(UserCode,PermissionName,PermissionList,FC)VALUES('{Esc(code)}','{Esc(permissionName)}','{Esc(string.Join(",", permissionList))}','{Esc(fc)}')";
            }
            else
            {
                sql = $"UPDATE T_CK_ZrCodePermissionConfig SET PermissionList='{Esc(string.Join(",", permissionList))}' WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}'";
            }
            // Reports success only when ExecuteSql returns exactly 1.
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }

        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="permissionNames"></param>
        /// <param name="permissionList"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SavePermission(List<string> codes, List<string> permissionNames, List<string> permissionList, string fc)
        {
            // Replaces rather than merges: every live row for the given users and names is
            // soft-deleted, then one row per user and name is inserted with the same list, all in
            // one transaction. For example, 2 codes and 3 names give 2 UPDATEs followed by 6
            // INSERTs.
            List<string> sqlList = new List<string>();
            //设置配置不可用
            foreach (var code in codes)
            {
                // The soft-deletes must be queued before the inserts, because the UPDATE matches
                // IsDel=0 rows and would otherwise retire the new rows too. With an empty
                // permissionNames the clause becomes IN ('') and no inserts are built.
                sqlList.Add($"UPDATE T_CK_ZrCodePermissionConfig SET IsDel=1 WHERE IsDel=0 AND FC='{Esc(fc)}' AND UserCode='{Esc(code)}' AND PermissionName IN ('{string.Join("','", permissionNames.Select(Esc))}')");
            }
            //新增
            foreach (var code in codes)
            {
                foreach (var permissionName in permissionNames)
                {
                    sqlList.Add($"INSERT INTO T_CK_ZrCodePermissionConfig(UserCode,PermissionName,PermissionList,FC)VALUES('{Esc(code)}','{Esc(permissionName)}','{Esc(string.Join(",", permissionList))}','{Esc(fc)}')");
                }
            }
            // True when ExecuteSqlTran returns a positive value.
            return SQLObbeVik.ExecuteSqlTran(sqlList) > 0;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="code"></param>
        /// <param name="permissionName"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<string> GetPermissionList(string code, string permissionName, string fc)
        {
            // With no live row the scalar is null and null is returned rather than an empty list,
            // so callers must check; a stored empty string splits into a list holding one empty
            // entry.
            var rowGuid = SQLObbeVik.GetSingle($"SELECT PermissionList FROM T_CK_ZrCodePermissionConfig WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}'");
            if (rowGuid == null)
            {
                return null;
            }
            return rowGuid.ToString().Split(',').ToList();
        }

        /// <summary>
        /// 是否新增
        /// </summary>
        /// <param name="code"></param>
        /// <param name="permissionName"></param>
        /// <param name="fc"></param>
        /// <param name="usercoderowID"></param>
        /// <param name="otherinfoType"></param>
        /// <returns></returns>
        private bool isAddByOtherInfor(string code, string permissionName, string fc, string usercoderowID, string otherinfoType)
        {
            // Same probe as isAdd, additionally keyed by UserCodeRowID and OtherInfoType.
            var rowGuid = SQLObbeVik.GetSingle($"SELECT 1 FROM T_CK_ZrCodePermissionConfigByOtherInfor WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}' AND UserCodeRowID='{Esc(usercoderowID)}' AND OtherInfoType='{Esc(otherinfoType)}'  ").ObjectToString();
            return string.IsNullOrEmpty(rowGuid);
        }
        /// <summary>
        /// 是否新增
        /// </summary>
        /// <param name="code"></param>
        /// <param name="permissionName"></param>
        /// <param name="fc"></param>
        /// <param name="otherinfoType"></param>
        /// <returns></returns>
        private bool isAddByOtherInfor(string code, string permissionName, string fc, string otherinfoType)
        {
            // This variant ignores UserCodeRowID, so any live row for the user, name, fc and type
            // counts as existing.
            var rowGuid = SQLObbeVik.GetSingle($"SELECT TOP 1 1 FROM T_CK_ZrCodePermissionConfigByOtherInfor WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}' AND OtherInfoType='{Esc(otherinfoType)}'  ").ObjectToString();
            return string.IsNullOrEmpty(rowGuid);
        }

        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="code"></param>
        /// <param name="permissionName"></param>
        /// <param name="permissionList"></param>
        /// <param name="fc"></param>
        /// <param name="otherinfoType"></param>
        /// <returns></returns>
        public bool SavePermissionByOtherInfor(string code, string permissionName, List<string> permissionList, string fc, string otherinfoType)
        {
            // The INSERT here leaves UserCodeRowID unset, and the UPDATE rewrites every live row
            // matching user, name, fc and type whatever its UserCodeRowID. No statements for
            // T_CK_ZrCodePermissionConfig are appended, unlike the six-argument overload.
            List<string> sql = new List<string>();
            //因未选人员+进行全选，,设置成用户权限使用
            if (this.isAddByOtherInfor(code, permissionName, fc, otherinfoType))
            {
                sql.Add($"INSERT INTO T_CK_ZrCodePermissionConfigByOtherInfor(UserCode,PermissionName,PermissionList,FC,OtherInfoType)VALUES('{Esc(code)}','{Esc(permissionName)}','{Esc(string.Join(",", permissionList))}','{Esc(fc)}','{Esc(otherinfoType)}')");
            }
            else
            {
                sql.Add($"UPDATE T_CK_ZrCodePermissionConfigByOtherInfor SET PermissionList='{Esc(string.Join(",", permissionList))}' WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}' AND OtherInfoType='{Esc(otherinfoType)}' ");
            }
            return SQLObbeVik.ExecuteSqlTran(sql) > 0;
        }

        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="code"></param>
        /// <param name="permissionName"></param>
        /// <param name="permissionList"></param>
        /// <param name="fc"></param>
        /// <param name="usercoderowID"></param>
        /// <param name="otherinfoType"></param>
        /// <returns></returns>
        public bool SavePermissionByOtherInfor(string code, string permissionName, List<string> permissionList, string fc,string usercoderowID, string otherinfoType)
        {
            List<string> sql = new List<string>();
            // Same insert-or-update choice, but the probe, INSERT and UPDATE are all keyed by
            // UserCodeRowID as well.
            if (this.isAddByOtherInfor(code, permissionName, fc, usercoderowID, otherinfoType))
            {
                sql.Add($"INSERT INTO T_CK_ZrCodePermissionConfigByOtherInfor(UserCode,PermissionName,PermissionList,FC,UserCodeRowID,OtherInfoType)VALUES('{Esc(code)}','{Esc(permissionName)}','{Esc(string.Join(",", permissionList))}','{Esc(fc)}','{Esc(usercoderowID)}','{Esc(otherinfoType)}')");
            }
            else
            {
                sql.Add($"UPDATE T_CK_ZrCodePermissionConfigByOtherInfor SET PermissionList='{Esc(string.Join(",", permissionList))}' WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}' AND UserCodeRowID='{Esc(usercoderowID)}' AND OtherInfoType='{Esc(otherinfoType)}' ");
            }


            // Appends statements that copy the same list to every matching user in
            // T_CK_ZrCodePermissionConfig; a null result, meaning no matching users, adds nothing.
            // Because all statements run in one ExecuteSqlTran, the OtherInfor row and the user
            // rows are written together.
            List<string> sqlUpdateList = PermissionByOtherInforGetUpdateMasterTableSql(permissionName, permissionList, fc, code, otherinfoType);
            if (sqlUpdateList != null)
            {
                foreach (var item in sqlUpdateList)
                {
                    sql.Add(item);
                }
            }
          return SQLObbeVik.ExecuteSqlTran(sql) > 0;
        }

        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="codes"></param>
        /// <param name="permissionNames"></param>
        /// <param name="permissionList"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SavePermissionByOtherInfor(List<System.Tuple<string, string, string>> codes, List<string> permissionNames, List<string> permissionList, string fc)
        {
            // Each tuple supplies user code, UserCodeRowID and OtherInfoType as Item1, Item2 and
            // Item3. Statements follow the same soft-delete-then-insert order as the plain batch
            // save.
            List<string> sqlList = new List<string>();
            //设置配置不可用
            foreach (var item in codes)
            {
                sqlList.Add($"UPDATE T_CK_ZrCodePermissionConfigByOtherInfor SET IsDel=1 WHERE IsDel=0 AND FC='{Esc(fc)}' AND UserCode='{Esc(item.Item1)}' AND PermissionName IN ('{string.Join("','", permissionNames.Select(Esc))}') AND UserCodeRowID='{Esc(item.Item2)}' AND OtherInfoType='{Esc(item.Item3)}' ");
            }
            //新增
            foreach (var item in codes)
            {
                foreach (var permissionName in permissionNames)
                {
                    sqlList.Add($"INSERT INTO T_CK_ZrCodePermissionConfigByOtherInfor(UserCode,PermissionName,PermissionList,FC,UserCodeRowID,OtherInfoType)VALUES('{Esc(item.Item1)}','{Esc(permissionName)}','{Esc(string.Join(",", permissionList))}','{Esc(fc)}','{Esc(item.Item2)}','{Esc(item.Item3)}')");
                }
            }

            // Sync statements are built for each tuple and name from Item1 and Item3 and queued
            // after the inserts in the same transaction. A user reached through several tuples or
            // names gets several delete/insert pairs; each pair soft-deletes before inserting, so
            // the last pair for a given user and name leaves the one live row.
            foreach (var item in codes)
            {
                foreach (var permissionName in permissionNames)
                {
                    List<string> sqlUpdateList = PermissionByOtherInforGetUpdateMasterTableSql(permissionName, permissionList, fc, item.Item1, item.Item3);
                    if (sqlUpdateList != null)
                    {
                        foreach (var itemsql in sqlUpdateList)
                        {
                            sqlList.Add(itemsql);
                        }
                    }
                }
            }

            return SQLObbeVik.ExecuteSqlTran(sqlList) > 0;
        }
        /// <summary>
        /// 获取同步到用户权限配置的SQL
        /// </summary>
        /// <param name="permissionName"></param>
        /// <param name="permissionList"></param>
        /// <param name="fc"></param>
        /// <param name="usercode"></param>
        /// <param name="otherinfoType"></param>
        /// <returns></returns>
        public List<string> PermissionByOtherInforGetUpdateMasterTableSql(string permissionName, List<string> permissionList, string fc, string usercode, string otherinfoType)
        {

            // The usercode argument is passed on as the value matched against Department or
            // RoleGuid. For each user found, a soft-delete of that user's live rows for the
            // permission name is followed by an insert, so 3 users yield 6 statements in that
            // order. Returns null when no user matches.
            List<CasualUserInfo> casualUserInfos = new List<CasualUserInfo>();
            casualUserInfos = PermissionByOtherInforGetUserInfor(fc, usercode, otherinfoType);

            if (casualUserInfos != null)
            {
                List<string> sqlList = new List<string>();

                foreach (CasualUserInfo item in casualUserInfos)
                {
                    sqlList.Add($"UPDATE T_CK_ZrCodePermissionConfig SET IsDel=1 WHERE IsDel=0 AND FC='{Esc(fc)}' AND UserCode='{Esc(item.UserCode)}' AND PermissionName='{Esc(permissionName)}' ");
                    sqlList.Add($"INSERT INTO T_CK_ZrCodePermissionConfig(UserCode,PermissionName,PermissionList,FC)VALUES('{Esc(item.UserCode)}','{Esc(permissionName)}','{Esc(string.Join(",", permissionList))}','{Esc(fc)}')");
                }
                return sqlList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取用户通过OtherinforType定位到用户信息
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="usercoderowID"></param>
        /// <param name="otherinfoType"></param>
        /// <returns></returns>
        public List<CasualUserInfo> PermissionByOtherInforGetUserInfor( string fc, string usercoderowID, string otherinfoType)
        {
            List<CasualUserInfo> casualUserInfos = new List<CasualUserInfo>();

            CasualUserInfo tempUserInfo = null;
            // An otherinfoType containing 部门 selects the Department column, and anything else
            // selects RoleGuid, e.g. '部门权限' filters by Department. A null otherinfoType throws
            // NullReferenceException. The query has no IsDel or FC condition, so it matches users
            // across every fc.
            string sql = $@"select UserID,UserCode,UserName,Department,RoleGuid from  dbo.T_SYS_UserInfo where {(otherinfoType.Contains("部门")?"Department" : "RoleGuid")}='{Esc(usercoderowID)}'";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // Returns null, not an empty list, when nothing matches; the caller above tests for
            // null.
            if (dt == null || dt.Rows.Count == 0)
                return null;
            else
            {
                foreach (DataRow dr in dt.Rows) 
                {

                    tempUserInfo = new CasualUserInfo();
                    // Each DBNull column is left at CasualUserInfo's default; UserID goes through
                    // ToString and Convert.ToInt32, which throws FormatException on non-integer
                    // text.
                    if (dr["UserID"] != System.DBNull.Value)
                        tempUserInfo.UserID = System.Convert.ToInt32(dr["UserID"].ToString());
                    if (dr["UserCode"] != System.DBNull.Value)
                        tempUserInfo.UserCode = dr["UserCode"].ToString();
                    if (dr["UserName"] != System.DBNull.Value)
                        tempUserInfo.UserName = dr["UserName"].ToString();
                    if (dr["Department"] != System.DBNull.Value)
                        tempUserInfo.Department = dr["Department"].ToString();
                    if (dr["RoleGuid"] != System.DBNull.Value)
                        tempUserInfo.RoleGuid = dr["RoleGuid"].ToString();
                    casualUserInfos.Add(tempUserInfo);
                }
                return casualUserInfos;
            }
        }

        /// <summary>
        /// 取检测项目代码（权限列表的取值）
        /// </summary>
        public DataTable GetZrCodes(string fc)
        {
            // Live ZRCode values for this fc in ascending order.
            return SQLObbeVik.QueryTable("SELECT ZRCode FROM T_CK_CheckClass WHERE IsDel=0 AND FC='" + Esc(fc) + "' ORDER BY ZRCode");
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="code"></param>
        /// <param name="permissionName"></param>
        /// <param name="fc"></param>
        /// <param name="usercoderowID"></param>
        /// <param name="otherinfoType"></param>
        /// <returns></returns>
        public List<string> GetPermissionListByOtherInfor(string code, string permissionName, string fc, string usercoderowID, string otherinfoType)
        {
            object rowGuid = null;
            // A null usercoderowID drops the UserCodeRowID filter, pairing with the five-argument
            // save, which also ignores that column; an empty string is not null and filters on
            // UserCodeRowID=''.
            if (usercoderowID == null)
            {
                rowGuid = SQLObbeVik.GetSingle($"SELECT PermissionList FROM T_CK_ZrCodePermissionConfigByOtherInfor WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}' AND OtherInfoType='{Esc(otherinfoType)}' ");
            }
            else
            {
                rowGuid = SQLObbeVik.GetSingle($"SELECT PermissionList FROM T_CK_ZrCodePermissionConfigByOtherInfor WHERE IsDel=0 AND UserCode='{Esc(code)}' AND PermissionName='{Esc(permissionName)}' AND FC='{Esc(fc)}' AND UserCodeRowID='{Esc(usercoderowID)}' AND OtherInfoType='{Esc(otherinfoType)}' ");
            }
            // Same result rules as GetPermissionList: null when no row is found, otherwise the
            // stored string split on commas.
            if (rowGuid == null)
            {
                return null;
            }
            return rowGuid.ToString().Split(',').ToList();
        }
    }
}
