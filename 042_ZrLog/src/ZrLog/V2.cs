/*
 * Writes operation logs into a table per calendar year, T_Log_Operate followed by the year. GetSql
 * builds the insert, and AppendSql adds it to a caller's batch. Save and SaveOpenTime put it on a
 * queue instead. The static constructor starts a background thread on first use of V2, and that
 * thread drains the queue and executes each statement. Reading TableName can itself run SQL: it
 * queries the server time and creates the year table whenever the cached name is missing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using static BRARITOR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrLog
{
    /// <summary>
    /// 日志V2版
    /// </summary>
    public static class V2
    {
        /// <summary>
        /// 获取当前年份日志的表名
        /// </summary>
        public static string TableName
        {
            get
            {
                // The name is cached, so the server is only asked for the date once per cache
                // lifetime.
                if (ZrCache.Helper.Exists(KET_TABLE_NAME))
                    return ZrCache.Helper.Get(KET_TABLE_NAME).ToString();

                var now = SQLObbeVik.GetServerDateTime();

                var tableName = $"T_Log_Operate{now.Year}";

                var newYear = new DateTime(now.Year + 1, 1, 1);
                // The cache entry expires at the next January 1 by server time. For example, 3600
                // seconds before midnight on 31 December the entry lives 3600 seconds, and the
                // next read then builds and creates the new year's table.
                double seconds = (newYear - now).TotalSeconds;

                if (seconds <= 0)
                    return TableName;

                // The cast drops the fractional seconds.
                ZrCache.Helper.Set(KET_TABLE_NAME, tableName, (int)seconds);

                //创建表结构
                new CreateNowTable(tableName);

                return tableName;
            }
        }
        private const string KET_TABLE_NAME = "T_Log_Operate_TableName";

        /// <summary>
        /// 向列表中添加一行sql日志语句
        /// </summary>
        /// <param name="logType">日志类型</param>
        public static void AppendSql(List<string> listSql, string text, LogTypeEnum logType = LogTypeEnum.其他
            , string fc = null, string sc = null, string userCode = null, string userName = null)
        {
            // Only builds the statement; the caller runs the list, for example inside its own
            // batch.
            var sql = GetSql(text, logType, fc, sc, userCode, userName);
            listSql.Add(sql);
        }

        /// <summary>
        /// 保存打开界面时间
        /// </summary>
        public static void SaveOpenTime(string typeName, long time)
        {
            // Stored as text such as "FormX.OpenTime:123" under the 计时模块 category.
            var sql = GetSql($"{typeName}.OpenTime:{time}", LogTypeEnum.计时模块);
            queue.Enqueue(sql);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="logType">日志类型</param>
        public static void Save(string text, LogTypeEnum logType = LogTypeEnum.其他, string fc = null, string sc = null, string userCode = null, string userName = null)
        {
            var sql = GetSql(text, logType, fc, sc, userCode, userName);
            // Returns at once; the insert runs later on the queue thread, so failures are never
            // seen by the caller.
            queue.Enqueue(sql);
        }

        public static string GetSql(string text, LogTypeEnum logType = LogTypeEnum.其他, string fc = null, string sc = null, string userCode = null, string userName = null)
        {
            // Each null argument falls back to the matching ApplicationData value. The version
            // falls back further to the product version, and the machine info to the machine name.
            return $"insert into {TableName}(UserCode,UserName,[Text],IP,[Type],[Ver],MachineInfo,FC) values ('{ZrLogFactory.EscapeSql(userCode ?? ApplicationData.CurrentUserCode)}','{ZrLogFactory.EscapeSql(userName ?? ApplicationData.CurrentUserName)}','{ZrLogFactory.EscapeSql(text.SubStringIfLengthThan(500))}','{ZrLogFactory.EscapeSql(ApplicationData.LocalIP)}','{logType}','{ZrLogFactory.EscapeSql(ApplicationData.ObbeVikVersion ?? System.Windows.Forms.Application.ProductVersion)}','{ZrLogFactory.EscapeSql(ApplicationData.MachineInfo ?? Environment.MachineName)}','{ZrLogFactory.EscapeSql(fc ?? ApplicationData.FC1)}')";
        }

        //日志队列
        private static ConcurrentQueue<string> queue = new ConcurrentQueue<string>();

        static V2()
        {
            //执行队列中的日志
            var thread = new Thread(new ThreadStart(doWork));
            thread.Name = "OperateLogV2Queue";
            // As a background thread it does not keep the process alive. Statements still queued
            // at exit are not run.
            thread.IsBackground = true;
            thread.Start();
        }

        private static void doWork()
        {
            while (true)
            {
                //检测日志队列
                if (queue.IsEmpty)
                {
                    //如果当前队列为空，休息一会
                    Thread.Sleep(500);

                    continue;
                }
                while (true)
                {
                    string sql;
                    if (!queue.TryDequeue(out sql))
                    {
                        //如果日志队列为空了
                        break;
                    }

                    try
                    {
                        SQLObbeVik.ExecuteSql(sql);
                    }
                    catch (System.Exception ex)
                    {
                        // A failed statement is written to the file log and dropped, not
                        // re-queued; the loop carries on with the next one.
                        ZrLog4Net.File.WriteException(sql, ex);
                    }
                }
            }
        }
    }
}
