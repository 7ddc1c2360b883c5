/*
 * Reads trust data from T_CK_CheckCommonInfo, limited to one FC and to rows that are not deleted.
 * It sums amounts per trust ID, and finds the latest trust date for a whole FC, an account or a
 * business code. In share mode, the business-code lookup first finds that code's group in
 * T_CK_ShareSerialConfig and takes the latest date across every code in the group. Every string
 * placed in SQL passes through toSqlValue first. The date methods return DateTime.MinValue when
 * they find nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using BRARITOR.SystemExtendFunction;

namespace BRARITOR.Sample.Helpers
{
    /// <summary>
    /// 委托功能相关
    /// </summary>
    public static class Trust
    {
        /// <summary>
        /// 委托批量结算
        /// </summary>
        /// <param name="trustIDs"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public static Dictionary<string, decimal> GetTrustAmount(string[] trustIDs, string fc)
        {
            StringBuilder sql = new StringBuilder();
            // A null Amount counts as zero, and each amount is cast to DECIMAL(18,2) before
            // summing. Example: amounts 10.5, NULL and 4 for one TrustID give 14.50.
            sql.Append("SELECT a.TrustID,SUM(CAST(ISNULL(Amount, '0') AS DECIMAL(18,2))) FROM T_CK_CheckCommonInfo a")
                .Append(" INNER JOIN ");
            // Joins the rows against a derived table, aliased b, that AppendTable builds from
            // trustIDs; the ON clause below expects its column keyid. Only trusts present in both
            // come back.
            sql.AppendTable(trustIDs, "b");
            sql.Append(" ON a.TrustID=b.keyid")
                .AppendFormat(" WHERE a.FC='{0}' AND a.IsDel=0 GROUP BY a.TrustID", toSqlValue(fc));
            DataTable data = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            // No matching rows gives null rather than an empty dictionary, so callers must check
            // for null.
            if (data.NotHasRows()) return null;
            // GROUP BY TrustID yields one row per trust, so each dictionary key is distinct. Trust
            // IDs with no rows are absent rather than mapped to zero.
            return data.AsEnumerable().ToDictionary(x => x[0].ToString(), x => x[1].ObjectToDecimal());
        }

        /// <summary>
        /// 获取最大委托日期，取不到返回 DateTime.MinValue
        /// </summary>
        /// <param name="fc">客户端识别码（FC）</param>
        /// <returns></returns>
        public static DateTime GetMaxTrustDate(string fc)
        {
            string sql = string.Format("SELECT MAX(TrustDate) TrustDate FROM T_CK_CheckCommonInfo WHERE FC='{0}' AND IsDel=0", toSqlValue(fc));
            DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows()) return DateTime.MinValue;
            // MAX without GROUP BY returns one row, holding NULL when nothing matches; here that
            // value goes straight to ObjectToDate, whereas the overloads below test for DBNull
            // first.
            return dt.Rows[0][0].ObjectToDate();
        }

        /// <summary>
        /// 获取最大委托日期，取不到返回 DateTime.MinValue
        /// </summary>
        /// <param name="ac">账号</param>
        /// <param name="fc">客户端识别码（FC）</param>
        /// <returns></returns>
        public static DateTime GetMaxTrustDate(string ac, string fc)
        {
            string sql = string.Format("SELECT MAX(TrustDate) TrustDate FROM T_CK_CheckCommonInfo WHERE AccountNumber='{0}' AND FC='{1}' AND IsDel=0", toSqlValue(ac), toSqlValue(fc));
            DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            // A NULL maximum, meaning the account has no live rows, falls through to
            // DateTime.MinValue.
            if (dt.HasRows() && dt.Rows[0][0] != null && dt.Rows[0][0] != DBNull.Value)
                return dt.Rows[0][0].ObjectToDate();
            return DateTime.MinValue;
        }

        /// <summary>
        /// 获取最大委托日期，取不到返回 DateTime.MinValue
        /// </summary>
        /// <param name="zrCode">业务编号</param>
        /// <param name="isShareCK">是否共享检验编号</param>
        /// <param name="fc">客户端识别码（FC）</param>
        /// <returns></returns>
        public static DateTime GetMaxTrustDate(string zrCode, bool isShareCK, string fc)
        {
            // The group lookup runs only when the caller asks for sharing and the application
            // setting IsTrustIDByZrCode is on; otherwise only this code is queried.
            if (isShareCK && ZrApplicationMap.ApplicationData.IsTrustIDByZrCode)
            {
                // The LIKE pattern matches the code as the first item, a middle item or the
                // last item of the comma list. It matches only the whole item, not a code that
                // has this one as a prefix or suffix.
                string sql = string.Format("SELECT ShareSerialItems FROM T_CK_ShareSerialConfig WHERE Classify='委托编号' AND FC='{0}' AND IsDel=0 AND (',' + ShareSerialItems + ',') LIKE '%,{1},%'", toSqlValue(fc), toSqlValue(zrCode));
                // GetSingle's result is read as one comma-separated list of codes; the list
                // contains zrCode itself, since the LIKE matched it.
                var zrCodes = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
                if (zrCodes.IsNotBlank())
                {
                    // Example: "A1,A2,A3" becomes three codes, and the latest date among all three
                    // is returned.
                    string[] zrCodesArr = zrCodes.SplitComma();
                    if (zrCodesArr.HasItem())
                        return getMaxTrustDate(zrCodesArr, fc);
                }
            }
            // Reached when sharing is off, no group row exists, or the group list yields no codes.
            return getMaxTrustDate(zrCode, fc);
        }

        private static DateTime getMaxTrustDate(string zrCode, string fc)
        {
            string sql = string.Format("SELECT MAX(TrustDate) TrustDate FROM T_CK_CheckCommonInfo WHERE ZRCode='{0}' AND FC='{1}' AND IsDel=0", toSqlValue(zrCode), toSqlValue(fc));
            DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.HasRows() && dt.Rows[0][0] != null && dt.Rows[0][0] != DBNull.Value)
                return dt.Rows[0][0].ObjectToDate();
            return DateTime.MinValue;
        }

        private static DateTime getMaxTrustDate(string[] zrCodes, string fc)
        {
            StringBuilder sql = new StringBuilder();
            // Builds one MAX query per code joined by UNION ALL inside a CTE, then takes MAX over
            // those results. Example: codes A and B give "WITH temp AS(SELECT ...'A'... UNION ALL
            // SELECT ...'B'...)SELECT MAX(TrustDate) TrustDate FROM temp". The caller passes a
            // non-empty array; with zero codes the CTE body would be empty.
            sql.Append("WITH temp AS(");
            for (int i = 0; i < zrCodes.Length; i++)
            {
                sql.AppendFormat("SELECT MAX(TrustDate) TrustDate FROM T_CK_CheckCommonInfo WHERE ZRCode='{0}' AND FC='{1}' AND IsDel=0", toSqlValue(zrCodes[i]), toSqlValue(fc));
                if (i < zrCodes.Length - 1)
                    sql.Append(" UNION ALL ");
            }
            // NULL maxima from codes with no rows are ignored by the outer MAX, unless every code
            // has none.
            sql.Append(")SELECT MAX(TrustDate) TrustDate FROM temp");
            DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            if (dt.NotHasRows()) return DateTime.MinValue;
            return dt.Rows[0][0].ObjectToDate();
        }

        /// <summary>
        /// 转义 SQL 字符串值中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string toSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
