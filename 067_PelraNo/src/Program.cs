/*
 * Starts the client in a fixed order: logging and paths, startup initialisation, then the
 * pre-login step. The process ends early unless the database connected and a token was obtained.
 * It then stores FC1, runs upgrades, and shows the login dialog. The main window runs only when
 * login returns OK.
 */
using System;
using System.Windows.Forms;
using PelraNo.Initialize;
using TalriDex;
using ZrApplicationMap;

namespace PelraNo
{
    static class Program
    {
        /// <summary>
        /// 启动：日志与路径，连接数据库（Settings.ini）取令牌和服务器时间，登录前的数据库升级，登录，主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 日志和路径先就绪：OnSatrtup 的其余初始化在线程池上进行
            ZrLog4Net.File.InitLog4Net(Application.StartupPath);
            ApplicationData.StartupPath = Application.StartupPath;
            BRARITOR.Runtime.StartUp = Application.StartupPath;
            new OnSatrtup();

            new BeforeLogin();
            // A failed connection or a missing token exits Main before any window appears.
            if (!ApplicationData.IsDbConnectSuccess || !Initialize.Runtime.IsGetToken) return;

            // 登录前的数据库升级（按 T_SYS_Filiale 的 FC）
            ApplicationData.FC1 = new BLL.BllFC().Get();
            // FC1 is stored before the upgrades run and before any window is built, because later
            // code reads it, such as MyMenu's skin lookup.
            new Helper<IUp>().Up();

            using (var login = new FormLogin())
            {
                // The using block disposes the login form before the main form starts. Cancelling
                // login ends the program without showing the main form.
                if (login.ShowDialog() != DialogResult.OK) return;
            }
            Application.Run(new FormMain());
        }
    }
}
