using System;
using System.Windows.Forms;
using ZrProcess;

namespace ZrProcess
{

    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be enabled before any form or control is created, otherwise
            // controls render with the classic theme.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 日志与数据库连接（Settings.ini 在程序目录）
            ZrLog4Net.File.InitLog4Net(Application.StartupPath);
            BRARITOR.Runtime.StartUp = Application.StartupPath;
            BRARITOR.Runtime.Init();
            // 公司（FC），同主程序登录前
            ZrApplicationMap.ApplicationData.FC1 = new ZrSystemManage.Helpers.Filiale().GetFC();
            // Run blocks until this form closes; closing it ends the process.
            Application.Run(new FormProcessData());        //启动主窗体
        }
    }
}
