using System.Collections.Concurrent;

namespace ZrLog
{
    /// <summary>
    /// 异常日志帮助类
    /// </summary>
    public static class Exception
    {
        /// <summary>
        /// 异常日志队列
        /// </summary>
        public static ConcurrentQueue<string> QueueLog = new ConcurrentQueue<string>();

        /// <summary>
        /// 加入一个异常日志
        /// </summary>
        public static void Add(string message)
        {
            // Only enqueues. This class never reads the queue, so whoever consumes it must
            // dequeue.
            QueueLog.Enqueue(message);
        }
    }
}
