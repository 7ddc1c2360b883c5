/*
 * Loads task classes from ZrTask.dll in the startup folder by reflection and runs them after a
 * startup delay. DoTask arms a one-shot timer. When it fires, getITask fills listITask with the
 * instances the current user's admin level allows, and initTask then starts each one. One-time
 * tasks run on their own thread and repeating tasks run on a System.Timers.Timer. Every timer, the
 * startup one included, is kept in listTimer so that Disposed can stop them all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Timers;

namespace ZrTask
{
    public class Helper
    {
        private List<ITask> listITask;
        private List<Timer> listTimer;

        /// <summary>
        /// 执行计划任务
        /// </summary>
        /// <param name="sleep">启动休息的时间（秒）</param>
        public void DoTask(int sleep)
        {
            // Seconds become milliseconds, so a sleep of 5 gives a 5000 ms wait.
            Timer t = new Timer(sleep * 1000);
            // Kept with the repeating timers, so that a user switched before the delay ends does
            // not get the tasks started after all.
            if (listTimer == null) listTimer = new List<Timer>();
            listTimer.Add(t);
            t.Enabled = true;
            t.Elapsed += (s, e) =>
            {
                // The timer is stopped first so this delay fires only once, because
                // System.Timers.Timer repeats by default.
                t.Enabled = false;
                getITask();
                if (listITask == null || listITask.Count == 0)
                {
                    ZrLog4Net.File.WriteLine("没有任务脚本。");
                    return;
                }

                initTask();
            };
        }

        private void getITask()
        {
            string path = $@"{ZrApplicationMap.ApplicationData.StartupPath}\ZrTask.dll";

            // Without the DLL, listITask keeps its previous value (null on the first run), and
            // DoTask then logs that there are no task scripts.
            if (!File.Exists(path)) return;

            Assembly assembly = Assembly.LoadFrom(path);

            listITask = new List<ITask>();

            // Each type that implements ITask is created through its parameterless constructor. It
            // is then dropped if it needs admin or super-admin rights that the current user lacks.
            foreach (Type type in assembly.GetTypes())
                if (type.GetInterfaces().Contains(typeof(ITask)))
                {
                    ITask itask = Activator.CreateInstance(type) as ITask;

                    if (itask.IsAdmin && !ZrApplicationMap.ApplicationData.IsAdmin)
                    {
                        continue;
                    }

                    if (itask.IsSuperAdmin && !ZrApplicationMap.ApplicationData.IsSuperAdmin)
                    {
                        continue;
                    }

                    listITask.Add(itask);
                }
        }

        private void initTask()
        {
            foreach (ITask task in listITask)
            {
                ZrLog4Net.File.WriteLine($"启动{(task.Once ? "单次" : "循环")}任务：{task.Name}");
                if (task.Once)
                {
                    // Each one-time task gets its own thread. Its exceptions are caught and logged
                    // here, so a failing task cannot end the process as an unhandled thread
                    // exception.
                    System.Threading.Thread temp = new System.Threading.Thread(() =>
                    {
                        try
                        {
                            task.DoTask();
                        }
                        catch (Exception ex)
                        {
                            ZrLog4Net.File.WriteLine($"任务异常：{task.Name} {ex}");
                        }
                    });
                    temp.Start();
                }
                else
                {
                    if (listTimer == null) listTimer = new List<Timer>();

                    ITask temp = task;

                    Timer t = new Timer();
                    listTimer.Add(t);

                    // Interval is in seconds, so 3600 becomes 3,600,000 ms, one hour. int.MaxValue
                    // is passed through unscaled, because multiplying it by 1000 would overflow.
                    t.Interval = (task.Interval == int.MaxValue ? int.MaxValue : task.Interval * 1000);
                    t.Enabled = true;

                    // The handler runs on a thread-pool thread with no catch here. Preventing
                    // overlapping runs is left to each task.
                    t.Elapsed += (s, e) =>
                    {
                        temp.DoTask();
                    };
                }
            }
        }

        public void Disposed()
        {
            // Disables and then disposes every timer in the list. Threads already started for
            // one-time tasks are not stopped.
            if (listTimer == null || listTimer.Count == 0) return;
            foreach (var item in listTimer)
            {
                if (item == null) continue;

                item.Enabled = false;
                item.Dispose();
            }
        }
    }
}
