/*
 * Writes one timestamped line to the console once for every user. Interval 200 is unused, because
 * Helper reads it only for repeating tasks.
 */
using System;

namespace ZrTask.Item
{
    class TestA : ITask
    {
        bool ITask.IsAdmin => false;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => "AAAAAAAAAAAAAAA";

        bool ITask.Once => true;

        int ITask.Interval => 200;

        void ITask.DoTask()
        {
            dotask();
        }

        private void dotask()
        {
            Console.WriteLine($"{DateTime.Now}:AAAAAAAAAAAAAAAAA");
        }
    }
}
