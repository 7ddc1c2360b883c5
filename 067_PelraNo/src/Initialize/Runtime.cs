/*
 * Runs the application's one-off startup work in two stages. OnSatrtup queues its init onto a
 * thread-pool thread, which fills ApplicationData with paths, machine details and the icon, starts
 * logging, creates working folders and moves settings from "系统设置" into "用户配置" once. BeforeLogin
 * runs synchronously and calls BRARITOR.Runtime.Init before any database use. Only when the test
 * connection succeeds does it fetch the access token, read the server clock, ensure the SQL log
 * table exists and drop an older month's log table. Runtime holds the static flags that later code
 * reads.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FontAwesomeNet;
using Newtonsoft.Json;
using BRARITOR.Base.CommonFunctions;
using ZrCache;
using ZrDbHelper;
using ZrLog4Net;
using BRARITOR.DB.ExSqlLog;
using ObbeVikUpNoMDM;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;
using ZrResources.Properties;
using File = ZrLog4Net.File;

namespace PelraNo.Initialize
{
    public class Runtime
    {
        /// <summary>
        /// Becomes true when getToken either finds that no database is configured or stores a
        /// token; it stays false when the token request reports a message.
        /// </summary>
        public static bool IsGetToken = false;

        /// <summary>
        /// 登录后
        /// </summary>
        public static bool IsAfterLogin = false;
    }

    /// <summary>
    /// 一次
    /// </summary>
    class OnSatrtup
    {
        internal OnSatrtup()
        {
            // Caps the pool at 30 worker threads and 10 I/O completion threads before queuing
            // init.
            System.Threading.ThreadPool.SetMaxThreads(30, 10);
            // init runs on a pool thread, so the constructor returns at once and ApplicationData
            // fields may still be unset right after it.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(init));
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void init(object obj)
        {
            try
            {
                // Checking or creating an event source needs administrative rights; the
                // SecurityException is swallowed so startup continues, and the EventLog below
                // still gets the "ObbeVik" source name.
                if (!EventLog.SourceExists("ObbeVik"))
                {
                    EventLog.CreateEventSource("ObbeVik", "Application");
                }
            }
            catch (System.Security.SecurityException)
            {
            }
            ApplicationData.WindowsEventLog = new EventLog();
            ApplicationData.WindowsEventLog.Source = "ObbeVik";
            ApplicationData.ReportTempFolder = Path.Combine(Application.StartupPath, "Temp");
            ApplicationData.PathConfigUser = Path.Combine(Application.StartupPath, "Config.User");
            ApplicationData.StartupPath = Application.StartupPath;

            #region FontAwesome图标字体初始化
            FontAwesomeNet.FontAwesome.FontAwesomeLocation = ApplicationData.StartupPath;
            FontAwesomeNet.FontAwesome.SetFontAwesome();
            #endregion
            ApplicationData.ObbeVikVersion = Application.ProductVersion;
            // Log4Net has to be initialised here, before the first File.WriteLine call on the next
            // line.
            ZrLog4Net.File.InitLog4Net(ApplicationData.StartupPath);
            File.WriteLine("Initialize.OnSatrtup.InitLog4Net.");
            ApplicationData.OSBit = Environment.Is64BitOperatingSystem ? 64 : 32;
            // Only the major and minor parts are kept, so version 6.1.7601 becomes "6.1".
            ApplicationData.OSVersion = Environment.OSVersion.Version.Major + "." + Environment.OSVersion.Version.Minor;

            // Joins bitness, OS version and machine name with semicolons, for example
            // "64;6.1;PC01".
            ApplicationData.MachineInfo = string.Format("{0};{1};{2}", ApplicationData.OSBit, ApplicationData.OSVersion, Environment.MachineName);

            ApplicationData.LocalIP = IPTool.GetIP();
            ApplicationData.LocalIPName = ApplicationData.LocalIP + "/" + Environment.MachineName;
            // Caps the "IP/machine name" string at 50 characters by cutting off the end.
            if (ApplicationData.LocalIPName.Length > 50)
                ApplicationData.LocalIPName = ApplicationData.LocalIPName.Substring(0, 50);
            // These three calls rely on StartupPath, ReportTempFolder and PathConfigUser, which
            // are assigned above.
            initAppIcon();
            createTempFolder();
            transferConfig();

            File.WriteLine($"MachineInfo：{ApplicationData.MachineInfo},ObbeVikVersion:{Application.ProductVersion}");

        }


        private void initAppIcon() {

            string origIconPath = $@"{ApplicationData.StartupPath}\app.ico";
            if (System.IO.File.Exists(origIconPath))
            {
                ApplicationData.AppIcon = new Icon(origIconPath);
            }
            else
            {
                ApplicationData.AppIcon = new Icon(Icon48.ZR, new Size(16, 16));
            }

        }

        private void deleteTempFolder()
        {
            var tempPath = ApplicationData.StartupPath + "\\Temp";
            if (Directory.Exists(tempPath))
            {
                try
                {
                    DirectoryInfo dyInfo = new DirectoryInfo(tempPath);
                    dyInfo.Delete(true);
                }
                catch (Exception ex)
                {
                    File.WriteLine(ex.ToString());
                    File.WriteLine("Temp 文件夹删除失败.");
                }
            }


        }

        /// <summary>
        /// Creates Temp and Config.User as directories only if they are missing, so repeated
        /// startups leave them alone.
        /// </summary>
        private void createTempFolder()
        {
            if (!Directory.Exists(ApplicationData.ReportTempFolder))
            {
                DirectoryInfo dyInfo = new DirectoryInfo(ApplicationData.ReportTempFolder);
                dyInfo.Create();
            }
            if (!Directory.Exists(ApplicationData.PathConfigUser))
            {
                DirectoryInfo dyInfo = new DirectoryInfo(ApplicationData.PathConfigUser);
                dyInfo.Create();
            }
        }

        private void transferConfig()
        {
            /*配置转移到用户配置中*/
            var userSectionName = "用户配置";
            var dateValue = IniSet.ReadKey(userSectionName, "AddDateTime");

            // AddDateTime marks the transfer as done, so any non-blank value makes every later
            // start skip it.
            if (Extend.IsNotBlank(dateValue)) return;
            // The marker is written before the keys are copied, so the copy is not attempted again
            // even if part of it fails.
            IniSet.WriteKey(userSectionName, "AddDateTime", Extend.ToZrDateTimeAndSecond(DateTime.Now));
            var transferItems = new string[]{ "无图标主题模式",
                "试验台帐增加报告领取状态列" ,
                "试验台帐增加报告修改状态列" ,
                "校审批同步选中同委托样品",
                "office版本" ,
                "pdf报告文件处理程序",
                "pdf预览插件",
                "office文档转pdf接口文件",
            };
            foreach (var itemKey in transferItems)
            {

                // Each key is deleted from "系统设置" only when it has a value. The value is still
                // written to the user section when it is empty.
                var value = IniSet.ReadKey("系统设置", itemKey);
                if (!string.IsNullOrEmpty(value))
                {
                    IniSet.DeleteKey("系统设置", itemKey);

                }
                IniSet.WriteKey(userSectionName, itemKey, value);
            }
        }

    }

    /// <summary>
    /// 登录前
    /// </summary>
    class BeforeLogin
    {
        internal BeforeLogin()
        {
            init();
        }

        /// <summary>
        /// 登录前
        /// </summary>
        private void init()
        {
            BRARITOR.Runtime.Init();
            var connSuccessMsg = BRARITOR.Runtime.SQLObbeVik.TestConnect();
            // TestConnect reports success with an empty or null message; any text is treated as
            // the failure reason.
            ApplicationData.IsDbConnectSuccess = string.IsNullOrEmpty(connSuccessMsg) ? true : false;
            if (ApplicationData.IsDbConnectSuccess)
            {
                File.WriteLine("数据库连接成功.");
                getToken();
                // Server time is used instead of the local clock. The log line below records the
                // difference in seconds between the two.
                ApplicationData.StartUpDateTime = BRARITOR.Runtime.SQLObbeVik.GetServerDateTime();
                BRARITOR.DB.ExSqlLog.Helper.StartUpDateTime = ApplicationData.StartUpDateTime;
                File.WriteLine($"当前数据库时间:{ApplicationData.StartUpDateTime.ToZrDateTime23()} 本地时间:{DateTime.Now.ToZrDateTime23()} 相差秒数:{Extend.IntervalSeconds(ApplicationData.StartUpDateTime, DateTime.Now)}");
                initZrLogForSQL();
                deleteZrLogForSQL();
            }
            else
            {
                File.WriteLine($"数据库未能连接成功，错误消息：{connSuccessMsg}，连接信息：{BRARITOR.Runtime.DBConnInfo.DBAddress}");
                // On failure only the message is shown: no token, no server time and no log-table
                // work happen.
                BRARITOR.Base.CommonFunctions.MsgShow.MsgError("数据库连接未能成功，请联系管理员。", "系统消息");
            }

        }

        private void getToken()
        {
            // With the "不使用数据库" connection type there is no server to ask, so the token step
            // counts as done.
            if (BRARITOR.Runtime.DBConnInfo.DBConnClassify == BRARITOR.DB.DBConnClassify.不使用数据库)
            {
                Runtime.IsGetToken = true;
                return;
            }
            string message = "";
            // The database address is cached under the key "WebApi" with no domain before the
            // token request is made.
            ZrCache.Helper.Set(ZrCache.Domain.NoDomain, "WebApi", BRARITOR.Runtime.DBConnInfo.DBAddress, int.MaxValue);

            try
            {

                var token = new AccessToken().GetTokenUsingPost("YOUR_APP_ID", "YOUR_SIGN_TOKEN", ref message);
                // A non-empty message means the request failed. The error is logged and shown, and
                // IsGetToken and the token fields stay unchanged.
                if (!string.IsNullOrEmpty(message))
                {
                    File.WriteLine("ObbeVikUpNoMDM.AccessToken().GetTokenUsingPost:" + message);
                    BRARITOR.Base.CommonFunctions.MsgShow.MsgError(message, "系统消息");
                    return;
                }

                BRARITOR.Runtime.Token.AppID = token.AppID;
                BRARITOR.Runtime.Token.SignToken = token.SignToken;
                BRARITOR.Runtime.Token.ExpireTime = token.ExpireTime;
                Runtime.IsGetToken = true;
            }
            catch (Exception ex)
            {
                File.WriteException(ex);
                // The exception is logged and then rethrown, so it propagates out of the
                // BeforeLogin constructor.
                throw ex;
            }
        }
        /// <summary>
        /// 初始化ZRLOG记录数据表
        /// </summary>
        private void initZrLogForSQL()
        {
            // The table is created only when it does not exist yet. The early return on failure
            // skips nothing further at present.
            if (!BRARITOR.Runtime.SQLObbeVik.TableExists(BRARITOR.DB.ExSqlLog.Helper.TableName))
            {
                var r = createDateTable(BRARITOR.DB.ExSqlLog.Helper.TableName);
                if (!r) return;
            }
        }
        /// <summary>
        /// 创建数据表
        /// </summary>
        private bool createDateTable(string yearMonth)
        {
            // The parameter is used directly as the table name; the caller passes
            // ExSqlLog.Helper.TableName.
            string sql = $@"CREATE TABLE {yearMonth} (
                        [RowID] bigint NOT NULL IDENTITY(1,1) primary key,
                        [CreateDateTime] datetime NULL DEFAULT (getdate()) ,
                        [ExSql] text NULL,
                        [FC] varchar(50) NULL,
                        [UserName] nvarchar(10) NULL,
                        [MachineInfo] varchar(30) NULL,
                        )";

            // A return value of 0 from ExecuteSql is treated as success.
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql) == 0;
        }

        /// <summary>
        /// 删除过期记录
        /// </summary>
        private void deleteZrLogForSQL()
        {
            // Goes back 90 days from the server start time and drops only the table for the month
            // containing that day. Tables from older months are not checked.
            var earlierDateTime = ApplicationData.StartUpDateTime.AddDays(-90);
            var earlierTableName = $"T_Log_Exsql{earlierDateTime.ToString("yyyyMM")}";
            if (BRARITOR.Runtime.SQLObbeVik.TableExists(earlierTableName))
            {
                BRARITOR.Runtime.SQLObbeVik.ExecuteSql($"DROP TABLE {earlierTableName}");
            }

        }
    }
}
