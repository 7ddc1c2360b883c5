/*
 * Keeps T_CK_TrustCommonInfo, which holds one summary row per trust ID, business code and FC, in
 * step with the per-sample rows of T_CK_CheckCommonInfo. A static constructor works out once which
 * columns the two tables share and should copy. The public By* methods are called after a sample
 * row is inserted, updated, deleted or has its trust ID changed; each builds SQL statements and
 * hands them to save. save adds an operation-log statement and runs the whole batch through
 * ExecuteSqlTran, logging and rethrowing on failure. The summary keeps SampleIDs, a comma list of
 * the trust's sample IDs capped at 500 characters, and SampleIDGroupCount, the number of commas
 * plus one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;

namespace BRARITOR.Sample.TrustCommonInfo
{
    /// <summary>
    /// 检验、委托公共信息同步
    /// </summary>
    public class Sync
    {
        /// <summary>
        /// [委托公共信息表] 同步列集合
        /// </summary>
        private static string[] SyncColumns = null;
        /// <summary>
        /// Names of columns that are never copied from check rows. Some are audit or key columns;
        /// the rest are FC, ZRCode, TrustID, SampleIDs and SampleIDGroupCount, which insertFirst
        /// and the updates write themselves, so listing them again would repeat them in the INSERT
        /// column list.
        /// </summary>
        private static List<string> nosyncColumns = null;

        /// <summary>
        /// Runs once before the first use of Sync, so the column list is read from the schema only
        /// once per process and later schema changes are not seen.
        /// </summary>
        static Sync()
        {
            nosyncColumns = new List<string>();
            nosyncColumns.Add("RowID");//同步时不更新此列，此列为主键列
            nosyncColumns.Add("IsDel");
            nosyncColumns.Add("CreateDateTime");
            nosyncColumns.Add("CreateUser");
            nosyncColumns.Add("LastUpdateDateTime");
            nosyncColumns.Add("LastUpdateUser");
            nosyncColumns.Add("DeleteDateTime");
            nosyncColumns.Add("DeleteUser");
            nosyncColumns.Add("FC");
            nosyncColumns.Add("ZRCode");
            nosyncColumns.Add("TrustID");
            nosyncColumns.Add("SampleIDs");
            nosyncColumns.Add("SampleIDGroupCount");
            // Extra exclusions from application settings are added before the query is built, so
            // they are filtered out as well.
            if (ZrApplicationMap.ApplicationData.TrustCommonInfoTableNoSyncColumns.HasItem())
                nosyncColumns.AddRange(ZrApplicationMap.ApplicationData.TrustCommonInfoTableNoSyncColumns);
            StringBuilder sql=new StringBuilder();
            sql.Append("SELECT name FROM sys.columns a WHERE OBJECT_ID=OBJECT_ID('T_CK_TrustCommonInfo')");
            // Each excluded name becomes an AND name<>'...' condition on the target table's column
            // names.
            nosyncColumns.ForEach(item => sql.AppendFormat(" AND name<>'{0}'", toSqlValue(item)));
            // Keeps only columns that also exist by the same name in T_CK_CheckCommonInfo, so the
            // INSERT...SELECT and the comparison query can name them in both tables.
            sql.Append(" AND EXISTS (SELECT 1 FROM sys.columns b WHERE OBJECT_ID=OBJECT_ID('T_CK_CheckCommonInfo') AND a.name=b.name)");
            DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql.ToString());
            // If no columns qualify, SyncColumns stays null; ByInsert then logs and skips the
            // sync.
            if (dt.NotHasRows()) return;
            SyncColumns = dt.AsEnumerable().Select(i => i[0].ToString()).ToArray();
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

        /// <summary>
        /// [检验、委托公共信息表] 插入时同步
        /// </summary>
        /// <param name="zrCode">业务编号</param>
        /// <param name="trustID">委托编号</param>        
        /// <param name="sampleID">样品编号</param>  
        /// <param name="fc">FC</param>
        public static void ByInsert(string zrCode, string trustID, string sampleID, string fc)
        {
            // Without a column list nothing is written, and the caller gets no exception, only a
            // log line.
            if (SyncColumns.NotHasItem())
            {
                ZrLog4Net.File.WriteLine("ZrTask.TrustCommonInfo.Sync.syncColumns.NotHasItem");
                return;
            }
            string sql = string.Format("SELECT RowID FROM T_CK_CheckCommonInfo WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0", toSqlValue(trustID), toSqlValue(zrCode), toSqlValue(fc));
            DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            // The check row must already exist before this sync is called; if it is missing, an
            // exception is logged and thrown.
            if (dt.NotHasRows())
            {
                Exception exception = new Exception(typeof(Sync).FullName + string.Format(" ByInsert no data. ZrCode={0},TrustID={1},SampleID={2},FC={3}.", zrCode, trustID, sampleID, fc));
                ZrLog4Net.File.WriteLine(exception.ToString());
                throw exception;
            }
            // One live check row means this is the trust's first sample, so a summary row is
            // inserted. With more rows the summary normally exists and only its sample list
            // changes. Example: adding a second sample gives two rows and takes the
            // insertSameTrust path.
            if (dt.Rows.Count == 1)
                insertFirst(dt.Rows[0][0].ToString(), zrCode, trustID, sampleID, fc);
            else
                insertSameTrust(dt.Rows[0][0].ToString(), zrCode, trustID, sampleID, fc);
        }

        /// <summary>
        /// 获取检验样品编号列表
        /// </summary>
        /// <param name="trustID"></param>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        private static string getSampleIDs(string trustID, string zrCode, string fc)
        {
            string sampleIDs = trustID.GetSampleIDs(zrCode, fc);
            // Example: a 620-character list becomes its first 497 characters plus "...", exactly
            // 500 characters; a list of 500 characters or fewer is kept whole.
            return sampleIDs.Length > 500 ? sampleIDs.Substring(0, 497) + "..." : sampleIDs;
        }

        /// <summary>
        /// 插入第一条委托数据
        /// </summary>
        /// <param name="rowid"></param>
        /// <param name="zrCode"></param>
        /// <param name="trustID"></param>
        /// <param name="sampleID"></param>
        /// <param name="fc"></param>
        private static void insertFirst(string rowid, string zrCode, string trustID, string sampleID, string fc)
        {
            string sampleIDs = getSampleIDs(trustID, zrCode, fc);
            var sqls = new List<string>(2);
            // An INSERT...SELECT copies the SyncColumns values from the given check row. {0} is
            // the column list, {1} the sample list, {2} the RowID and {3} the current user, who is
            // stored as CreateUser.
            string strSql = "INSERT INTO T_CK_TrustCommonInfo(CreateUser,FC,ZRCode,TrustID,SampleIDs,{0}) SELECT '{3}',FC,ZRCode,TrustID,'{1}',{0} FROM T_CK_CheckCommonInfo WHERE RowID={2}";
            sqls.Add(string.Format(strSql, string.Join(",", SyncColumns), toSqlValue(sampleIDs), rowid, toSqlValue(ZrApplicationMap.ApplicationData.CurrentUserName)));
            save(sqls, zrCode, trustID, sampleID, fc);
        }

        /// <summary>
        /// 插入相同委托数据
        /// </summary>
        /// <param name="rowid"></param>
        /// <param name="zrCode"></param>
        /// <param name="trustID"></param>
        /// <param name="sampleID"></param>
        /// <param name="fc"></param>
        private static void insertSameTrust(string rowid, string zrCode, string trustID, string sampleID, string fc)
        {
            // Looks for an existing summary row, because more than one check row does not prove
            // the summary was created.
            string sql = string.Format("SELECT RowID FROM T_CK_TrustCommonInfo WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0", toSqlValue(trustID), toSqlValue(zrCode), toSqlValue(fc));
            string trustCommonInfoRowID = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
            // If the summary row is missing, it is created from the given check row instead of
            // being updated.
            if (trustCommonInfoRowID.IsBlank())
            {
                insertFirst(rowid, zrCode, trustID, sampleID, fc);
                return;
            }
            string sampleIDs = getSampleIDs(trustID, zrCode, fc);
            var sqls = new List<string>(2);
            // Example: "S1,S2,S3" has two commas, so the count is 3. When the list was shortened,
            // only the commas kept in the shortened text are counted.
            sqls.Add(string.Format("UPDATE T_CK_TrustCommonInfo SET SampleIDs='{0}',SampleIDGroupCount={1} WHERE RowID={2}", toSqlValue(sampleIDs), sampleIDs.GetCharCount(',') + 1, trustCommonInfoRowID));
            save(sqls, zrCode, trustID, sampleID, fc);
        }

        /// <summary>
        /// [检验公共表] 删除时同步
        /// </summary>
        /// <param name="zrCode">业务编号</param>
        /// <param name="trustID">委托编号</param>       
        public static void ByDelete(string zrCode, string trustID, string sampleID, string fc)
        {
            var sqls = new List<string>(2);
            string newSampleIDs = getSampleIDs(trustID, zrCode, fc);
            // The list is rebuilt after the deletion. An empty list means the trust has no live
            // samples left, so the summary row and its report rows are soft-deleted by setting
            // IsDel=1.
            if (newSampleIDs.IsBlank())
            {
                sqls.Add(string.Format("UPDATE T_CK_TrustCommonInfo SET IsDel=1,DeleteDateTime=GETDATE(),DeleteUser='{3}' WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0", toSqlValue(trustID), toSqlValue(zrCode), toSqlValue(fc), toSqlValue(ZrApplicationMap.ApplicationData.CurrentUserName)));
                sqls.Add(string.Format("UPDATE T_CK_TrustReportInfo SET IsDel=1 WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0", toSqlValue(trustID), toSqlValue(zrCode), toSqlValue(fc)));
            }
            else
                sqls.Add(string.Format("UPDATE T_CK_TrustCommonInfo SET SampleIDs='{3}',LastUpdateDateTime=GETDATE(),LastUpdateUser='{4}',SampleIDGroupCount={5} WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0", toSqlValue(trustID), toSqlValue(zrCode), toSqlValue(fc), toSqlValue(newSampleIDs), toSqlValue(ZrApplicationMap.ApplicationData.CurrentUserName), newSampleIDs.GetCharCount(',') + 1));
            // The statements are executed here, and how many rows they change is not checked.
            save(sqls, zrCode, trustID, sampleID, fc);
        }

        /// <summary>
        /// 检验公共表更新时动作   
        /// </summary>
        /// <param name="zrCode">业务编号</param>
        /// <param name="trustID">委托编号</param>       
        /// <returns></returns>
        public static void ByUpdate(string zrCode, string trustID, string sampleID, string fc)
        {
            // SQL_INSERT_QUERY returns at most one 'C' row, built from the check rows with their
            // joined sample list, followed by the 'T' summary rows. Both branches list T, RowID,
            // ZRCode and SampleIDs first and then the SyncColumns in the same order, so column
            // index 3 is SampleIDs and each later index is the same column in both rows.
            string sql = string.Format(SQL_INSERT_QUERY, string.Join(",", SyncColumns), toSqlValue(trustID), toSqlValue(zrCode), toSqlValue(fc));
            DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
            {
                Exception exception = new Exception(typeof(Sync).FullName + string.Format(" ByUpdate no data. ZrCode={0},TrustID={1},SampleID={2},FC={3}.", zrCode, trustID, sampleID, fc));
                ZrLog4Net.File.WriteLine(exception.ToString());
                throw exception;
            }
            //插入
            if (dt.Rows.Count == 1 && dt.Rows[0][0].ToString() == "C")
            {
                // A check row with no summary row yet means the summary was never created, so the
                // insert path builds it.
                ByInsert(zrCode, trustID, sampleID, fc);
            }
            //更新
            else if (dt.Rows.Count == 2 && dt.Rows[0][0].ToString() == "C" && dt.Rows[1][0].ToString() == "T")
            {
                // Collects one "column=value" assignment for each column where the check row ('C',
                // row 0) differs from the summary ('T', row 1).
                var updDatas = new List<string>();
                // Starts at index 3 so the marker, RowID and ZRCode are never written back.
                for (int i = 3; i < dt.Columns.Count; i++)
                {
                    // A value that is NULL on the check row but set on the summary is cleared to
                    // NULL rather than written as text.
                    if (dt.Rows[0].IsNull(i) && !dt.Rows[1].IsNull(i))
                    {
                        updDatas.Add(string.Format("{0}=NULL", dt.Columns[i].ToString()));
                    }
                    else if (i == 3)
                    {
                        // The stored list is capped at 500 characters, so the joined list is capped
                        // the same way before comparing, and its group count is written with it.
                        string sampleIDs = dt.Rows[0][i].ToString();
                        if (sampleIDs.Length > 500) sampleIDs = sampleIDs.Substring(0, 497) + "...";
                        if (sampleIDs != dt.Rows[1][i].ToString())
                        {
                            updDatas.Add(string.Format("{0}='{1}'", dt.Columns[i].ToString(), toSqlValue(sampleIDs)));
                            updDatas.Add(string.Format("SampleIDGroupCount={0}", sampleIDs.GetCharCount(',') + 1));
                        }
                    }
                    else if (dt.Rows[0][i].ToString() != dt.Rows[1][i].ToString() || (dt.Rows[1][i] == null && dt.Rows[0][i] != null))
                    {
                        // DateTime values are formatted with ToZrDateTime23 before quoting; every
                        // other type is written as its escaped string form inside quotes.
                        if (dt.Rows[0][i].GetType() == typeof(DateTime))
                        {
                            updDatas.Add(string.Format("{0}='{1}'", dt.Columns[i].ToString(), dt.Rows[0][i].ObjectToDate().ToZrDateTime23()));
                        }
                        else
                        {
                            updDatas.Add(string.Format("{0}='{1}'", dt.Columns[i].ToString(), toSqlValue(dt.Rows[0][i].ToString())));
                        }
                    }
                }
                // When nothing differs, no statement runs and the audit columns are left
                // untouched.
                if (updDatas.NotHasItem())
                {
                    ZrLog4Net.File.WriteLine("ByUpdate 数据没有变更");
                    return;
                }
                // The audit fields are added only when a real change exists.
                updDatas.Add(string.Format("LastUpdateDateTime=GETDATE()"));
                updDatas.Add(string.Format("LastUpdateUser='{0}'", toSqlValue(ZrApplicationMap.ApplicationData.CurrentUserName)));
                var sqls = new List<string>(2);
                // The update targets the summary row by its own RowID, taken from row 1.
                sqls.Add(string.Format("UPDATE T_CK_TrustCommonInfo SET {0} WHERE RowID={1}", string.Join(",", updDatas), dt.Rows[1]["RowID"].ToString()));
                save(sqls, zrCode, trustID, sampleID, fc);
            }
            //其他情况
            else
            {
                // Any other shape fails here, for example only a 'T' row, or several 'T' rows; the
                // row count and markers go to the message, and the query text is logged as well.
                string errMsg = "数据行数不正确，需要的 dt.Rows.Count = 2，当前查询 dt.Rows.Count =" + dt.Rows.Count.ToString() + ",dt.Rows[0][0]=" + dt.Rows[0][0].ToString() + ",dt.Rows[1][0]=" + (dt.Rows.Count > 1 ? dt.Rows[1][0].ToString() : "");
                ZrLog4Net.File.WriteLine(errMsg);
                ZrLog4Net.File.WriteLine(sql);
                Exception exception = new Exception(typeof(Sync).FullName + errMsg + string.Format(" ByUpdate. ZrCode={0},TrustID={1},SampleID={2},FC={3}.", zrCode, trustID, sampleID, fc));
                ZrLog4Net.File.WriteLine(exception.ToString());
                throw exception;
            }
        }

        /// <summary>
        /// 按规程更新
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="trustID"></param>
        /// <param name="sampleID"></param>
        /// <param name="fc"></param>
        public static void ByUpdateProcess(string zrCode, string trustID, string sampleID, string fc)
        {
            // UNION ALL returns the ProjectGuid of the sample's check row and of the trust's
            // summary row. Exactly two equal values mean the project did not change, so no sync is
            // needed.
            string sql = "SELECT ProjectGuid FROM T_CK_CheckCommonInfo WHERE SampleID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0 UNION ALL " +
                         " SELECT ProjectGuid FROM T_CK_TrustCommonInfo WHERE TrustID='{3}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0";
            string sql2 = string.Format(sql, toSqlValue(sampleID), toSqlValue(zrCode), toSqlValue(fc), toSqlValue(trustID));
            var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql2);
            if (dt.NotHasRows())
            {
                Exception exception = new Exception(typeof(Sync).FullName + string.Format(" ByUpdate no data. ZrCode={0},TrustID={1},SampleID={2},FC={3}.", zrCode, trustID, sampleID, fc));
                ZrLog4Net.File.WriteLine(exception.ToString());
                throw exception;
            }
            if (dt.Rows.Count == 2 && dt.Rows[0][0].ObjectToString() == dt.Rows[1][0].ObjectToString())
                return;
            // Every other outcome, including a single row or differing values, falls back to the
            // full comparison in ByUpdate.
            ByUpdate(zrCode, trustID, sampleID, fc);
        }

        /// <summary>
        /// 委托编号变更时同步
        /// </summary>
        /// <param name="zrCode">业务编号</param> 
        /// <param name="trustGuid"></param>
        /// <param name="fc"></param>
        /// <param name="oldTrustID"></param>
        /// <param name="newTrustID"></param>
        public static void ByUpdateCode(string zrCode, string trustGuid, string fc, string oldTrustID, string newTrustID)
        {
            if (oldTrustID != newTrustID)
            {
                // The rename finds the summary row by TrustGuid, since its TrustID is still the
                // old value, and runs at once in its own statement, apart from the batch that
                // ByUpdate later saves.
                string sqlUpdTrust = string.Format("UPDATE T_CK_TrustCommonInfo SET TrustID='{0}' WHERE TrustGuid='{1}' AND FC='{2}' AND ZRCode='{3}' AND IsDel=0", toSqlValue(newTrustID), toSqlValue(trustGuid), toSqlValue(fc), toSqlValue(zrCode));
                int updCount = Runtime.SQLObbeVik.ExecuteSql(sqlUpdTrust);
                // If no live summary row matched, an exception carrying the SQL text is thrown and
                // ByUpdate is not reached.
                if (updCount <= 0) throw new Exception(sqlUpdTrust + " false");
            }
            // Called even when the ID did not change, so the other columns are still re-synced.
            // The empty sampleID only appears in log and error text.
            ByUpdate(zrCode, newTrustID, "", fc);
        }

        private static void save(List<string> sqls, string zrCode, string trustID, string sampleID, string fc)
        {
            // The operation-log statement is added to the caller's list, so it runs in the same
            // ExecuteSqlTran batch as the data changes.
            sqls.Add(ZrLog.ZrLogFactory.GetSaveOperationLog(ZrLog.LogTypeEnum.同步委托数据, string.Format("TrustID={0}, SampleID={1},ZRCode={2}", trustID, sampleID, zrCode), fc));
            try
            {
                Runtime.SQLObbeVik.ExecuteSqlTran(sqls);
            }
            catch (Exception ex)
            {
                // On failure every statement in the batch, including the log entry, is written to
                // the file log with the exception before it is rethrown.
                ZrLog4Net.File.WriteLine(string.Format("同步委托数据失败， {0}", string.Join(Environment.NewLine, sqls)));
                ZrLog4Net.File.WriteLine(ex.ToString());
                throw ex;
            }
        }

        #region sql
        /// <summary>
        /// 插入查询 SQL 格式化模板
        /// </summary>
        private const string SQL_INSERT_QUERY = "SELECT TOP 1 'C' AS T,RowID,ZRCode,STUFF((SELECT ',' + SampleID FROM T_CK_CheckCommonInfo WHERE TrustID = a.TrustID AND ZRCode=a.ZRCode AND FC=a.FC AND IsDel=a.IsDel FOR XML PATH('')), 1, 1, '') AS SampleIDs,{0} FROM T_CK_CheckCommonInfo a WHERE TrustID='{1}' AND ZRCode='{2}' AND FC='{3}' AND IsDel=0" +
        " UNION ALL SELECT 'T' AS T,RowID,ZRCode,SampleIDs,{0} FROM T_CK_TrustCommonInfo WHERE TrustID='{1}' AND ZRCode='{2}' AND FC='{3}' AND IsDel=0";
        #endregion
    }
}
