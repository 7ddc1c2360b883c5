/*
 * Starts the standalone tool by setting up logging and the runtime from the startup folder, then
 * storing the company code and the per-code step flag in ApplicationData. FormFlowSet is built
 * last because its constructor and Init read both values.
 */
using System;
using System.Windows.Forms;

namespace ZrCheckFlow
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
            // 样品流转阶段按项目（按项目设置流程），同主程序登录后（InitSystemConfig）
            ZrApplicationMap.ApplicationData.SampleStepByZRCode = ZrSystemSet.GetValue.GetBool(ZrSystemSet.ConfigKey.样品流转阶段按项目, ZrSystemSet.GetValue.GetAll(ZrApplicationMap.ApplicationData.FC1));
            Application.Run(new FormFlowSet());
        }
    }
}
