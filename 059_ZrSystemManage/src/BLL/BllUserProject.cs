/*
 * Builds paging query settings for listing users and passes project and user-binding operations
 * straight to the T_WT_UserProject data layer. GetUserPageInfo does not query anything. It returns
 * a PageInfo that describes the table, columns, order and filter, and the caller runs it.
 */
using System;
using System.Collections.Generic;
using ZrDbComponent;
using ZrSystemManage.DAL;

namespace ZrSystemManage.BLL
{
    public class BllUserProject
    {
        T_WT_UserProject dal = new T_WT_UserProject();

        /// <summary>
        /// 分页数据获取
        /// </summary>
        /// <returns></returns>
        public PageInfo GetUserPageInfo(string UserCode, string UserName,string fc)
        {
            PageInfo pi = new PageInfo();
            pi.OrderByFields = " order by UserCode";
            pi.SelectFields = "*";
            pi.TableName = "T_WT_UserInfo";
            // Only rows not logically deleted and belonging to the given FC are listed. The
            // optional filters below are appended with AND.
            pi.Where = $"where IsDel=0 AND FC='{EscapeSql(fc)}'";

            if (!string.IsNullOrEmpty(UserCode))
            {   
                // This is a substring match. For example, UserCode "a'b" becomes "like '%a''b%'".
                // An empty or null code adds no filter.
                pi.Where += $" and  UserCode like '%{EscapeSql(UserCode)}%' ";
            }
            if (!string.IsNullOrEmpty(UserName))
            {
                pi.Where += $" and  UserName like '%{EscapeSql(UserName)}%' ";
            }
            return pi;
        }

        public bool Delete(List<string> list, string fc)
        {
            return dal.Delete(list, fc);
        }

        public System.Data.DataTable GetProjectInfo(string userCode, string fc)
        {
            return dal.GetProjectInfo(userCode, fc);
        }

        public int SaveProject(List<string> list,string userCode,string fc)
        {
            return dal.SaveProject(list,userCode, fc);
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal. Null stays
            // null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
