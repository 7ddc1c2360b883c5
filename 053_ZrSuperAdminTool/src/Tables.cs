/*
 * Reads SQL Server catalog views to find user tables by column or name prefix, and builds the
 * batch of DELETE statements that clears delegation data for the current FC1. GetClearTrustDataSQL
 * combines the table lookups here with a fixed list of shared tables and with per-project tables,
 * then returns the statements without running them. EscapeSql is applied to the values embedded in
 * the queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrSuperAdminTool
{
    /// <summary>
    /// Catalog queries and SQL builders for purging data. Every query runs on the current database
    /// through SQLObbeVik.
    /// </summary>
    public class Tables
    {
        /// <summary>
        /// 取得所有包含ZrCode的表
        /// </summary>
        /// <returns></returns>
        public static string[] GetAllTablesWithZrCode()
        {

            // Lists the names, sorted, of user tables that have a column named zrcode;
            // GetClearTrustDataSQL uses this to decide whether a table can be filtered by ZrCode.
            string sql = string.Format("SELECT name FROM sys.objects WHERE OBJECT_ID IN (SELECT OBJECT_ID FROM sys.columns  WHERE name='zrcode' AND type='U') ORDER BY name");
            var dt = SQLObbeVik.QueryTable( sql);
            return dt.AsEnumerable().Select(d => d.Field<string>("name")).ToArray();

        }

        /// <summary>
        /// 取得所有包含某个列的表
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <returns>第一项为同时包含 IsDel 列的表，第二项为不包含 IsDel 列的表</returns>
        public static Tuple<string[],string[]> GetAllTablesWithCloumn(string columnName)
        {
            string sql = string.Format("SELECT name FROM sys.objects WHERE OBJECT_ID IN (SELECT OBJECT_ID FROM sys.columns  WHERE name='{0}' AND type='U') AND OBJECT_ID IN (SELECT OBJECT_ID FROM sys.columns  WHERE name='IsDel' AND type='U') ORDER BY name",EscapeSql(columnName));
            var dt = SQLObbeVik.QueryTable(sql);
            string[] list =  dt.AsEnumerable().Select(d => d.Field<string>("name")).ToArray();
            sql = string.Format("SELECT name FROM sys.objects WHERE OBJECT_ID IN (SELECT OBJECT_ID FROM sys.columns  WHERE name='{0}' AND type='U') ORDER BY name", EscapeSql(columnName));
            var dtAll = SQLObbeVik.QueryTable(sql);
            string[] allTables = dtAll.AsEnumerable().Select(d => d.Field<string>("name")).ToArray();
            // Example: for columnName ZrCode with tables A (has IsDel) and B (lacks it), list is
            // {A}, allTables is {A, B}, and the second item is {B}.
            string[] tablesWithoutIsDel = allTables.Except(list).ToArray();
            return new Tuple<string[],string[]>(list,tablesWithoutIsDel);
        }

        /// <summary>
        /// 所有项目检验附表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetAllTablesForCheckClass()
        {
            // In this pattern the underscores are single-character LIKE wildcards, unlike the
            // bracketed ones in GetAllTablesForLog.
            string sql = string.Format("SELECT name FROM sys.objects where name LIKE 'T_CHK_%' and TYPE='u'");
            var dt = SQLObbeVik.QueryTable(sql);
            return dt.AsEnumerable().Select(d => d.Field<string>("name")).ToList();
        }

        /// <summary>
        /// 所有log表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetAllTablesForLog()
        {
            // [_] matches a literal underscore, so only names starting with T_Log_ are returned.
            string sql = string.Format("SELECT name FROM sys.objects WHERE name LIKE 'T[_]Log[_]%' AND type='U'");
            var dt = SQLObbeVik.QueryTable(sql);
            return dt.AsEnumerable().Select(d => d.Field<string>("name")).ToList();
        }

        /// <summary>
        /// 取得清除委托数据的SQL
        /// </summary>
        /// <param name="without_no_zrcode">不删除没有Zrcode的Table，默认为不删除，False</param>
        /// <returns>返回null 则是没有取到</returns>
        public static Tuple<string, List<string>> GetClearTrustDataSQL(List<string> listZrCode,bool all_CHK_tables,bool without_no_zrcode,bool f11data)
        {
            // Returns (message, null) when it cannot build the batch and (null, statements)
            // otherwise; the statements are strings only and nothing is executed here.
            string[] withZrCodeTables = GetAllTablesWithZrCode();

            if (withZrCodeTables == null || withZrCodeTables.Length == 0) return new Tuple<string,List<string>>("奇怪了，没有包含 ZrCode 的表，请速速联系开发。",null);

            List<string> tables = new List<string>();
            if (all_CHK_tables)
            {
                tables = GetAllTablesForCheckClass();
            }
            else
            {
                // So the per-code branch below is reached with an empty code list only when
                // all_CHK_tables is true, and then every shared table is cleared for the whole
                // FC1.
                if (listZrCode == null || listZrCode.Count == 0) return new Tuple<string, List<string>>("按项目删除，请传中润编码列表。", null);
                foreach (var zrcode in listZrCode)
                {
                    // Per-project mode collects the tables that TableNames reports for each code
                    // under FC1.
                    tables.AddRange(BRARITOR.Sample.Extend.Extend.TableNames(zrcode, ZrApplicationMap.ApplicationData.FC1));
                }
            }
            if (tables == null || tables.Count == 0) return new Tuple<string, List<string>>("没有取得项目表，请先检查项目设置。",null);


            // Shared tables: every T_Log_ table plus this fixed list, cleared according to the
            // rules in the loop below.
            var list_table = GetAllTablesForLog();
            list_table.Add("T_CHR_AdditionDetail");
            list_table.Add("T_CHR_CheckItemDetail");
            list_table.Add("T_CHR_PayCheckItemRecord");
            list_table.Add("T_CHR_SettleOrders");
            list_table.Add("T_CK_CheckCommonInfo");
            list_table.Add("T_CK_CheckCurrencyCommonInfo");
            list_table.Add("T_CK_CheckDateArrangementData");
            list_table.Add("T_CK_CheckFlowInfo");
            list_table.Add("T_CK_CheckMachineInfo");
            list_table.Add("T_CK_CheckWorkTimeoutData");
            list_table.Add("T_CK_EntryErrorInfo");
            list_table.Add("T_CK_ReportID");
            list_table.Add("T_CK_ReportPrint");
            list_table.Add("T_CK_ReportIDMarks");
            list_table.Add("T_CK_ReportReceived");
            list_table.Add("T_CK_SampleDisposal");
            list_table.Add("T_CK_SampleInOrderDetail");
            list_table.Add("T_CK_TaskList");
            list_table.Add("T_CK_TrialAlertList");
            list_table.Add("T_CK_TrustConfirm");
            list_table.Add("T_IFC_Interconnection");
            list_table.Add("T_Log_CheckLog");
            list_table.Add("T_Log_ReportBack_InReport");
            list_table.Add("T_Log_ReportFileUpload");
            list_table.Add("T_Log_SampleBackDelete");
            list_table.Add("T_Log_SampleInfo");
            list_table.Add("T_Log_SamplePrice");
            list_table.Add("T_RP_AppSignImage");
            list_table.Add("T_RP_FileExplain");
            list_table.Add("T_RP_Pdf_ImageLocation");
            list_table.Add("T_RP_SampleFormat");
            list_table.Add("T_RP_SampleReportData");
            list_table.Add("T_RP_TrustReportData");
            list_table.Add("T_RP_UploadFile");
            list_table.Add("T_CK_SampleStorage");


            list_table.Add("T_CK_ReportAlertList");
            list_table.Add("T_LineData");
            list_table.Add("T_RP_SampleSpecialChar");
            list_table.Add("T_RP_SendReport");

            list_table.Add("T_CK_CommonReportID");

            list_table.Add("T_TempData");
            list_table.Add("T_TempSample");
            list_table.Add("T_SYS_SerialLockStatus");
            list_table.Add("T_CK_ReportPrint");
            list_table.Add("T_TempSampleLog");
            list_table.Add("T_UpdateLog");

            list_table.Add("T_CK_TrustCommonInfo");

            list_table.Add("T_CK_TrustReportInfo");

            list_table.Add("T_CK_LockReport");

            // T_DC_DefaultValue is cleared only when f11data is true.
            if (f11data)
            list_table.Add("T_DC_DefaultValue");



            List<string> list = new List<string>();
            foreach (var table in list_table)
            {
                if (listZrCode == null || listZrCode.Count == 0)
                {
                    // Each statement is guarded by object_id, so a table missing from this
                    // database is skipped when the batch runs instead of raising an error.
                    list.Add(string.Format("IF(object_id('{0}','U') IS NOT NULL) DELETE FROM {0} WHERE FC='{1}';", table, ZrApplicationMap.ApplicationData.FC1));
                }
                else
                {
                    foreach (var zrcode in listZrCode)
                    {
                        // Contains is an exact, case-sensitive string match, so a listed name must
                        // match the catalog's spelling to be filtered by ZrCode. Example: codes A
                        // and B on a table with a ZrCode column give two statements, WHERE
                        // ZrCode='A' and WHERE ZrCode='B'.
                        if (withZrCodeTables.Contains(table))
                        {
                            list.Add(string.Format("IF(object_id('{0}','U') IS NOT NULL) DELETE FROM {0} WHERE ZrCode='{1}' AND FC='{2}';", table, EscapeSql(zrcode), ZrApplicationMap.ApplicationData.FC1));
                        }
                        else
                        {
                            // When without_no_zrcode is true, a shared table lacking ZrCode is
                            // emptied for all of FC1, with the same statement repeated once per
                            // code; when false it is left untouched.
                            if (without_no_zrcode)
                                list.Add(string.Format("IF(object_id('{0}','U') IS NOT NULL) DELETE FROM {0} WHERE FC='{1}';", table, ZrApplicationMap.ApplicationData.FC1));
                        }
                    }
                }


                
            }

            foreach (var table in tables)
            {
                // Project tables are emptied for all of FC1 without a ZrCode filter, even in
                // per-project mode.
                list.Add(string.Format("IF(object_id('{0}','U') IS NOT NULL) DELETE FROM {0} WHERE FC='{1}';", table, ZrApplicationMap.ApplicationData.FC1));
            }

            // Runs last. It removes rows whose ZrCode has no active entry in T_BASE_JCTreeForUser
            // for FC1. These three statements only touch FC1 rows of the table being cleared.
            list.Add("DELETE FROM T_CK_CheckCommonInfo WHERE T_CK_CheckCommonInfo.FC='" + ZrApplicationMap.ApplicationData.FC1 + "' AND NOT EXISTS (SELECT 1 FROM T_BASE_JCTreeForUser WHERE T_CK_CheckCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_BASE_JCTreeForUser.IsDel=0 AND T_BASE_JCTreeForUser.FC='" + ZrApplicationMap.ApplicationData.FC1 + "');");
            list.Add("DELETE FROM T_CK_CheckFlowInfo WHERE T_CK_CheckFlowInfo.FC='" + ZrApplicationMap.ApplicationData.FC1 + "' AND NOT EXISTS (SELECT 1 FROM T_BASE_JCTreeForUser WHERE T_CK_CheckFlowInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_BASE_JCTreeForUser.IsDel=0 AND T_BASE_JCTreeForUser.FC='" + ZrApplicationMap.ApplicationData.FC1 + "');");
            list.Add("DELETE FROM T_CK_CheckCurrencyCommonInfo WHERE T_CK_CheckCurrencyCommonInfo.FC='" + ZrApplicationMap.ApplicationData.FC1 + "' AND NOT EXISTS (SELECT 1 FROM T_BASE_JCTreeForUser WHERE T_CK_CheckCurrencyCommonInfo.ZrCode=T_BASE_JCTreeForUser.ZrCode AND T_BASE_JCTreeForUser.IsDel=0 AND T_BASE_JCTreeForUser.FC='" + ZrApplicationMap.ApplicationData.FC1 + "');");

            return new Tuple<string,List<string>>(null,list);
        
        }

        /// <summary>
        /// True when a user table with this name has an IsDel column.
        /// </summary>
        public static bool CheckTableHasField_Isdel(string table)
        {
            string sql = string.Format("SELECT count(*) FROM sys.objects WHERE OBJECT_ID IN (SELECT OBJECT_ID FROM sys.columns  WHERE name='IsDel' AND type='U') AND name='{0}'", EscapeSql(table));
            return SQLObbeVik.GetSingle(sql).ObjectToInt() > 0;
        }

        public static DataTable GetTableAllDefault(string table)
        {
            // Pairs each column name with the text of its bound default. The xtype and name filter
            // on the outer-joined sysobjects makes the joins act as inner joins, and rows start
            // from syscomments, so columns without a default are not returned.
            string sql = string.Format("SELECT SC.NAME, SM.TEXT FROM sys.syscomments SM LEFT JOIN sys.syscolumns SC ON SC.cdefault = SM.id LEFT JOIN  sys.sysobjects SO ON SO.id = SC.id WHERE SO.xtype = 'U' AND SO.NAME='{0}'", EscapeSql(table));
            return SQLObbeVik.QueryTable(sql);
        }

        public static List<string> GetTableAllColumns(string table)
        {
            // An unknown name makes OBJECT_ID return NULL, so no rows match and the result is an
            // empty list; null comes back only if QueryTable returns null.
            var dt = SQLObbeVik.QueryTable(string.Format("SELECT name FROM sys.columns WHERE OBJECT_ID=OBJECT_ID('{0}')",EscapeSql(table)));
            if (dt == null) return null;
            return dt.AsEnumerable().Select(i => i.Field<string>("name")).ToList();
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes for use inside quoted SQL literals; null passes through.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
