/*
 * Tracks running background tasks by name in a concurrent dictionary that any thread can touch;
 * Start and Stop add and remove entries, and GetRunningTaskName reports whatever remains.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace ZrApplicationMap
{
    /// <summary>
    /// 后台任务（报告生成等）运行登记，退出程序前检查
    /// </summary>
    public static class BackgroundTaskInfo
    {
        /// <summary>
        /// 正在运行的任务：任务名称 - 开始时间
        /// </summary>
        public static readonly ConcurrentDictionary<string, DateTime> RunningTasks = new ConcurrentDictionary<string, DateTime>();

        public static void Start(string taskName)
        {
            // Starting a name that is already registered overwrites its entry with the later time,
            // so one Stop clears it.
            RunningTasks[taskName] = DateTime.Now;
        }

        public static void Stop(string taskName)
        {
            DateTime started;
            // Stopping a name that is not registered does nothing.
            RunningTasks.TryRemove(taskName, out started);
        }

        /// <summary>
        /// 正在运行的任务名称（逗号分隔），没有时为null
        /// </summary>
        public static string GetRunningTaskName()
        {
            // Names are sorted, so tasks B and A give "A,B".
            return RunningTasks.IsEmpty ? null : string.Join(",", RunningTasks.Keys.OrderBy(k => k));
        }
    }
}
