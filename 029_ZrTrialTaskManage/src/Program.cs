using System;
using System.Windows.Forms;

namespace ZrTrialTaskManage
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Starts on the task list form, passing "0" to it.
            Application.Run(new FormTrialTaskList("0"));
       }
    }
}
