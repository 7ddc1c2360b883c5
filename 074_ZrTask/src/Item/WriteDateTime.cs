/*
 * Writes the database server's current date and time to the log every 300 seconds (5 × 60) and
 * repeats rather than running once.
 */
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrLog4Net;

namespace ZrTask.Item
{
    /// <summary>
    /// 每5分钟写一次当前服务器日期时间到日志。
    /// </summary>
    class WriteDateTime : ITask
    {
        bool ITask.IsAdmin => false;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => "WriteDateTime";

        bool ITask.Once => false;

        int ITask.Interval => 5 * 60;

        void ITask.DoTask()
        {
            File.WriteLine("ITask.WriteDateTime:" + SQLObbeVik.GetServerDateTime().ToZrDateTime23());
        }
    }
}
