/*
 * Runs once for every user and deletes files in the startup folder whose base name is one of four
 * listed names, with any extension. Progress is collected into one log line that is written in
 * finally. The first exception stops the remaining deletions, and its text is appended to that
 * line.
 */
using System;
using System.IO;
using System.Text;
using ZrApplicationMap;

namespace ZrTask.Item
{
    class DeleteFiles : ITask
    {
        private const string NAME = "DeleteFiles";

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
            string[] ar = new string[]
            {
                "ZrXlsControl",
                "FarPoint",
                "GrapeCity",
                "GrapeCity2"
            };

            StringBuilder sb = new StringBuilder();

            sb.Append(NAME).Append(":");

            try
            {
                sb.Append("任务启动.");
                DirectoryInfo sourceDir = new DirectoryInfo(ApplicationData.StartupPath);

                foreach (string item in ar)
                {
                    // Only the top folder is searched: "FarPoint.*" matches FarPoint.dll there but
                    // not files in subfolders.
                    FileInfo[] ff = sourceDir.GetFiles(item + ".*");

                    sb.AppendFormat("搜索文件 {0}.* 数量：{1}.", item, ff.Length);

                    foreach (FileInfo file in ff)
                    {
                        // Delete would throw on a read-only file, so the flag is cleared first.
                        if (file.IsReadOnly) file.IsReadOnly = false;
                        file.Delete();
                        sb.AppendFormat("DeleteFiles:{0}", file.Name);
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
