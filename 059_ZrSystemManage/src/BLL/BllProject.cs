/*
 * Supplies project data from T_SYS_Project for one FC: a full list, a paged query description and
 * a single row looked up by RowID. The paged method only fills a PageInfo with the select list,
 * table, order and filter. Whatever receives that PageInfo runs the query.
 */
using System;
using System.Data;
using BRARITOR.Base;
using static BRARITOR.Runtime;
using ZrSystemManage.Model;
using lorvoVo;
using ZrDbComponent;

namespace ZrSystemManage.BLL
{
    internal class BllProject
    {
        public  DataTable GetAllProject(string fc)
        {
            // Item1 is used as the table name and Item2 as the field list.
            Tuple<string, string> tu = lorvoVoBase.GetTableFields<T_SYS_Project>();
            return SQLObbeVik.QueryTable($"SELECT {tu.Item2} FROM {tu.Item1} WHERE IsDel=0 AND FC='{SqlEscape(fc)}'");
        }
        ///  <summary>返回分页数据 </summary>
        public PageInfo GetAllProjectPage(string DetectionType,string ProjectName,string ProjectCode,string UserCode, string fc)
        {
            var tu = lorvoVoBase.GetTableFieldsForPage<T_SYS_Project>("");
            // Fifty rows per page, newest RowID first. The constant 'false' column named chk gives
            // each row an unticked check value.
            PageInfo pageInfo = new PageInfo
            {
                OnePageCount = 50,
                OrderByFields = " ORDER BY  RowID DESC ",
                SelectFields = "'false' chk, RowID,DetectionType,ProjectCode,ProjectName,ConstructOrg,EntrustOrg,监理单位,设计单位,EntrustAddress,ProjectGuid ",
                TableName = tu.Item1,
                Where = " WHERE IsDel=0 AND FC='" + SqlEscape(fc) + "'"
            };
            // Each filter is added only when its value is non-empty. DetectionType must match
            // exactly, while name and code match anywhere in the text.
            if (!string.IsNullOrEmpty(DetectionType))
            {
                pageInfo.Where += $" and DetectionType='{SqlEscape(DetectionType)}'";
            }
            if (!string.IsNullOrEmpty(ProjectName))
            {
                pageInfo.Where += $" and ProjectName like '%{SqlEscape(ProjectName)}%'";
            }
            if (!string.IsNullOrEmpty(ProjectCode))
            {
                pageInfo.Where += $" and ProjectCode like '%{SqlEscape(ProjectCode)}%'";
            }
            if (!string.IsNullOrEmpty(UserCode))
            {
                // Projects already bound to this user in T_WT_UserProject are excluded, so the
                // list offers only projects not yet assigned.
                pageInfo.Where += $" and ProjectGuid not in (select ProjectGuid from T_WT_UserProject where isdel=0 and UserCode='{SqlEscape(UserCode)}')";
            }
            return pageInfo;
        }

        /// <summary>根据RowID取项目信息</summary>
        public DataRow GetProjectModelByCode(string rowID, string fc)
        {
            // RowID is compared as a quoted string; the first match is returned, or null when
            // there is none.
            DataTable dt = SQLObbeVik.QueryTable($"SELECT * FROM T_SYS_Project WHERE IsDel=0 AND RowID='{SqlEscape(rowID)}' AND FC='{SqlEscape(fc)}'");
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        private static string SqlEscape(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
