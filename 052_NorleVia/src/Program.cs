/*
 * Starts the desktop tool. It sets up logging and the runtime from the program folder, then loads
 * the company code and the list of age days into shared application data. Last, it shows three
 * windows one after another.
 */
using System;
using System.Windows.Forms;

namespace NorleVia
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
            // 日志与数据库连接（Settings.ini 在程序目录）
            ZrLog4Net.File.InitLog4Net(Application.StartupPath);
            BRARITOR.Runtime.StartUp = Application.StartupPath;
            BRARITOR.Runtime.Init();
            // 公司（FC），同主程序登录前
            ZrApplicationMap.ApplicationData.FC1 = new ZrSystemManage.Helpers.Filiale().GetFC();
            // 系统所涉及龄期（检测样品汇总、绩效统计的查询），同主程序登录后（InitSystemConfig）
            ZrApplicationMap.ApplicationData.SystemUsingAgeDay = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.系统所涉及龄期, "1d,2d,3d,7d,28d,56d", ZrSystemSet.GetValue.GetAll(ZrApplicationMap.ApplicationData.FC1)).Split(',');
            // Each Application.Run blocks until its form closes, so the sample list opens only
            // after the hours form is closed, and the statistics form only after that.
            Application.Run(new FormWorkingHoursSet());
            Application.Run(new FormSampleList());
            Application.Run(new FormPerformanceStatistics());
        }
    }
}
