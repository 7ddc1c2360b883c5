/*
 * Builds filter descriptions and lookups for the T_Log_Operate operation log, always scoped to one
 * FC value. GetLogs runs no query: it returns a PageInfo carrying the table, columns, ordering and
 * a WHERE clause for a paging caller to execute. GetLogType runs its own query for the distinct
 * operation types. Both embed text values as quoted SQL literals after passing them through
 * SqlText.
 */
using ZrDbComponent;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace ZrCommon
{
    public class BllLog
    {
        /// <summary>
        /// 获取日志信息
        /// </summary>
        /// <param name="LogType">日志类型</param>
        /// <param name="LoginUserName">登录账户名称</param>
        /// <param name="LogContent">操作内容</param>
        /// <param name="DateTime1">操作时间大于等于</param>
        /// <param name="DateTime2">操作时间小于</param>
        public PageInfo GetLogs(string LogType, string LoginUserName, string LogContent, DateTime? DateTime1, DateTime? DateTime2,string fc)
        {
            PageInfo pageInfo = new PageInfo();
            //排序字段，不可缺少
            pageInfo.OrderByFields = " order by RowID";

            //选择字段，*可以改成字段
            pageInfo.SelectFields = "*";

            pageInfo.TableName = "T_Log_Operate";

            // The clause always starts with the FC filter, so each optional condition below can
            // simply append itself with a leading AND.
            StringBuilder where = new StringBuilder();
            where.Append("where FC='"+SqlText(fc)+"'");

            // The value "全部" means no type filter, so choosing it in a type list returns every
            // type.
            if (!string.IsNullOrEmpty(LogType) && LogType != "全部")
            {
                where.Append(string.Format(" AND OperationType ='{0}'", SqlText(LogType)));
            }

            if (!string.IsNullOrEmpty(LoginUserName))
            {
                where.Append(string.Format(" AND LoginUserName like '%{0}%'", SqlText(LoginUserName)));
            }

            if (!string.IsNullOrEmpty(LogContent))
            {
                where.Append(string.Format(" AND OperationContent like '%{0}%'", SqlText(LogContent)));
            }

            // The bounds form a half-open range: DateTime1 is inclusive and DateTime2 exclusive,
            // so consecutive ranges never share a row.
            if (DateTime1.HasValue)
            {
                where.Append(string.Format(" AND OperationTime>='{0}'", DateTime1.Value.ToZrDateTimeAndSecond()));
            }
            if (DateTime2.HasValue)
            {
                where.Append(string.Format(" AND OperationTime<'{0}'", DateTime2.Value.ToZrDateTimeAndSecond()));
            }
            pageInfo.Where = where.ToString();
            return pageInfo;
        }

        public List<string> GetLogType(string fc)
        {
            string sql = string.Format("SELECT DISTINCT OperationType from T_Log_Operate where FC='"+SqlText(fc)+"' ORDER BY OperationType");
            DataTable dt = SQLObbeVik.QueryTable(sql);
            List<string> listLogTypes = new List<string>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Null cells come back as DBNull rather than null, so they pass this check and
                    // are added as an empty string.
                    object text = dt.Rows[i]["OperationType"];
                    if (text != null)
                    {
                        listLogTypes.Add(text.ToString());
                    }
                }
            }

            return listLogTypes;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal; for example,
        /// O'Neil becomes O''Neil. Null stays null and formats as nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
