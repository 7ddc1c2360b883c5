/*
 * Loads the property configuration rows for one code from T_IFC_SamplePropertyConfig into
 * ConfigModel objects. It also builds SQL fragments that pick a default table and filter by sample
 * ids. Queries are assembled by string concatenation, and quoted values pass through EscapeSql so
 * embedded single quotes are doubled. GetConfigs logs its SQL through LogService and runs it via
 * Runtime.InitParam.QueryTable, so that runtime must be initialised first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ObbeVik.Infrastructure;
using ObbeVik.Infrastructure.Models;
using ObbeVik.Infrastructure.Extend;
using ObbeVik.Infrastructure.Enums;

namespace JalleLor.DataInputService
{
    public class BaseService
    {
        /// <summary>
        /// Returns null rather than an empty array when no rows match. The finished query text is
        /// handed back through sql whether or not rows are found.
        /// </summary>
        public ConfigModel[] GetConfigs(string zrCode, bool isInputModel, out string sql)
        {
            //检测参数配置表(重点：T_IFC_SamplePropertyConfig)
            sql = @"SELECT * FROM T_IFC_SamplePropertyConfig WHERE ZrCode='" + EscapeSql(zrCode) + @"' AND IsDel=0";
            // In input mode only rows with ControlType above zero are kept.
            if (isInputModel)
                sql += " AND ControlType>0";
            // ORDER BY is appended last so it follows every WHERE condition, and the array order
            // therefore follows ShowOrder.
            sql += " ORDER BY ShowOrder";
            // The SQL is logged before it runs, so it is recorded even if QueryTable throws.
            LogService.WriteAllText(MarkEnum.QueryTable, "QueryTable", sql);
            var dtConfigs = Runtime.InitParam.QueryTable(sql);
            if (dtConfigs == null || dtConfigs.Rows.Count == 0)
                return null;
            // One ConfigModel is built per row at the same index, so the array length equals the
            // row count.
            var m_Configs = new ConfigModel[dtConfigs.Rows.Count];
            for (var i = 0; i < dtConfigs.Rows.Count; i++)
            {
                m_Configs[i] = new ConfigModel()
                {
                    ZrCode = zrCode,
                    ConfigId = dtConfigs.Rows[i]["ConfigId"].CastTo<long>(),
                    CheckClassName = dtConfigs.Rows[i]["CheckClassName"].CastTo<string>().Trim(),
                    UseFieldName = dtConfigs.Rows[i]["UseFieldName"].CastTo<string>().Trim(),
                    UseFieldText = dtConfigs.Rows[i]["UseFieldText"].CastTo<string>().Trim(),
                    UseDefalutValue = dtConfigs.Rows[i]["UseDefalutValue"].CastTo<string>().Trim(),
                    UseFieldUnit = dtConfigs.Rows[i]["UseFieldUnit"].CastTo<string>().Trim(),
                    UseFieldType = dtConfigs.Rows[i]["UseFieldType"].CastTo<string>().Trim(),
                    UseTableName = dtConfigs.Rows[i]["UseTableName"].CastTo<string>().Trim(),
                    UseFieldResultName = dtConfigs.Rows[i]["UseFieldResultName"].CastTo<string>().Trim(),
                    UseWhere = dtConfigs.Rows[i]["UseWhere"].CastTo<string>().Trim(),
                    UseWhere2 = dtConfigs.Rows[i]["UseWhere2"].CastTo<string>().Trim(),
                    UseDays = dtConfigs.Rows[i]["UseDays"].CastTo<string>().Trim(),

                    FirstCode = dtConfigs.Rows[i]["FirstCode"].CastTo<string>().Trim(),
                    SecondCode = dtConfigs.Rows[i]["SecondCode"].CastTo<string>().Trim(),
                    ThirdCode = dtConfigs.Rows[i]["ThirdCode"].CastTo<string>().Trim(),
                    FourthCode = dtConfigs.Rows[i]["FourthCode"].CastTo<string>().Trim(),
                    ShowOrder = dtConfigs.Rows[i]["ShowOrder"].CastTo<int>(),
                    CurveOrder = dtConfigs.Rows[i]["CurveOrder"].CastTo<int>(),
                    CurveMaxValue = dtConfigs.Rows[i]["CurveMaxValue"].CastTo<string>().Trim(),
                    ControlType = dtConfigs.Rows[i]["ControlType"].CastTo<int>(),
                    EnumValue = dtConfigs.Rows[i]["EnumValue"].CastTo<string>().Trim(),
                    FC = dtConfigs.Rows[i]["FC"].CastTo<string>().Trim(),
                };
            }
            return m_Configs;
        }
        /// <summary>
        /// 设置默认表名
        /// </summary>
        public string GetFirstTable(string[] tables)
        {
            // When NotHasItem reports no items, null is returned. A single table is returned
            // unchanged, even T_Department.
            if (tables.NotHasItem())
                return null;
            if (tables.Length == 1)
                return tables[0];
            // Only the first table that is not T_Department is examined and returned at once,
            // either as is or with a number from 1 to 10 removed. If every table is T_Department
            // the loop ends and null is returned.
            for (int i = 0; i < tables.Length; i++)
            {
                if (tables[i].IsEqualIgnoreCase("T_Department")) continue;
                for (int k = 1; k < 11; k++)
                {
                    // k counts upward, so "T_A11" matches k=1 and becomes "T_A", while "T_A10"
                    // matches only at k=10 and also becomes "T_A". Replace removes every
                    // occurrence of the digits, so "T_1A1" becomes "T_A".
                    if (tables[i].EndsWith(k.ToString())) return tables[i].Replace(k.ToString(), "");
                }
                return tables[i];
            }
            return null;
        }
        /// <summary>
        /// INNER JOIN 全部PKey，进行全部查询，以免丢失数据
        /// </summary>
        public void SqlJoinSampleId(StringBuilder sql, IList<string> sampleIds, string tableName)
        {
            // sampleIds must hold at least one id, since index 0 is read without a check. Each id
            // becomes a one-row SELECT joined by UNION ALL, so repeated ids stay and multiply
            // joined rows. For ids a and b on table T it appends: INNER JOIN (SELECT * FROM
            // (SELECT 'a' AS sid UNION ALL SELECT 'b' AS sid)sids2) sids ON T.SampleId=sids.sid.
            sql.Append(" INNER JOIN (SELECT * FROM (")
                .AppendFormat("SELECT '{0}' AS sid", EscapeSql(sampleIds[0]));
            for (int i = 1; i < sampleIds.Count; i++)
            {
                sql.AppendFormat(" UNION ALL SELECT '{0}' AS sid", EscapeSql(sampleIds[i]));
            }
            sql.Append(")sids2) sids")
                .AppendFormat(" ON {0}.SampleId=sids.sid", tableName);
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so O'B becomes O''B; null is
        /// returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
