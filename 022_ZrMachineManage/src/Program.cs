/*
 * Sets up the application, logging and runtime from the program directory, sets the company code,
 * then runs the machine form.
 */
using System;
using System.Windows.Forms;

namespace ZrMachineManage
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 日志与数据库连接（Settings.ini 在程序目录）
            ZrLog4Net.File.InitLog4Net(Application.StartupPath);
            BRARITOR.Runtime.StartUp = Application.StartupPath;
            BRARITOR.Runtime.Init();
            // 公司（FC），同主程序登录前
            ZrApplicationMap.ApplicationData.FC1 = new ZrSystemManage.Helpers.Filiale().GetFC();
            Application.Run(new FormSampleMachine());
        }
    }
}
