/*
 * Handles user accounts in T_SYS_UserInfo: paged and plain searches, existence checks, adding,
 * editing, password checks and changes, login with last-login recording, bulk import and per-user
 * menu rights. Login, password check, password change and import all hash the user code followed
 * by the password with SHA-256, then compare or store that hash, so they must keep the same
 * concatenation order. Text values are quoted through SqlEscape, and caller-supplied ORDER BY text
 * must pass OrderByList before it is appended. Most queries are scoped to one FC and ignore
 * soft-deleted rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using static BRARITOR.Runtime;
using ZrSystemManage.DAL;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;
using ZrSystemManage.Model;
using BRARITOR.Base;
using ZrDbComponent;
using ZrDbHelper;
using ZrLog4Net;
using ZrApplicationMap;

namespace ZrSystemManage.BLL
{
    /// <summary>
    /// 用户信息管理
    /// </summary>
    public class BllUserInfo
    {
        /// <summary>
        /// DAL used for listing, adding, updating and deleting single users.
        /// </summary>
        ZrSystemManage.DAL.T_SYS_UserInfo dal = new ZrSystemManage.DAL.T_SYS_UserInfo();
        /// <summary>
        /// Created on the first GetModel call and reused after that.
        /// </summary>
        DTOAutoMapper<ZrSystemManage.Model.T_SYS_UserInfo> mapper;

        public PageInfo GetUserPageInfo(string userCode, string userName, string fc, string department, string roleName)
        {
            // Only describes the paged query; it runs wherever the PageInfo is used. Users are
            // sorted by UserCode.
            PageInfo pageInfo = new PageInfo() { OrderByFields = " order by UserCode", };
            // Display version of the columns, with header captions as aliases. Status is shown as
            // text: 1 gives '有效' and any other value '无效'.
            pageInfo.SelectFieldsForHeadText = "UserID AS RowID,UserCode 账号,UserName 姓名,ContactTel 联系电话,DepartMent 部门,CardID 身份证,RoleName 用户角色,IsFilterZrCode 项目过滤,CASE WHEN Status=1 THEN '有效' ELSE '无效' END 状态,LastLoginTime 最后登录时间";
            pageInfo.SelectFields = "a.UserID,a.UserCode,a.UserName,a.ContactTel,a.DepartMent,a.CardID,a.Status,b.RoleName,a.IsFilterZrCode,a.LastLoginTime";
            // The LEFT JOIN keeps users who have no role. A role matches only with the same
            // RoleGuid, FC and IsDel, so a deleted role shows as an empty name.
            pageInfo.TableName = "T_SYS_UserInfo a LEFT JOIN T_SYS_RoleInfo b ON a.RoleGuid=b.RoleGuid AND a.FC=b.FC AND a.IsDel=b.IsDel";
            pageInfo.Where = $"WHERE a.IsDel=0 AND a.FC='{SqlEscape(fc)}'";
            if (!string.IsNullOrEmpty(userCode))
            {
                pageInfo.Where += $" AND a.UserCode like '%{SqlEscape(userCode)}%'";
            }
            if (!string.IsNullOrEmpty(userName))
            {
                pageInfo.Where += $" AND a.UserName like '%{SqlEscape(userName)}%'";
            }
            // Department and role filters use IsNotBlank, while code and name use IsNullOrEmpty.
            // The role name must match exactly.
            if (department.IsNotBlank())
            {
                pageInfo.Where += $" AND a.Department like '%{SqlEscape(department)}%'";
            }
            if (roleName.IsNotBlank())
                pageInfo.Where += $" AND b.RoleName='{SqlEscape(roleName)}'";
            return pageInfo;
        }

        /// <summary> 数据绑定的数据源/// </summary>
        /// <param name="UserCode">用户编码</param>
        /// <param name="fc">FC值</param>
        /// <returns>数据绑定的数据源</returns>
        public DataTable QueryData(string UserCode, string UserName, string orderby, string fc)
        {
            // A condition fragment without WHERE, passed to dal.GetList; the validated ORDER BY is
            // appended to the same fragment.
            StringBuilder sb = new StringBuilder(" Isdel=0 AND FC='" + SqlEscape(fc) + "'");
            if (!string.IsNullOrEmpty(UserCode))
            {
                sb.Append(string.Format(" and UserCode like '%{0}%'", SqlEscape(UserCode)));
            }
            if (!string.IsNullOrEmpty(UserName))
            {
                sb.Append(string.Format(" and UserName like '%{0}%'", SqlEscape(UserName)));
            }
            sb.Append(string.Format(" ORDER BY {0}", OrderByList(orderby)));
            return dal.GetList(sb.ToString());
        }

        /// <summary>/// 根据查询信息查询/// </summary>
        /// <param name="UserCode">用户编码</param>
        /// <param name="fc">FC值</param>
        /// <returns>用户GRID/TREEVIEW绑定实体</returns>
        public IList<ZrSystemManage.Model.T_SYS_UserInfo> Query(string UserCode, string UserName, string orderby, string fc)
        {
            StringBuilder sb = new StringBuilder(" Isdel=0 AND FC='" + SqlEscape(fc) + "'");
            if (!string.IsNullOrEmpty(UserCode))
            {
                sb.Append(string.Format(" and UserCode like '%{0}%'", SqlEscape(UserCode)));
            }
            if (!string.IsNullOrEmpty(UserName))
            {
                sb.Append(string.Format(" and UserName like '%{0}%'", SqlEscape(UserName)));
            }
            sb.Append(string.Format(" ORDER BY {0}", OrderByList(orderby)));
            DataTable dt = dal.GetList(sb.ToString());
            // Same filter and ordering as QueryData, but the rows are mapped to user models.
            IList<ZrSystemManage.Model.T_SYS_UserInfo> userEntity = new DTOAutoMapper<ZrSystemManage.Model.T_SYS_UserInfo>().FillModel(dt);
            return userEntity;
        }

        /// <summary>/// 根据查询信息查询/// </summary>
        /// <returns>用户GRID/TREEVIEW绑定实体</returns>
        public DataTable GetCodeNameRole(string UserCode, string UserName, string orderby, string fc)
        {
            // Columns are aliased with display headers so the table can be bound directly.
            StringBuilder sb = new StringBuilder("SELECT UserCode 编号,UserName 姓名, RoleGuid FROM T_SYS_UserInfo WHERE Isdel=0 AND FC='" + SqlEscape(fc) + "'");
            if (!string.IsNullOrEmpty(UserCode))
            {
                sb.Append(string.Format(" and UserCode like '%{0}%'", SqlEscape(UserCode)));
            }
            if (!string.IsNullOrEmpty(UserName))
            {
                sb.Append(string.Format(" and UserName like '%{0}%'", SqlEscape(UserName)));
            }
            sb.Append(string.Format("ORDER BY {0}", OrderByList(orderby)));
            return SQLObbeVik.QueryTable(sb.ToString());
        }

        /// <summary>
        /// 根据RoleGuid查询 管理员显示所有用户，普通角色只显示当前角色的用户
        /// </summary>
        /// <returns>用户GRID/TREEVIEW绑定实体</returns>
        public DataTable GetCodeName(string roleGuid, string orderby, string fc)
        {
            // Returns only the users of the given role within the FC.
            StringBuilder sb = new StringBuilder("SELECT UserCode 编号,UserName 姓名 FROM T_SYS_UserInfo WHERE Isdel=0 AND RoleGuid='" + SqlEscape(roleGuid) + "' AND Isdel=0 AND FC='" + SqlEscape(fc) + "'");
            sb.Append(string.Format(" ORDER BY {0}", OrderByList(orderby)));
            return SQLObbeVik.QueryTable(sb.ToString());
        }


        /// <summary>
        /// 判断数据库中是否已存在用户编码
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public bool CheckExistUserCode(string UserCode)
        {
            string sql = string.Format("select 1 from T_SYS_UserInfo where IsDel=0 AND UserCode='{0}' ", SqlEscape(UserCode));
            // There is no FC filter, so a user code in use in any FC counts as existing. A missing
            // result converts to an empty string, which means no match.
            string result = SQLObbeVik.GetSingle(sql).ObjectToString();
            return !string.IsNullOrEmpty(result);
        }

        /// <summary>
        /// 判断是否为系统保留账号
        /// </summary>
        /// <param name="userCode">账号</param>
        /// <returns>是否为系统保留账号</returns>
        public bool IsSystemReservedCode(string userCode)
        {
            List<string> listSystemReservedCode = new List<string>();
            // The reserved codes are the ten triple digits "000" through "999"; e.g. "555" is
            // reserved, but "55" and "5555" are not.
            for (int i = 0; i < 10; i++)
            {
                listSystemReservedCode.Add(String.Format("{0}{0}{0}", i));
            }
            return listSystemReservedCode.Contains(userCode);
        }

        /// <summary>///删除用户信息/// </summary>
        public bool Delete(int UserID)
        {
            return dal.Delete(UserID);
        }

        /// <summary>///修改用户信息/// </summary>
        public bool Update(ZrSystemManage.Model.T_SYS_UserInfo UserInfo)
        {
            return dal.Update(UserInfo);
        }

        /// <summary>///添加一个用户/// </summary>
        public bool Add(ZrSystemManage.Model.T_SYS_UserInfo UserInfo)
        {
            if (UserInfo != null)
            {
                // Login compares the stored value with the SHA-256 of user code plus password, so
                // PassWord must already hold that hash when the user is added. CreateTime takes
                // the local clock.
                UserInfo.PassWord = UserInfo.PassWord;
                UserInfo.CreateTime = DateTime.Now;
                return this.dal.Add(UserInfo) > 0;
            }
            return false;
        }

        /// <summary>///登录用户验证/// </summary>
        /// <param name="UserCode">用户编码</param>
        /// <param name="PassWord">密码</param>
        /// <param name="fc">FC值</param>
        /// <returns>
        /// 用户验证通过返回true和用户姓名，不通过返回false和空字符串
        /// </returns>
        public Tuple<bool, string> LoginUser(string UserCode, string PassWord, string fc)
        {
            string sql = string.Format(@"select UserCode,UserName,PassWord from T_SYS_UserInfo where UserCode='{0}' and IsDel=0 and Status=1 AND FC='{1}'", SqlEscape(UserCode), SqlEscape(fc));
            DataTable dt = SQLObbeVik.QueryTable(sql);

            // An unknown, deleted or disabled user in this FC fails without any hashing.
            if (dt == null || dt.Rows.Count == 0)
            {
                return new Tuple<bool, string>(false, "");
            }
            else
            {
                // The hash input is the user code followed by the password, e.g. "zhang" and "pw"
                // hash "zhangpw". The user name is returned only when the hash matches.
                string passwordhash = Hash.GetSHA256HashFromString(UserCode + PassWord);
                if (dt.Rows[0]["PassWord"].ToString() == passwordhash)
                {
                    return new Tuple<bool, string>(true, dt.Rows[0]["UserName"].ToString());
                }
                else
                {
                    return new Tuple<bool, string>(false, "");
                }
            }
        }


        /// <summary>///登录用户验证,更新最后登录时间～～～使用服务器时间更新/// </summary>
        /// <param name="userCode"></param>
        /// <param name="passWord"></param>
        /// <returns>用户姓名</returns>
        public Tuple<bool, string, string, bool> LoginUserAndWriteLastLoginTime(string userCode, string passWord)
        {
            File.WriteLine("开始更新最后登陆时间");
            File.WriteLine("计算密码");
            string passwordhash = BRARITOR.Base.CommonFunctions.Hash.GetSHA256HashFromString(userCode + passWord); File.WriteLine("Hash 正常 取服务器时间");
            // Matching on code and hash makes the UPDATE itself the credential check.
            // LastLoginTime uses the database server's getdate(), and the machine field records
            // product version, connection class, local IP and machine name.
            string sql = string.Format(@"UPDATE T_SYS_UserInfo SET LastLoginTime=getdate(),LastLoginVerMachineName='{2}' WHERE IsDel=0 and Status=1 AND UserCode='{0}' AND PassWord='{1}'",
            SqlEscape(userCode), passwordhash, $"{System.Windows.Forms.Application.ProductVersion}({ BRARITOR.Runtime.DBConnInfo.DBConnClassify.ToString()})({ApplicationData.LocalIP})({Environment.MachineName})");
            File.WriteLine("开始执行登录");
            // Success requires exactly one updated row; zero rows or several rows both count as
            // failure.
            if (SQLObbeVik.ExecuteSql(sql) == 1)
            {
                File.WriteLine("执行登录成功，获取用户姓名");
                // This lookup filters by user code only, not by FC, and takes the first row's name
                // and FC. The fourth tuple value is true when the role name is "管理员".
                DataTable dtConnectInfo = SQLObbeVik.QueryTable($"select a.UserName,a.FC,b.RoleName from T_SYS_UserInfo a LEFT JOIN T_SYS_RoleInfo b ON a.RoleGuid=b.RoleGuid AND a.FC=b.FC AND a.IsDel=b.IsDel " +
                    $" where a.UserCode='{SqlEscape(userCode)}' and a.IsDel=0 and a.Status=1 ");
                return new Tuple<bool, string, string, bool>(true, dtConnectInfo.Rows[0]["UserName"].ToString(), dtConnectInfo.Rows[0]["FC"].ToString(), dtConnectInfo.Rows[0]["RoleName"].ToString() == "管理员");
            }
            else
            {
                File.WriteLine("执行登录失败。");
                return new Tuple<bool, string, string, bool>(false, null, null, false);
            }
        }

        /// <summary>
        /// 获取用户的菜单权限
        /// </summary>
        /// <param name="UserCode"></param>
        /// <param name="fc"></param>
        public List<T_SYS_Role_Menu> GetUserMenu(string UserCode, string fc)
        {
            // Menu rights come through T_SYS_User_Role, which links user, role and role-menu rows
            // within one FC.
            string strSql = string.Format(@"select t3.MenuID,t3.MenuButton from T_SYS_UserInfo t1,T_SYS_User_Role t2,T_SYS_Role_Menu t3
                    where t1.UserID=t2.UserID and t2.RoleGuid=t3.RoleGuid AND t1.UserCode='{0}' AND t1.FC='{1}' AND t1.FC=t2.FC AND t1.FC=t3.FC", SqlEscape(UserCode), SqlEscape(fc));
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            List<T_SYS_Role_Menu> Roles = new List<T_SYS_Role_Menu>();
            return new DTOAutoMapper<T_SYS_Role_Menu>().FillModel(dt);
        }

        /// <summary>
        /// 更改密码-检测密码是否正确
        /// </summary>
        public bool IsRightPassword(string usercode, string pwd, string fc)
        {
            string passwordhash = Hash.GetSHA256HashFromString(usercode + pwd);
            string sql = String.Format("SELECT 1 FROM T_SYS_UserInfo WHERE IsDel=0 AND UserCode='{0}' AND PassWord='{1}' AND FC='{2}'", SqlEscape(usercode), passwordhash, SqlEscape(fc));
            // The result must convert to 1, so a missing row means a wrong password.
            int result = SQLObbeVik.GetSingle(sql).ObjectToInt();
            return result == 1;
        }

        /// <summary>
        /// 更新用户密码
        /// </summary>
        public bool UpdatePassword(string usercode, string pwd, string fc)
        {
            string passwordhash = Hash.GetSHA256HashFromString(usercode + pwd);
            // True only when exactly one undeleted user in the FC is updated.
            string sql = String.Format("UPDATE T_SYS_UserInfo SET PassWord='{0}' WHERE IsDel=0 AND UserCode='{1}' AND FC='{2}'", passwordhash, SqlEscape(usercode), SqlEscape(fc));
            return SQLObbeVik.ExecuteSql(sql) == 1;
        }

        /// <summary>
        /// 批量导入用户数据
        /// </summary>
        public int Import(DataTable dt, string fc)
        {
            List<string> li = new List<string>(dt.Rows.Count);
            foreach (DataRow dr in dt.Rows)
            {
                string userCode = dr["账号"].ToString();
                string userName = dr["用户姓名"].ToString();
                // Rows missing either the account or the user name are skipped silently. The rest
                // are inserted active, undeleted and with IsFilterZrCode set to 1, all in one
                // transaction.
                if (string.IsNullOrEmpty(userCode) || string.IsNullOrEmpty(userName))
                {
                    continue;
                }
                string password = Hash.GetSHA256HashFromString(userCode + "123456");//默认密码为123456
                li.Add($"insert into T_SYS_UserInfo(UserCode,UserName,PassWord,FC,Status,IsDel,IsFilterZrCode)VALUES('{SqlEscape(userCode)}','{SqlEscape(userName)}','{password}','{SqlEscape(fc)}','1','0','1')");
            }
            // The value from ExecuteSqlTran is returned unchanged.
            return SQLObbeVik.ExecuteSqlTran(li);
        }

        /// <summary>获取用户信息/// </summary>
        public ZrSystemManage.Model.T_SYS_UserInfo GetModel(int rowID)
        {
            string sql = $"select * from T_SYS_UserInfo where UserID={rowID} AND IsDel=0";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            // If no undeleted user has this UserID, null is returned.
            if (dt.NotHasRows())
                return null;
            if (mapper == null) mapper=new DTOAutoMapper<ZrSystemManage.Model.T_SYS_UserInfo>();
            return mapper.FillModel(dt.Rows[0]);
        }

        private static string SqlEscape(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only a comma-separated list of column names. Each name may be bracketed or
        /// dot-qualified and may be followed by ASC or DESC. For example, "a.UserCode DESC, [Name]"
        /// passes, while "UserCode+1", an empty string or null throws ArgumentException. Valid text
        /// is returned unchanged.
        /// </summary>
        private static string OrderByList(string orderby)
        {
            if (orderby == null)
            {
                throw new ArgumentException("排序字段无效", nameof(orderby));
            }
            foreach (string part in orderby.Split(','))
            {
                if (!Regex.IsMatch(part.Trim(), @"^(\[[^\[\]]+\]|\w+)(\.(\[[^\[\]]+\]|\w+))*(\s+(ASC|DESC))?$", RegexOptions.IgnoreCase))
                {
                    throw new ArgumentException("排序字段无效", nameof(orderby));
                }
            }
            return orderby;
        }
    }
}
