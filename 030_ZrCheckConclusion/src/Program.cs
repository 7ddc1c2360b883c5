/*
 * Starts the conclusion tool on its own, outside the main program. It sets up logging and the
 * runtime from the startup folder, then resolves the company code FC1. That code is needed first
 * because the system settings are loaded for it, and those settings fill the shared
 * ApplicationData fields that later windows read. Finally it opens FormConclusionFormatSet.
 */
using System;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrSystemSet;

namespace ZrCheckConclusion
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
            // 本程序窗体及增加、修改时打开的 018 处理窗体所读的系统参数，同主程序登录后（InitSystemConfig）
            var configs = GetValue.GetAll(ApplicationData.FC1);
            // If the key is absent, the default splits into six ages, from "1d" to "56d".
            ApplicationData.SystemUsingAgeDay = GetValue.Get(ConfigKey.系统所涉及龄期, "1d,2d,3d,7d,28d,56d", configs).Split(',');
            ApplicationData.TemplateCHKAttachedProcessClassName = GetValue.Get(ConfigKey.模板项目附页自动分类处理类名, "", configs);
            ApplicationData.IsUsingRecordID = GetValue.GetBool(ConfigKey.启用记录编号, configs);
            ApplicationData.IsUsingCheckDateArrangement = GetValue.GetBool(ConfigKey.是否启用收样时间安排, configs);
            ApplicationData.IsReportDateEqualsCheckEndDateOnTrial = GetValue.GetBool(ConfigKey.试验处理_报告日期等于试验结束日期, false, configs);
            ApplicationData.AppendixDocumentFtpAddress = GetValue.Get(ConfigKey.附录文件FTP服务器地址, null, configs);
            ApplicationData.IsUsingReportAttachmentUpload = GetValue.GetBool(ConfigKey.启用报告附件上传模块, false, configs);
            // 报告临时文件夹，同主程序启动时（Initialize.OnSatrtup）
            ApplicationData.ReportTempFolder = System.IO.Path.Combine(Application.StartupPath, "Temp");
            // Blocks until the opened form closes, which ends the program.
            Application.Run(new FormConclusionFormatSet());
        }
    }
}
