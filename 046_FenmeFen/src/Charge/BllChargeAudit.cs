/*
 * Builds and runs the SQL for sample price review: reading review data, finding samples already
 * reviewed, recording a review result and reading unit prices. Each method builds its SQL as
 * formatted text and passes every caller value through EscapeSql before handing the text to
 * SQLObbeVik. GetData and IsAlreadyAudit take the trust and ZRCode from the first sample only, so
 * a batch is expected to share them. PriceAudit writes one status update and one log row per
 * sample in a single ExecuteSqlTran call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using System.Data;
using BRARITOR.Sample.Extend;
using ZR.Runtime;

namespace FenmeFen.Charge
{
    class BllChargeAudit
    {
        /// <summary>
        /// 获取审价管理所需数据
        /// </summary>
        public DataSet GetData(IList<SampleKeyInfo> samples, string fc)
        {
            // samples must hold at least one item, and only the first item's TrustID is checked; a
            // blank one stops the query with an exception.
            if (samples[0].TrustID.IsBlank()) throw new Exception("没有委托编号");
            // The separator sits inside the quotes of IN('{0}') below, so IDs A and B become
            // IN('A','B'); each ID is escaped first.
            string strSampleIDList = string.Join("','", samples.Select(x => EscapeSql(x.SampleID)).ToArray());

            var tableNames = samples[0].TrustID.TrustID2TableNames(samples[0].ZRCode, fc);
            // When the trust maps to no tables, the table list for the sample's ZRCode under this
            // fc is used instead.
            if (tableNames.NotHasItem()) tableNames = samples[0].ZRCode.TableNames(fc);

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT * FROM T_CK_CheckCommonInfo a Left JOIN T_CK_CheckFlowInfo b ON a.SampleID=b.SampleID AND a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel");
            foreach (var item in tableNames)
            {
                // Each extra table joins on the common info row's SampleID, FC and IsDel, which
                // adds its columns to the first result set.
                sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.SampleID=a.SampleID AND {0}.FC=a.FC AND {0}.IsDel=a.IsDel", item);
            }
            sbSql.AppendFormat(" WHERE a.SampleID IN('{0}') AND a.ZRCode='{1}' AND a.FC='{2}' AND a.IsDel=0 ORDER BY a.TrustID,a.SampleID;", strSampleIDList, EscapeSql(samples[0].ZRCode), EscapeSql(fc));
            // The three statements run in one batch, so the DataSet holds three tables in this
            // order: joined sample info sorted by trust and sample, price log rows with the newest
            // RowID first, and check item details with the newest RowID first.
            sbSql.AppendFormat("SELECT * FROM T_Log_SamplePrice WHERE SampleID IN('{0}') AND ZRCode='{1}' AND FC='{2}' AND IsDel=0 Order BY RowID DESC;", strSampleIDList, EscapeSql(samples[0].ZRCode), EscapeSql(fc));
            sbSql.AppendFormat("SELECT * FROM T_CHR_CheckItemDetail WHERE SampleID IN('{0}') AND FC='{1}' AND IsDel=0 Order BY RowID DESC;", strSampleIDList, EscapeSql(fc));

            var ds = SQLObbeVik.QueryDataSetWithArrayByte(sbSql.ToString());

            return ds;
        }

        /// <summary>
        /// 判断是否已经审价
        /// </summary>
        public string IsAlreadyAudit(IList<SampleKeyInfo> samples, string fc)
        {
            if (samples[0].TrustID.IsBlank()) throw new Exception("没有委托编号");
            string strSampleIDList = string.Join("','", samples.Select(x => EscapeSql(x.SampleID)).ToArray());

            var tableNames = samples[0].TrustID.TrustID2TableNames(samples[0].ZRCode, fc);
            if (tableNames.NotHasItem()) tableNames = samples[0].ZRCode.TableNames(ZrApplicationMap.ApplicationData.FC1);

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT SampleID,PriceReviewStatus FROM T_CK_CheckCommonInfo a");
            sbSql.AppendFormat(" WHERE a.SampleID IN('{0}') AND a.ZRCode='{1}' AND a.FC='{2}' AND a.IsDel=0", strSampleIDList, EscapeSql(samples[0].ZRCode), EscapeSql(fc));

            var dt = SQLObbeVik.QueryTable(sbSql.ToString());
            // Having no rows at all is treated as an error, not as "not yet reviewed".
            if (dt == null || dt.Rows.Count == 0) throw new Exception("T_CK_CheckCommonInfo 没有数据");

            // Maps SampleID to PriceReviewStatus as text; ToDictionary throws if the same SampleID
            // comes back twice.
            var dic = dt.AsEnumerable().ToDictionary(x => x[0].ToString(), x => x[1].ToString());
            // A status counts as reviewed only when its text is exactly "True"; e.g. S1 True and
            // S2 False give "S1 已经审价。", and no match gives null.
            var arr = dic.Where(x => x.Value == "True").Select(x => x.Key).ToArray();

            if (arr != null && arr.Length > 0)
            {
                return string.Format("{0} 已经审价。", string.Join(",", arr));
            }
            return null;
        }

        public string PriceAudit(IList<SampleKeyInfo> datas, string fc, string userName, string machineInfo, string text, bool isPass)
        {
            // Two statements are added per sample, hence the capacity of twice the count.
            List<string> sqlList = new List<string>(datas.Count * 2);
            foreach (var sampleKeyInfo in datas)
            {
                // A pass sets status 1 and stamps the server time with getdate(); a rejection sets
                // status 2 and sets the time to NULL.
                sqlList.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET PriceReviewStatus={3},PriceReviewDateTime={4} WHERE SampleID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0", EscapeSql(sampleKeyInfo.SampleID), EscapeSql(sampleKeyInfo.ZRCode), EscapeSql(fc), isPass ? 1 : 2, isPass ? "getdate()" : "NULL"));
                sqlList.Add(string.Format("INSERT INTO T_Log_SamplePrice(FC,ZRCode,SampleID,UserName,MachineInfo,Text)VALUES('{0}','{1}','{2}','{3}','{4}','{5}')", EscapeSql(fc), EscapeSql(sampleKeyInfo.ZRCode), EscapeSql(sampleKeyInfo.SampleID), EscapeSql(userName), EscapeSql(machineInfo), EscapeSql(text)));
            }
            try
            {
                // All updates and log inserts run in one transaction; a result of 0 is reported as
                // a failure message, and null means success.
                var result = SQLObbeVik.ExecuteSqlTran(sqlList);
                if (result == 0) return "审价失败";
                return null;
            }
            catch (Exception ex)
            {
                // On an exception the error is logged together with the full statement list, and
                // its message is returned instead of thrown.
                ZrLog4Net.File.WriteLine(ex.ToString() + Environment.NewLine + string.Join(Environment.NewLine, sqlList));
                return ex.Message;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取单价
        /// </summary>
        public DataTable GetCheckItemData(string zrCode, string fc, string chargeSystem)
        {
            // Because b.ChargeSystem is tested in WHERE, items with no charge setting row for that
            // system drop out despite the LEFT JOIN.
            string sql = "SELECT a.CheckItemAlias,b.CheckItemMoney,b.CheckItemGuid,b.UpdateDateTime" +
                " FROM T_CK_Checkitem a LEFT JOIN T_CHR_CheckItemChargeSet b " +
                " ON a.CheckItemGuid=b.CheckItemGuid AND a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel" +
                string.Format(" where a.ZRCode='{0}' AND a.FC='{1}' AND b.ChargeSystem='{2}' AND a.IsDel=0", EscapeSql(zrCode), EscapeSql(fc), EscapeSql(chargeSystem));

            return SQLObbeVik.QueryTable(sql.ToString());
        }
    }
}
