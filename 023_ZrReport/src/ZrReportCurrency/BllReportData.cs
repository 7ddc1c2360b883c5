/*
 * Reads check records for report generation by building SQL text with string.Format and running it
 * through SQLObbeVik. Quote doubles the single quotes in every value placed into a literal.
 * GetData and GetDataByTrustID inner-join the common, flow and currency info tables on sample ID
 * and FC. GetDataByTrustIDXls left-joins only the flow table, and GetTagCurrency loads active
 * Currency report data models.
 */
using System;
using System.Linq;
using System.Data;
using BRARITOR.Model;
using ZR.Runtime;

namespace ZrReportCurrency
{
    public class BllReportData
    {
        private static string Quote(string value)
        {
            // For example, O'Brien becomes O''Brien, which SQL reads back as O'Brien inside the
            // quoted literal.
            return value == null ? null : value.Replace("'", "''");
        }

        public static DataRow GetData(string SampleID, string fc)
        {
            string sql = string.Format(@"SELECT * from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2,T_CK_CheckCurrencyCommonInfo t3
                        where t1.isdel=0 and t2.isdel=0 and t3.isdel=0 and t1.SampleID=t2.SampleID and t1.SampleID=t3.SampleID AND t1.SampleID='{0}' AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC='{1}'", Quote(SampleID), Quote(fc));

            var dt = SQLObbeVik.QueryTable(sql);
            // Returns only the first row. The query has no ORDER BY, so with several matches the
            // row chosen is not defined. Null means no table or no rows.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }

            return null;
        }

        public static DataTable GetDataByTrustID(string trustID, string fc)
        {
            string sql = string.Format(@"SELECT * from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2,T_CK_CheckCurrencyCommonInfo t3
                        where  t1.isdel=0 and t2.isdel=0 and t3.isdel=0 and t1.SampleID=t2.SampleID  AND t1.FC=t2.FC AND t1.FC=t3.FC AND t1.FC='{1}' 
                and t1.SampleID=t3.SampleID AND t1.TrustID='{0}' order by t1.SampleID", Quote(trustID), Quote(fc));

            var dt = SQLObbeVik.QueryTable(sql);
            // An empty result comes back as null rather than as an empty table, so callers must
            // check for null.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt;
            }

            return null;
        }

        public static DataTable GetDataByTrustIDXls(string trustID, string fc, string zrCode)
        {
            // The LEFT JOIN keeps samples that have no flow row, and their t2 columns come back
            // null. Matching on isdel joins only non-deleted flow rows, because t1.isdel is 0.
            string sql = string.Format(@"SELECT * from T_CK_CheckCommonInfo t1 LEFT JOIN T_CK_CheckFlowInfo t2
                        ON t1.SampleGuid=t2.SampleGuid AND t1.FC=t2.FC AND t1.ZRCode=t2.ZRCode AND t1.isdel=t2.isdel
                        where  t1.isdel=0  AND t1.FC='{1}' AND t1.TrustID='{0}' AND t1.ZRCode='{2}' order by t1.SampleID", Quote(trustID), Quote(fc), Quote(zrCode));

            var dt = SQLObbeVik.QueryTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt;
            }

            return null;
        }

        public static DataTable GetTagCurrency(string fc)
        {
            string sql = string.Format(@"select * from T_RP_ReportDataModel where ZrCode='Currency' and Status=1 and IsDel=0 AND FC='{0}' ", Quote(fc));
            // Unlike the other queries, this result is returned as is, without turning an empty
            // table into null.
            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }
    }
}
