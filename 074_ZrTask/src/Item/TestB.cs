/*
 * Every 100 seconds, for every user, forces a full collection through GC.GetTotalMemory(true). It
 * prints the resulting managed heap size in bytes with a timestamp.
 */
using System;
using BRARITOR.SystemExtendFunction;

namespace ZrTask.Item
{
    class TestB : ITask
    {
        bool ITask.IsAdmin => false;

        bool ITask.IsSuperAdmin => false;
        string ITask.Name => "GetTotalMemory";
        bool ITask.Once => false;

        int ITask.Interval => 100;

        void ITask.DoTask()
        {
            dotask();
        }

        private void dotask()
        {
            long i = GC.GetTotalMemory(true);

            Console.WriteLine("{0}:System.GC.GetTotalMemory={1}", DateTime.Now.ToZrDateTime19(), i);
        }
    }
}
