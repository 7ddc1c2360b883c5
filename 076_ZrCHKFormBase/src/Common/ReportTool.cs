/*
 * Builds file paths inside a Temp folder under the application's startup path, creating the folder
 * first when it is missing.
 */
using Newtonsoft.Json;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace Common
{
    //报告工具类
    public class ReportTool
    {
        /// <summary>
        /// Changing this public value moves the folder that both methods use.
        /// </summary>
        public static string TempFileName = "Temp";

        //以FileName为文件名，返回一个可用的完整路径
        public static string GetNewFilePath(string FileName)
        {
            // Only the folder is ensured to exist; the returned path may name a file that already
            // exists.
            createTempFolder();
            string path = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, TempFileName);
            path = Path.Combine(path, FileName);
            return path;
        }

        private static void createTempFolder()
        {
            if (!Directory.Exists(ZrApplicationMap.ApplicationData.StartupPath + "\\" + ReportTool.TempFileName))
            {
                Directory.CreateDirectory(ZrApplicationMap.ApplicationData.StartupPath + "\\" + ReportTool.TempFileName);
            }
        }
    }
}
