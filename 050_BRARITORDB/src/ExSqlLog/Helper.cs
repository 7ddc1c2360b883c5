/*
 * Queues SQL text for logging and writes it to a monthly SQL Server table from one background
 * thread. Add captures the text with the current user name, FC and machine name as parameters. The
 * static constructor starts writeLog, which drains the queue and sends each entry to executeSql as
 * an INSERT. Log_ConnString must be set before entries are written: executeSql does nothing while
 * it is empty, and entries dequeued in that time are dropped. Once the connection string is set,
 * AddColumn adds the MachineInfo column to an older table.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using System.Data.SqlClient;
using ZrLog4Net;

namespace BRARITOR.DB.ExSqlLog
{
    /// <summary>
    /// OBBEVIK Exsql 日志入库
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        public static string Log_ConnString;

        /// <summary>
        /// Set once when the type is initialised, so it fixes the month suffix of TableName for the
        /// life of the process.
        /// </summary>
        public static DateTime StartUpDateTime;

        private static string _tableName;

        /// <summary>
        /// 任务队列
        /// </summary>
        private static ConcurrentQueue<SqlParameter[]> queueLog;

        /// <summary>
        /// 当前登录人
        /// </summary>
        public static string Log_CurrentUserName;

        /// <summary>
        /// FC
        /// </summary>
        public static string Log_FC;

        static Helper()
        {
            StartUpDateTime = DateTime.Now;

            queueLog = new ConcurrentQueue<SqlParameter[]>();
            Debug.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " .ctor:" + typeof(Helper).FullName);

            // The thread is a background thread, so this endless loop never keeps the process
            // alive. It starts exactly once because a static constructor runs once per type.
            System.Threading.Thread threadAddLog = new System.Threading.Thread(writeLog) {IsBackground = true};
            threadAddLog.Start();
        }

        public static void AddColumn()
        {
            // The column is added only when the table exists and lacks it, so repeated calls
            // change nothing after the first.
            string sql = $"IF(object_id('{TableName}','U') IS NOT NULL) IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('{TableName}') AND name='MachineInfo') ALTER TABLE {TableName} ADD MachineInfo varchar(30);";
            executeSql(sql);
        }

        public static string TableName
        {
            get
            {
                // The name is built on first use and then cached. The yyyyMM format gives a start
                // in March a suffix ending in 03. A process that runs past the end of the month
                // keeps writing to the table of its start month.
                if (string.IsNullOrEmpty(_tableName))
                {
                    _tableName = string.Format("T_Log_Exsql{0}", StartUpDateTime.ToString("yyyyMM"));
                }

                return _tableName;
            }
        }

        public static void Add(string message)
        {
            // User name and FC are read now, not at write time, so a later change leaves queued
            // entries as they were. Null values become empty strings, while a null message throws
            // here because of Replace.
            queueLog.Enqueue(new[]
            {
                new SqlParameter("@Exsql", message.Replace("'", "")),
                new SqlParameter("@UserName", Log_CurrentUserName ?? string.Empty),
                new SqlParameter("@FC", Log_FC ?? string.Empty),
                new SqlParameter("@MachineInfo", Environment.MachineName)
            });
        }

        /// <summary>
        /// 异步调用 SQL 记录日志到空间。
        /// </summary>
        private static void writeLog()
        {
            while (true)
            {
                // Polls every half second while idle; otherwise it empties the whole queue in one
                // pass.
                if (queueLog.IsEmpty)
                {
                    Thread.Sleep(500);
                }
                else
                {
                    SqlParameter[] parameters;
                    while (queueLog.TryDequeue(out parameters))
                    {
                        // Each parameter array is dequeued once, so its parameters are attached to
                        // exactly one command.
                        executeSql(string.Format("INSERT INTO {0}(Exsql,UserName,FC,MachineInfo) VALUES (@Exsql,@UserName,@FC,@MachineInfo)", TableName), 30, parameters);
                    }
                }
            }
        }

        /// <summary>
        /// 执行 SqlServer。
        /// </summary>
        /// <param name="exSql">语句</param>
        /// <param name="timeOut">超时时间</param>
        /// <param name="parameters">参数</param>
        private static void executeSql(string exSql, int timeOut = 30, params SqlParameter[] parameters)
        {
            if (string.IsNullOrEmpty(Log_ConnString))
                return;

            // Only SqlException is caught and passed to the logging library's File. The using
            // blocks dispose the command and the connection on every path.
            using (SqlConnection conn = new SqlConnection(Log_ConnString))
            using (SqlCommand comm = new SqlCommand(exSql, conn))
                try
                {
                    conn.Open();
                    comm.CommandTimeout = timeOut;
                    if (parameters != null && parameters.Length > 0)
                        comm.Parameters.AddRange(parameters);
                    comm.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    File.WriteException(e);
                }
                finally
                {
                    conn.Close();
                }
        }
    }
}
