/*
 * Reads and writes the database rows behind attached sheets: the check items recorded for a trust,
 * and saved results of splitting those items into pages, keyed by an MD5 from the caller plus the
 * composite code. SQL text is built with string.Format, and caller-supplied text goes through
 * toSqlText first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Data;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrReportCommon;
using  BRARITOR.Model.CHK; 
namespace ZrCHKCommonXls.AttachedSheet
{
    internal class BllAttachedSheet
    {
        /// <summary>
        /// 获取所有需要处理的项目集合
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="trustId"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        internal string[] GetCheckItems(string zrCode, string trustID, string fc)
        {
            // DISTINCT drops identical rows only; a single row can still list several items, which
            // are split and deduplicated below.
            string sql = string.Format("SELECT DISTINCT CheckItems FROM T_CK_CheckCommonInfo WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0",toSqlText(trustID), toSqlText(zrCode), toSqlText(fc));

            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);

            // No matching row yields null rather than an empty array.
            if (dt.NotHasRows()) return null;

            List<string> items = new List<string>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][0].ObjectToString().IsBlank()) continue;

                // Each non-blank value is split with SplitCaesura and the pieces are gathered, so
                // rows that split into A, B and B, C give A, B, C after Distinct.
                items.AddRange(dt.Rows[i][0].ObjectToString().SplitCaesura());
            }

            return items.Distinct().ToArray();

        }

        

        /// <summary>
        /// 保存拆分结果
        /// </summary>
        /// <param name="md5"></param>
        /// <param name="splitResult"></param>
        /// <param name="username"></param>
        internal void SaveSplitResult(string md5, List<List<string>> splitResult, string fc, string username)
        {
            var json = JsonConvert.SerializeObject(splitResult);
            // Hash of the serialized split, used below with the caller's MD5 to recognise a split
            // already stored.
            var newMD5 = BRARITOR.Base.CommonFunctions.Hash.GetMD5FromString(json);

            // The insert is skipped when a live row already has the same MD5, newMD5 and FC, so
            // saving an identical split twice stores it once.
            string template = "IF NOT EXISTS(SELECT 1 FROM T_Log_CheckItemToPageSplitResult WHERE Md5='{0}'AND newMd5='{1}' AND FC='{2}' AND IsDel=0)INSERT INTO T_Log_CheckItemToPageSplitResult(MD5,NewMD5,FC,UserName,SplitResult)VALUES('{0}','{1}','{2}','{3}','{4}')";


            string sql = string.Format(template, toSqlText(md5), newMD5, toSqlText(fc) ,toSqlText(username), toSqlText(json));
            try
            {

                BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql);

            }
            catch (Exception ex)
            {
                // The failing SQL text is logged before the exception is passed on to the caller.
                ZrLog4Net.File.WriteLine(sql);
                throw ex;
            }
        }

        /// <summary>
        /// 获取最后一次拆分结果
        /// </summary>
        /// <param name="md5"></param>
        /// <returns></returns>
        internal List<List<string>> GetLastSplitResult(string md5, string fc)
        {
            // The highest RowID wins, so the most recently inserted split for this MD5 and FC is
            // returned.
            string sql = "SELECT TOP 1 SplitResult FROM T_Log_CheckItemToPageSplitResult WHERE Md5='{0}' AND FC='{1}' AND IsDel=0 ORDER BY RowID DESC";

            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(string.Format(sql, toSqlText(md5), toSqlText(fc)));
            // null when nothing matches or the stored value is NULL.
            if (dt.NotHasRows() || dt.Rows[0][0].IsDBNull())  return null;

            return JsonConvert.DeserializeObject<List<List<string>>>(dt.Rows[0][0].ToString());

        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string toSqlText(string value)
        {
            // Doubles each single quote, so it's becomes it''s; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
