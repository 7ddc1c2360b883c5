/*
 * Builds the SQL for a trial-total query in two forms. GetAll assembles a full statement and runs
 * it through SQLObbeVik.QueryTable to return a DataTable. GetPageInfo puts the same filters into a
 * PageInfo instead of running anything. Both add filters in the same order: the UserQueryWhere
 * base condition, an optional ZRCode equality, the caller's where fragment, then one LIKE per
 * non-empty public-column entry. Only literal values go through EscapeSql, so the where fragment
 * and the dictionary keys must already be SQL text, with the fragment starting with a conjunction
 * such as AND.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using ZrCommon;
using ZrDbComponent;
using ZR.Runtime;

namespace FenmeFen
{
    internal class BllQueryTrialTotal
    {
        public DataTable GetAll(string zrCode, string where, UserQueryWhere userQueryWhere,
            Dictionary<string, string> publicColumns_where)
        {
            StringBuilder sb = new StringBuilder();
            // The constant "1=1" lets every later filter begin with AND, whether or not any filter
            // came before it. The inner query selects SelectFields, and the outer query reads
            // SelectFieldsForHeadText from aa, so the head-text field list may only name columns
            // produced by SelectFields.
            sb.Append(string.Format("WITH aa AS ( SELECT {0} FROM {1} WHERE 1=1 {2}", userQueryWhere.SelectFields,
                userQueryWhere.Tables, userQueryWhere.Where));
            if (!string.IsNullOrEmpty(zrCode))
                sb.Append(string.Format(" AND T_CK_CheckCommonInfo.ZRCode ='{0}'", EscapeSql(zrCode)));

            if (!string.IsNullOrEmpty(where)) //查询条件
            {
                sb.Append(where);
            }
            //加上静态方案的查询条件
            if (publicColumns_where != null && publicColumns_where.Count > 0)
            {
                foreach (KeyValuePair<string, string> item in publicColumns_where)
                {
                    if (string.IsNullOrEmpty(item.Value)) continue;
                    // Empty values are skipped on the line above. For example, key "T.Name" with
                    // value "ab" appends " AND T.Name LIKE '%ab%' ".
                    sb.Append(" AND " + item.Key + " LIKE '%" + EscapeSql(item.Value) + "%' ");
                }
            }
            sb.Append(string.Format(") SELECT {0} FROM aa", userQueryWhere.SelectFieldsForHeadText));

            return SQLObbeVik.QueryTable(sb.ToString());
        }

        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <returns></returns>
        public PageInfo GetPageInfo(string zrCode, string where, UserQueryWhere userQueryWhere,
            Dictionary<string, string> publicColumns_where, string fc)
        {
            PageInfo p = new PageInfo();
            // The ordering is kept in two spellings. The bare SampleID form suits a query over
            // result columns, and the T_CK_CheckCommonInfo-qualified form suits the joined select.
            // Both put the highest SampleID first.
            p.OrderByFields = " ORDER BY SampleID desc";
            p.JoinSelectOrderByFields = " ORDER BY T_CK_CheckCommonInfo.SampleID desc";
            p.TableName = userQueryWhere.Tables;
            p.SelectFields = userQueryWhere.SelectFields;
            p.SelectFieldsForHeadText = userQueryWhere.SelectFieldsForHeadText;
            // Unlike GetAll, this always adds an FC equality. When fc is null, EscapeSql returns
            // null, string.Format renders it as empty, and the filter becomes FC=''.
            p.Where = string.Format(" WHERE T_CK_CheckCommonInfo.FC='{0}' {1} {2}", EscapeSql(fc), userQueryWhere.Where,
                string.IsNullOrEmpty(zrCode) ? "" : string.Format(" and T_CK_CheckCommonInfo.ZRCode ='{0}'", EscapeSql(zrCode)));

            if (!string.IsNullOrEmpty(where)) //查询条件
            {
                p.Where += where;
            }
            //加上静态方案的查询条件
            if (publicColumns_where != null && publicColumns_where.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> item in publicColumns_where)
                {
                    if (string.IsNullOrEmpty(item.Value)) continue;
                    sb.Append(" AND " + item.Key + " LIKE '%" + EscapeSql(item.Value) + "%' ");
                }
                p.Where += sb.ToString();
            }
            return p;
        }

        private static string EscapeSql(string value)
        {
            if (value == null) return null;
            // Doubling each single quote keeps the value inside its quoted literal, so "O'Neil"
            // becomes "O''Neil".
            return value.Replace("'", "''");
        }
    }
}
