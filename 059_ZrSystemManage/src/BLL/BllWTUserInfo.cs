/*
 * Handles user records in T_WT_UserInfo. It builds a paging descriptor from a caller-supplied
 * filter, passes add, update and delete to the data layer, and checks user codes. GetModel loads a
 * single row by RowID and maps it with a mapper that is created on the first call and reused
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZrDbComponent;
using ZrSystemManage.Model;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrSystemManage.BLL
{
    internal class BllWTUserInfo
    {
        ZrSystemManage.DAL.T_WT_UserInfo dal = new ZrSystemManage.DAL.T_WT_UserInfo();

        /// <summary>
        /// Starts as null. GetModel creates it the first time it needs it and keeps it for later
        /// calls.
        /// </summary>
        BRARITOR.Base.CommonFunctions.DTOAutoMapper<T_WT_UserInfo> mapper;

        /// <summary>
        /// 分页数据获取
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public PageInfo GetUserPageInfo(StringBuilder where)
        {
            PageInfo pi = new PageInfo();
            pi.OrderByFields = " order by UserCode";
            // Each column is paired with the header text to display for it.
            pi.SelectFieldsForHeadText = "RowID,UserCode 账号,UserName 姓名,ContactTel 联系电话,Email 邮箱,Openid 微信公众号,CardID 身份证,Status 状态,RoleName 角色,IsCreateProject 允许创建工程,LastLoginTime 最后一次登录时间";
            pi.SelectFields = "*";
            // The alias "a" lets the caller's where text refer to columns as a.Column. That text
            // is used exactly as given.
            pi.TableName = "T_WT_UserInfo a";
            pi.Where = where.ToString();
            return pi;
        }

        /// <summary>
        /// 用户信息录入
        /// </summary>
        /// <param name="UserInfo"></param>
        /// <returns></returns>
        public bool Add(T_WT_UserInfo UserInfo)
        {
            // A null argument returns false without calling the data layer. Otherwise CreateTime
            // is overwritten with the current time, and success means dal.Add returned a positive
            // value.
            if (UserInfo != null)
            {
                UserInfo.CreateTime = DateTime.Now;
                return dal.Add(UserInfo) > 0;
            }
            return false;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public bool Update(T_WT_UserInfo UserInfo)
        {
            return dal.Update(UserInfo);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="RowID"></param>
        /// <returns></returns>
        public bool Delete(int RowID)
        {
            return dal.Delete(RowID);
        }

        /// <summary>
        /// 检查用户编码在系统中是否已存在(未被逻辑删除)
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public bool CheckExistUserCode(string UserCode)
        {
            // Rows that are logically deleted are ignored, so a code held only by a deleted user
            // counts as free. Any row found gives a non-empty result and therefore true.
            string sql = $"select 1 from T_WT_UserInfo where IsDel=0 AND UserCode='{EscapeSql(UserCode)}' ";
            var result = SQLObbeVik.GetSingle(sql).ObjectToString();
            return !string.IsNullOrEmpty(result);
        }

        /// <summary>
        /// 是否系统保留用户编码
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public bool IsSystemReservedCode(string userCode)
        {
            List<string> reservedCode = new List<string>();
            // The list is rebuilt on every call and holds ten codes, "000" through "999". Matching
            // is exact, so "1111", "00" or null are not reserved.
            for (int i = 0; i < 10; i++)
            {
                reservedCode.Add($"{i}{i}{i}");
            }
            return reservedCode.Contains(userCode);
        }

        /// <summary>
		/// 获得数据实体
		/// </summary>
        public T_WT_UserInfo GetModel(int rowID)
        {
            // rowID is an int and is formatted without quoting. A missing or logically deleted row
            // returns null. Only the first row is mapped.
            string sql = $"select * from T_WT_UserInfo where RowID={rowID} AND IsDel=0";
            var dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
                return null;

            if (mapper == null)
                mapper = new BRARITOR.Base.CommonFunctions.DTOAutoMapper<T_WT_UserInfo>();
            return mapper.FillModel(dt.Rows[0]);
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal. Null stays
            // null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
