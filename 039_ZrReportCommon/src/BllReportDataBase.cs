/*
 * Builds and runs the SQL that loads sample data for reports and decides which report templates
 * apply to a sample. GetTableName produces a comma-separated table list that the query builders
 * split again. The first table is the anchor that every other table is tied to by SampleId and FC
 * in the WHERE clause. T_CK_TrustConfirm is skipped there and later turned into a LEFT JOIN by
 * text replacement. Loading by trust ID falls back to one query per table, merged together.
 * GetNeedTemplates substitutes the age into each template's UseWhere condition and keeps templates
 * that ExcuteWhere finds true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ZR.Runtime;
using ZrLog4Net;
using BRARITOR.SystemExtendFunction;
namespace ZrReportCommon
{
    public static class BllReportDataBase
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
        /// O'Brien becomes O''Brien. A null input returns null, which string interpolation renders
        /// as an empty string.
        /// </summary>
        internal static string SqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        public static string GetTableName(string ZrCode, string fc)
        {
            // The literals 公共 or Currency get the three fixed tables without consulting the
            // per-code table list.
            if (ZrCode == "公共" || ZrCode == "Currency")
                return "T_CK_CheckCommonInfo,T_CK_CheckFlowInfo,T_CK_TrustConfirm";

            var names = BRARITOR.Sample.Extend.Extend.TableNames(ZrCode, fc);
            // With no extra tables the result omits T_CK_TrustConfirm, so later queries build a
            // plain two-table join. Otherwise the extra names follow the three fixed ones, e.g.
            // T_CK_CheckCommonInfo,T_CK_CheckFlowInfo,T_CK_TrustConfirm,X,Y.
            if (names == null || names.Count == 0)
            {
                return "T_CK_CheckCommonInfo,T_CK_CheckFlowInfo";
            }
            else
            {
                return "T_CK_CheckCommonInfo,T_CK_CheckFlowInfo,T_CK_TrustConfirm," + string.Join(",", names);
            }
        }

        /// <summary>
        /// Unlike the two-argument overload, T_CK_TrustConfirm is always included here.
        /// </summary>
        public static string GetTableName(string zrCode, string fc, string trustID)
        {
            List<string> names = new List<string>();
            names.Add("T_CK_CheckCommonInfo");
            names.Add("T_CK_CheckFlowInfo");
            names.Add("T_CK_TrustConfirm");


            var ns2 = BRARITOR.Sample.Extend.Extend.TrustID2TableNames(trustID, zrCode, fc);
            // The trust-based list is tried first and the code-level list only when it has no
            // items. If both are empty, only the three fixed names remain.
            if (ns2.NotHasItem()) ns2 = BRARITOR.Sample.Extend.Extend.TableNames(zrCode, fc);
            if (ns2.HasItem())
                names.AddRange(ns2);
            return string.Join(",", names);
        }


        /// <summary>
        /// 模板指定了某个龄期时，如果指定了不同的龄期数，将替换相应的龄期
        /// </summary>
        public static string CommonUseWhereReplace(string useWhere, string ageDay)
        {
            // A condition such as @Day='7d' or @Day!='7d' compares the placeholder with a fixed
            // age literal. Only the @Day token is swapped, and $2$3 keeps the operator and
            // literal, so ageDay '28d' turns @Day='7d' into '28d'='7d'.
            if (Regex.IsMatch(useWhere, @"@Day!?="))
            {
                return Regex.Replace(useWhere, @"(@Day)(!?=)('\d*[d,h]')", ageDay + "$2$3");
            }

            else
            {
                // Without such a comparison every @Day is replaced as plain text, so ageDay must
                // already carry any quotes the SQL needs.
                return useWhere.Replace("@Day", ageDay.ToString());
            }
        }

        /// <summary>
        /// 模板指定了某个龄期时，如果指定了不同的龄期数，将替换相应的龄期
        /// </summary>
        /// <param name="IsValid">标识提示的龄期编码与设置的龄期值是否匹配,true 表示不匹配</param>
        public static string UseWhereReplace(string UseWhere, string Day, bool IsValid = false)
        {

            if (Regex.IsMatch(UseWhere, @"@Day!?="))
            {
                // When IsValid is true each placeholder comparison becomes 1=1, so the age no
                // longer filters the template. Otherwise Day replaces the placeholder as in
                // CommonUseWhereReplace.
                if (IsValid)
                {
                    return Regex.Replace(UseWhere, @"(@Day)(!?=)('\d*[d,h]')", "1=1");
                }
                else
                {
                    return Regex.Replace(UseWhere, @"(@Day)(!?=)('\d*[d,h]')", Day + "$2$3");
                }
            }

            else
            {
                // IsValid has no effect on this branch.
                return UseWhere.Replace("@Day", Day.ToString());
            }
        }

        public static DataTable GetSampleDataBySampleId(string tableNames, string sampleID, string fc)
        {
            // The split list drives the join conditions, while the unsplit string is still used as
            // the FROM list.
            List<string> tables = tableNames.Split(',').ToList();
            var sql = getSqlBySampleId(tableNames, tables, sampleID, fc);
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        private static string getSqlBySampleId(string tableNames, List<string> tables, string sampleID, string fc)
        {
            string sql = "";
            // Every table after the first is tied to the first by SampleId and FC and filtered on
            // its own isdel. The sample, IsDel and FC filter applies to the first table only. For
            // A,B this gives: select * from A,B where A.SampleId=B.SampleId AND B.isdel=0 AND
            // A.FC=B.FC AND A.SampleId='s' and A.IsDel=0 AND A.FC='f'.
            if (tables.Count > 1)
            {
                StringBuilder joinSql = new StringBuilder();
                joinSql.Append(" where ");
                for (int i = 1; i < tables.Count; i++)
                {
                    // T_CK_TrustConfirm gets no condition here because it is joined separately
                    // below.
                    if (tables[i].Contains("T_CK_TrustConfirm"))
                    {
                        continue;

                    }
                    else
                        joinSql.Append($"{tables[0]}.SampleId={tables[i]}.SampleId AND {tables[i]}.isdel=0 AND {tables[0]}.FC={tables[i]}.FC AND ");
                }
                sql = $"select * from {tableNames} {joinSql} {tables[0]}.SampleId='{SqlValue(sampleID)}' and {tables[0]}.IsDel=0 AND {tables[0]}.FC='{SqlValue(fc)}'";
                // The ,T_CK_TrustConfirm entry becomes a LEFT JOIN on zrcode, fc and SampleID
                // against T_CK_CheckFlowInfo, so samples with no trust-confirm row still come
                // back. This needs T_CK_CheckFlowInfo in the list and T_CK_TrustConfirm placed
                // after the first name.
                if (sql.Contains(",T_CK_TrustConfirm"))
                {
                    sql = sql.Replace(",T_CK_TrustConfirm", @" left join T_CK_TrustConfirm on T_CK_TrustConfirm.zrcode=T_CK_CheckFlowInfo.zrcode and T_CK_TrustConfirm.fc=T_CK_CheckFlowInfo.fc and T_CK_TrustConfirm.SampleID=T_CK_CheckFlowInfo.SampleID");
                }
            }
            else
            {
                // A single table needs no join, so unqualified column names are used.
                sql = $"select *  from {tableNames} WHERE SampleId='{SqlValue(sampleID)}' and IsDel=0 AND FC='{SqlValue(fc)}'";
            }
            return sql;
        }

        public static DataTable GetSampleDataByTrustID(string tableName, string trustID, string fc, string zrcode)
        {
            List<string> tables = tableName.Split(',').ToList();
            try
            {
              
                // Extra logging is written only for the code ZE21001.
                if (zrcode == "ZE21001")
                {
                    File.WriteLine("砌墙钻 GetSampleDataByTrustID");
                }

                var sql = getSqlByTrustId(tableName, tables, trustID, fc);
                if (zrcode == "ZE21001")
                {
                    File.WriteLine("GetSampleDataByTrustID sql:" + sql);
                }

                var dt = SQLObbeVik.QueryTableWithArrayByte(sql);

                // An empty or null result, like an exception below, switches to the per-table
                // fallback. That fallback's result is returned even if it is null too.
                if ((dt == null || dt.Rows.Count == 0))
                {
                    File.WriteLine($"GetSampleDataByTrustID 无数据，第二方案获取数据。zrcode:{zrcode}, is 砌墙钻={zrcode == "ZE21001"}");
                    return getDataTableByTrustId(tableName, tables, trustID, fc, zrcode);
                }
                else return dt;
            }
            catch (Exception ex)
            {
                File.WriteLine($"GetSampleDataByTrustID 异常，第二方案获取数据。zrcode:{zrcode}, is 砌墙钻={zrcode == "ZE21001"}。异常信息:{ex.ToString()}");
                return getDataTableByTrustId(tableName, tables, trustID, fc, zrcode);
            }
        }

        /// <summary>
        /// Same join rules as getSqlBySampleId, but filtered by TrustID on the first table and
        /// ordered by its SampleId, so a trust's rows come back grouped per sample.
        /// </summary>
        private static string getSqlByTrustId(string tableName, List<string> tables, string trustID, string fc)
        {
            string sql = "";
            if (tables.Count > 1)
            {
                StringBuilder joinSql = new StringBuilder();
                joinSql.Append(" where ");
                for (int i = 1; i < tables.Count; i++)
                {
                    if (tables[i].Contains("T_CK_TrustConfirm"))
                    {
                        continue;

                    }
                    else
                        joinSql.Append($"{tables[0]}.SampleId={tables[i]}.SampleId AND {tables[i]}.IsDel=0 AND {tables[0]}.FC={tables[i]}.FC AND ");
                }

                sql = $"select * from {tableName} {joinSql} {tables[0]}.TrustID='{SqlValue(trustID)}' and {tables[0]}.IsDel=0 AND {tables[0]}.FC='{SqlValue(fc)}' order by {tables[0]}.SampleId";
                if (sql.Contains(",T_CK_TrustConfirm"))
                {
                    sql = sql.Replace(",T_CK_TrustConfirm", @" left join T_CK_TrustConfirm on T_CK_TrustConfirm.zrcode=T_CK_CheckFlowInfo.zrcode and T_CK_TrustConfirm.fc=T_CK_CheckFlowInfo.fc and T_CK_TrustConfirm.SampleID=T_CK_CheckFlowInfo.SampleID");
                }
            }
            else
            {
                sql = $"select *  from {tableName} WHERE TrustID ='{SqlValue(trustID)}' and isdel=0 AND FC='{SqlValue(fc)}' order by SampleId";
            }
            return sql;
        }

        /// <summary>
        /// Sends one SELECT per table in a single batch. Tables with a TrustID column are filtered
        /// by it directly. The others are filtered by the trust's sample IDs, which are fetched
        /// once, when the first such table is met.
        /// </summary>
        private static DataTable getDataTableByTrustId(string tableName, List<string> tables, string trustID, string fc, string zrcode)
        {
            // Checks the syscolumns catalog for a TrustID column and caches the answer per table
            // name, with 1800 as the expiry argument, so repeated calls skip the catalog query.
            Func<string, bool> hasTrustID = delegate (string tn)
            {
                if (ZrCache.Helper.Exists(ZrCache.Domain.Tables, tn))
                {
                    return ZrCache.Helper.Get(ZrCache.Domain.Tables, tn).ObjectToBool();
                }
                else
                {
                    var result = SQLObbeVik.GetSingle($"SELECT 1 FROM syscolumns WHERE name='TrustID' and id=OBJECT_ID('{SqlValue(tn)}')").ObjectToBool();
                    ZrCache.Helper.Set(ZrCache.Domain.Tables, tn, result, 1800);
                    return result;
                }
            };
            string[] sampleIDs = null;
            var sbSql = new StringBuilder();
            for (int i = 0; i < tables.Count; i++)
            {
                if (hasTrustID(tables[i]))
                {
                    sbSql.AppendFormat("SELECT * FROM {0} WHERE IsDel=0 AND FC='{1}' AND TrustID='{2}';", tables[i], SqlValue(fc), SqlValue(trustID));
                }
                else
                {
                    if (sampleIDs == null)
                        sampleIDs = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, zrcode, fc, true);
                    // For IDs a and b the list renders as IN('a','b'), with quotes in each ID
                    // doubled first.
                    sbSql.AppendFormat("SELECT * FROM {0} WHERE IsDel=0 AND FC='{1}' AND SampleID IN('{2}');", tables[i], SqlValue(fc), string.Join("','", sampleIDs.Select(SqlValue)));
                }
            }
            var dstemp = SQLObbeVik.QueryDataSetWithArrayByte(sbSql.ToString());
            // No result sets give null; otherwise the sets are combined by the DataSet's Merge
            // extension.
            if (dstemp == null || dstemp.Tables.Count == 0) return null;
            return dstemp.Merge();
        }

        /// <summary>
        /// Tests every template row against every sample. A template with an empty UseWhere is
        /// always added; one with a condition is added when ExcuteWhere finds it true for that
        /// sample. A ModelGuid is appended once per matching sample, so two samples add an
        /// unconditional template twice.
        /// </summary>
        public static List<string> GetNeedTemplates(DataTable dt, string tableNames, List<string> sampleIDs, string fc)
        {
            List<string> needModelIDs = new List<string>();
            for (int i = 0; i < sampleIDs.Count; i++)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string useWhere = dt.Rows[j]["UseWhere"].ToString();
                    if (!string.IsNullOrEmpty(useWhere))
                    {
                        bool isok = BllReportDataBase.ExcuteWhere(tableNames, useWhere, sampleIDs[i], fc);
                        if (isok)
                        {
                            needModelIDs.Add(dt.Rows[j]["ModelGuid"].ToString());
                        }
                    }
                    else
                    {
                        needModelIDs.Add(dt.Rows[j]["ModelGuid"].ToString());
                    }
                }
            }

            return needModelIDs;
        }

        public static List<string> GetNeedTemplates(DataTable dt, string tableNames, string sampleID, string ageDay, string fc)
        {
            List<string> needModelIDs = new List<string>();
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                string useWhere = dt.Rows[j]["UseWhere"].ToString();
                if (!string.IsNullOrEmpty(useWhere))
                {
                    // The age is quoted first, so 28d turns @Day='7d' into '28d'='7d'. The
                    // database then evaluates that as false, keeping only templates whose literal
                    // equals the age.
                    useWhere = UseWhereReplace(useWhere, "'" + SqlValue(ageDay) + "'");
                    bool isok = BllReportDataBase.ExcuteWhere(tableNames, useWhere, sampleID, fc);
                    if (isok)
                    {
                        needModelIDs.Add(dt.Rows[j]["ModelGuid"].ToString());
                    }
                }
                else
                {
                    needModelIDs.Add(dt.Rows[j]["ModelGuid"].ToString());
                }
            }

            return needModelIDs;
        }

        /// <summary>
        /// 判断模板条件是否为龄期比较，
        /// Item1:是否为龄期条件，
        /// Item2:龄期是否匹配
        /// </summary>
        public static Tuple<bool, bool> ExcuteDayWhere(string SqlWhere)
        {
            // Matches a condition that is exactly two quoted age literals joined by =, as
            // UseWhereReplace produces. '28d'='28d' gives (true, true), '28d'='7d' gives (true,
            // false), and anything else gives (false, false).
            string regStr = @"^\'(\d*[d,h])\'=\'(\d*[d,h])\'$";
            if (Regex.IsMatch(SqlWhere, regStr))
            {
                GroupCollection GroupDay = Regex.Match(SqlWhere, regStr).Groups;

                return new Tuple<bool, bool>(true, GroupDay[1].Value == GroupDay[2].Value);
            }
            else
                return new Tuple<bool, bool>(false, false);
        }

        /// <summary>
        /// 是否结果符合条件
        /// </summary>
        public static bool ExcuteWhere(string tableNames, string sqlWhere, string sampleId, string fc)
        {
            string sql = "";
            List<string> tables = tableNames.Split(',').ToList();
            if (tables.Count > 1)
            {
                var sb = new StringBuilder(" where ");
                for (int i = 1; i < tables.Count; i++)
                {
                    if (tables[i].Contains("T_CK_TrustConfirm"))
                    {
                        continue;

                    }
                    else
                        sb.Append($"{tables[0]}.SampleId={tables[i]}.SampleId AND {tables[i]}.isdel=0 AND {tables[0]}.FC={tables[i]}.FC AND ");
                }
                // select top 1 1 yields a single 1 when any joined row meets both the sample
                // filter and the template condition. The parentheses keep an OR inside sqlWhere
                // from widening the sample filter.
                sql = $"select top 1 1 from {tableNames} {sb.ToString()} {tables[0]}.SampleId='{SqlValue(sampleId)}' AND {tables[0]}.IsDel=0 AND {tables[0]}.FC='{SqlValue(fc)}' AND ({sqlWhere})";
                if (sql.Contains(",T_CK_TrustConfirm"))
                {
                    sql = sql.Replace(",T_CK_TrustConfirm", @" left join T_CK_TrustConfirm on T_CK_TrustConfirm.zrcode=T_CK_CheckFlowInfo.zrcode and T_CK_TrustConfirm.fc=T_CK_CheckFlowInfo.fc and T_CK_TrustConfirm.SampleID=T_CK_CheckFlowInfo.SampleID");
                }
            }

            else
            {
                sql = $"select top 1 1  from {tableNames} WHERE ({sqlWhere}) and SampleId='{SqlValue(sampleId)}' and IsDel=0 AND FC='{SqlValue(fc)}'";
            }

            try
            {
                // A non-empty scalar means a row matched. A null result or any exception counts as
                // no match.
                string result = SQLObbeVik.GetSingleIgnoreError(sql).ObjectToString();

                return !string.IsNullOrEmpty(result);

            }
            catch
            {
                return false;
            }
        }
    }
}
