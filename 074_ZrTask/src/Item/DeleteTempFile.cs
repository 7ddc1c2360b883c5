/*
 * Runs once for every user and deletes files in the Temp folder under the startup path that were
 * created before a retention cutoff read from Settings.ini. It then writes one log line with the
 * file count and any exception text.
 */
using System;
using System.IO;
using System.Text;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrTask.Item
{
    class DeleteTempFile : ITask
    {
        private const string NAME = "删除 Temp 文件夹的数据";

        bool ITask.IsAdmin => false;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => NAME;

        bool ITask.Once => true;

        int ITask.Interval => 2;

        void ITask.DoTask()
        {
            clear();
        }

        private void clear()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(NAME).Append(":");

            try
            {
                sb.Append("任务启动.");
                string path = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "Temp");//TMP临时目录
                if(!Directory.Exists(path))
                {
                    sb.Append(path + "路径不存在。");
                    // Returning inside try still runs finally, so the missing-path message is
                    // logged.
                    return;
                }

                string settingPath= Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "Settings.ini");//配置文件

                InitHelper helper=new InitHelper(settingPath);//加载操作配置文件类
                int days = helper.ReadKey("系统设置", "临时文件保留天数").ToInt();
                // A setting of zero or less falls back to 30 days. A setting of 7 deletes files
                // created more than 7 days before now.
                if (days <= 0) days = 30;
                DateTime dtm = DateTime.Now.AddDays(-days);

                DirectoryInfo sourceDir = new DirectoryInfo(path);
                // Only files directly in Temp are listed; subfolders and their contents are left
                // in place.
                FileInfo[] fs = sourceDir.GetFiles();

                sb.AppendFormat("当前文件数量：{0}.", fs.Length);
                foreach (FileInfo item in fs)
                {
                    if (item.CreationTime < dtm)
                    {
                        if (item.IsReadOnly) item.IsReadOnly = false;
                        item.Delete();//删除文件
                    }
                }
                sb.Append("操作完成。");
            }
            catch (Exception ex)
            {
                sb.Append(ex.ToString());
            }
            finally
            {
                ZrLog4Net.File.WriteLine(sb.ToString());
            }
        }
    }
}
