/*
 * Finds Settings.ini, reads the software database address from it, and picks a web API connection
 * when the address starts with "http" or a local SQL connection whose address is DES-decrypted.
 * Init also sets the SQL log helper's connection string and then calls AddColumn on it. SQLObbeVik
 * builds the database helper lazily from the stored connection info, so Init must run before the
 * first access.
 */
using System;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.DB;
using BRARITOR.DB.WebApi;
using ExSqlLog = BRARITOR.DB.ExSqlLog;

namespace BRARITOR
{
    public static class Runtime
    {
        private static AbstractDBHelper sqlObbeVik = null;
        private static DBConnInfo       dBConnInfo;

        public static string StartUp { get; set; }


        public static void Init()
        {
            System.Diagnostics.Debug.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " .ctor:" + typeof(Runtime).FullName);
            Token = new ZrToken();

            string iniFile;
            // With no StartUp path set, the file is looked up in the folder of the executing
            // assembly.
            if (string.IsNullOrEmpty(StartUp))
            {
                //取当前程序所在的路径
                System.Reflection.Assembly curAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                iniFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(curAssembly.Location), "Settings.ini");
            }
            else
            {
                iniFile = System.IO.Path.Combine(StartUp, "Settings.ini");
            }

            System.Console.WriteLine(iniFile);

            if (!System.IO.File.Exists(iniFile))
            {
                throw new Exception("Settings 配置文件不存在。");
            }

            // Clearing the cached helper in open mode 0 makes the next SQLObbeVik access rebuild
            // it from the settings read below; in any other mode an existing helper is kept.
            if (ZrApplicationMap.ApplicationData.ObbeVikOpenMode == 0) sqlObbeVik = null;

            InitHelper iniHelper = new InitHelper(iniFile);

            string dbAddress = iniHelper.ReadKey("软件数据库连接", "软件数据库");

            dBConnInfo = default(DBConnInfo);
            dBConnInfo.DBConnClassify = dbAddress.StartsWith("http") ? DBConnClassify.WebApi : DBConnClassify.LocalSql;
            // Web API addresses are stored as read, and any other address is decrypted first.
            dBConnInfo.DBAddress = dBConnInfo.DBConnClassify == DBConnClassify.WebApi ? dbAddress : DES.Decrypt(dbAddress);

            if (dBConnInfo.DBConnClassify == DBConnClassify.LocalSql)
            {
                ExSqlLog.Helper.Log_ConnString = dBConnInfo.DBAddress;
            }
            else
            {
                // A blank log key leaves Log_ConnString unchanged.
                string log_ConnString = iniHelper.ReadKey("软件数据库连接", "软件日志数据库");
                ZrLog4Net.File.WriteLine("软件日志数据库: " + (string.IsNullOrWhiteSpace(log_ConnString) ? "未配置" : "已配置"));
                if (!string.IsNullOrWhiteSpace(log_ConnString)) ExSqlLog.Helper.Log_ConnString = DES.Decrypt(log_ConnString);
            }
            ExSqlLog.Helper.AddColumn();
        }


        public static AbstractDBHelper SQLObbeVik
        {
            get
            {
                // The helper is created once and reused by later calls until Init clears it.
                if(sqlObbeVik == null)
                {
                    if (dBConnInfo.DBConnClassify == DBConnClassify.LocalSql)
                    {
                        sqlObbeVik = AbstractDBHelper.Instance(DBConnClassify.LocalSql, dBConnInfo.DBAddress);
                    }
                    else
                    {
                        sqlObbeVik = AbstractDBHelper.Instance(DBConnClassify.WebApi, dBConnInfo.DBAddress);
                    }
                }
                return sqlObbeVik;
            }
        }

        /// <summary>
        /// 记录登录口令
        /// </summary>
        public static ZrToken Token { get; set; }

        /// <summary>
        /// DBConnInfo is a struct, so callers receive a copy and cannot change the stored settings.
        /// </summary>
        public static DBConnInfo DBConnInfo => dBConnInfo;

        public static string FC { get; set; }
    }
}
