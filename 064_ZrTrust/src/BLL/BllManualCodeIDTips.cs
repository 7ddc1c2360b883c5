/*
 * Finds the nearest earlier and nearest later manually coded, non-deleted record in
 * T_CK_CheckCommonInfo for a ZRCode and date, filtered by _fc. GetTrustInfo first widens the code
 * into its shared sample-number serial group, then getPrevNext builds one UNION query per
 * direction over every code in that group. The single sql buffer is reused by both queries, so
 * calls on one instance must not overlap.
 */
using System;
using System.Data;
using System.Text;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrSystemSet;

namespace ZrTrust.BLL
{
    /// <summary>
    /// 手动套号委托提示信息
    /// 上一份接收日期信息
    /// 下一份接收日期信息
    /// 
    /// 样品编号共用流水设置
    /// </summary>
    class BllManualCodeIDTips
    {
        /// <summary>
        /// Every query filters the FC column by this value, escaped with quote.
        /// </summary>
        readonly string _fc;

        /// <summary>
        /// Cleared before each query is built, so nothing carries over from an earlier call.
        /// </summary>
        StringBuilder sql;

        internal BllManualCodeIDTips(string fc)
        {
            _fc = fc;
            sql = new StringBuilder();
        }

        /// <summary>
        /// -1 means the setting has not been read yet. 1 or 0 caches the first read, so this
        /// instance never sees later changes to the setting.
        /// </summary>
        private int nowIDEqualsPrev = -1; // 当前委托书ID和上一个委托书ID是否相等配置项
        /// <summary>
        /// 当前委托书ID和上一个委托书ID是否相等配置项
        /// </summary>
        public bool IsNowIDEqualsPrev
        {
            get
            {
                if (nowIDEqualsPrev == -1)
                {
                    nowIDEqualsPrev = GetValue.GetBool(ConfigKey.委托界面手工套号委托信息提示栏当前委托书ID和上一个委托书ID相等) ? 1 : 0;
                }
                return nowIDEqualsPrev == 1;
            }
        }

        /// <summary>
        /// 取得委托书提示信息
        /// </summary>
        /// <param name="zrCode">自然人识别码</param>
        /// <param name="notTrustDate">委托书日期</param>
        /// <returns></returns>
        internal Tuple<DataTable, DataTable> GetTrustInfo(string zrCode, DateTime notTrustDate)
        {
            // 共用流水判断
            string[] shareSerialItems = getShareSerialItems(zrCode);
            // 上一个和下一个
            return getPrevNext(shareSerialItems, notTrustDate);
        }


        /// <summary>
        /// 上一个时间/ID,下一个时间/ID
        /// </summary>
        Tuple<DataTable, DataTable> getPrevNext(string[] zrCodes, DateTime notTrustDate)
        {
            // Each code gets its own TOP 1 newest row on or before the cutoff, and the outer TOP 1
            // picks the newest of those. For example, if A's latest row is on the 3rd and B's is
            // on the 5th, B's row is returned.
            sql.Clear().Append("WITH t AS(");
            for (int i = 0; i < zrCodes.Length; i++)
            {
                if (i > 0) sql.Append(" UNION ALL ");
                // Each branch is wrapped as derived table a because SQL Server rejects ORDER BY on
                // a bare UNION ALL member.
                sql.Append("SELECT * FROM(SELECT TOP 1 RowID,TrustDate,SampleID,TrustID,ReportID FROM T_CK_CheckCommonInfo WHERE")
                    .AppendFormat(" ZRCode='{0}'AND TrustDate<='{1}' AND FC='{2}'", quote(zrCodes[i]), notTrustDate.ToZrDateTime23Hour(), quote(_fc))
                    .Append("  AND IsManualCode=1 AND IsDel=0 ORDER BY TrustDate DESC,SampleID DESC) a");
            }
            sql.Append(")SELECT TOP 1 * FROM t ORDER BY TrustDate DESC,SampleID DESC");
            ZrLog4Net.File.WriteLine(sql.ToString());
            DataTable prev = SQLObbeVik.QueryTableWithArrayByte(sql.ToString());

            // This mirrors the previous query with > and ascending order, so a row exactly at the
            // cutoff counts only as previous.
            sql.Clear().Append("WITH t AS(");
            for (int i = 0; i < zrCodes.Length; i++)
            {
                if (i > 0) sql.Append(" UNION ALL ");
                sql.Append("SELECT * FROM(SELECT TOP 1 RowID,TrustDate,SampleID,TrustID,ReportID FROM T_CK_CheckCommonInfo WHERE")
                    .AppendFormat(" ZRCode='{0}'AND TrustDate>'{1}' AND FC='{2}'", quote(zrCodes[i]), notTrustDate.ToZrDateTime23Hour(), quote(_fc))
                    .Append("  AND IsManualCode=1 AND IsDel=0 ORDER BY TrustDate,SampleID) a");
            }
            sql.Append(")SELECT TOP 1 * FROM t ORDER BY TrustDate,SampleID");
            ZrLog4Net.File.WriteLine(sql.ToString());
            DataTable next = SQLObbeVik.QueryTableWithArrayByte(sql.ToString());

            return new Tuple<DataTable, DataTable>(prev, next);
        }

        /// <summary>
        /// 根据委托书的自然人识别码获得和委托书相关自然人识别码。
        /// </summary>
        /// <param name="zrCode"></param>
        /// <returns></returns>
        string[] getShareSerialItems(string zrCode)
        {
            // ShareSerialItems is a comma-separated list, and a code is matched only as a whole
            // item of that list.
            string sql = string.Format("SELECT ShareSerialItems FROM T_CK_ShareSerialConfig WHERE IsDel=0 AND FC='{0}' AND Classify='样品编号' AND (','+ShareSerialItems+',' LIKE '%,{1},%')", quote(_fc), quote(zrCode));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            // With no matching configuration, the code forms a group of one.
            if (dt == null || dt.Rows.Count == 0) return new string[] { zrCode };
            // If more than one active group contains the code, it is treated as a configuration
            // error rather than picking one.
            if (dt.Rows.Count > 1) throw new Exception("当前项目的样品编号共用流水设置存在重复。");
            // Items are split as stored and not trimmed, so "A,B" yields A and B.
            return dt.Rows[0]["ShareSerialItems"].ToString().Split(',');
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        static string quote(string value)
        {
            // Doubling single quotes lets the value sit inside a SQL string literal. Null passes
            // through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
