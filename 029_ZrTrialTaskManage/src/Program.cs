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
            // 日志与数据库连接（Settings.ini 在程序目录）
            ZrLog4Net.File.InitLog4Net(Application.StartupPath);
            BRARITOR.Runtime.StartUp = Application.StartupPath;
            BRARITOR.Runtime.Init();
            // 公司（FC），同主程序登录前（067 BllFC）：T_SYS_Filiale 只有一个时直接取，否则选定
            var dtFC = BRARITOR.Runtime.SQLObbeVik.QueryTable("SELECT fc FROM [dbo].[T_SYS_Filiale] WHERE IsDel=0");
            ZrApplicationMap.ApplicationData.FC1 = dtFC != null && dtFC.Rows.Count == 1 ? dtFC.Rows[0]["fc"].ToString() : new ZrSystemManage.Helpers.Filiale().GetFiliale()?.FC;
            // Starts on the task list form, passing "0" to it.
            Application.Run(new FormTrialTaskList("0"));
       }
    }
}
