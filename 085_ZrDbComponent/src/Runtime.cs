using System.Timers;

namespace ZrDbComponent
{
    /// <summary>
    /// 组件的运行设置：记录分页 SQL 的开关。开启后 DbPage 把执行的分页 SQL 写入日志，到时自动关闭。
    /// </summary>
    public static class Runtime
    {
        /// <summary>
        /// 是否记录分页 SQL
        /// </summary>
        internal static bool IsPrintPageSql { get; private set; }

        /// <summary>
        /// 到时关闭记录的计时器
        /// </summary>
        private static Timer closeTimer;

        /// <summary>
        /// 打开打印 sql 功能
        /// </summary>
        /// <param name="time">单位：s，从启用时间起多久关闭记录 Sql 功能</param>
        /// <returns>已经开启时返回提示，否则返回 null</returns>
        public static string OpenPrintPageSql(int time)
        {
            if (IsPrintPageSql) return "已经开启";
            closeTimer = new Timer(time * 1000) { AutoReset = false };
            closeTimer.Elapsed += (s, e) => IsPrintPageSql = false;
            IsPrintPageSql = true;
            closeTimer.Start();
            return null;
        }

        /// <summary>
        /// 开启记录时把分页 SQL 写入日志
        /// </summary>
        internal static void PrintPageSql(string sql)
        {
            if (IsPrintPageSql) ZrLog4Net.File.WriteLine("分页SQL：" + sql);
        }
    }
}
