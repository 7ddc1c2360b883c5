/*
 * Routes diagnostic text to the host's logging callbacks on Runtime.InitParam. When no callback is
 * set, or the caller asks, it also writes a timestamped .log file under InitParam.SystemTempPath.
 * WriteObject serialises to JSON and feeds WriteAllText; WriteException formats an exception chain
 * and uses the separate LogoutError callback. WriteStep reaches only the Logout callback, and
 * every file name comes from GetATempLogPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using ObbeVik.Infrastructure;
using ObbeVik.Infrastructure.Enums;
using ObbeVik.Infrastructure.Extend;

namespace JalleLor.DataInputService
{
    public class LogService
    {
        /// <summary>
        /// 写异常
        /// </summary>
        public static void WriteException(MarkEnum mark, string keyId, Exception ex, string someText = null, bool isToSystemTemp = true)
        {
            // A null exception logs nothing.
            if (ex == null)
                return;
            StringBuilder text = new StringBuilder();
            if (keyId.IsNotBlank())
                text.Append(keyId).AppendLine();
            if (someText.IsNotBlank())
                text.Append(someText).AppendLine();
            text.Append(ex.ToString());
            // Up to three levels of InnerException are appended, each on a new line after the
            // outer exception's text.
            if (ex.InnerException != null)
            {
                text.AppendLine().Append(ex.InnerException.ToString());
                if (ex.InnerException.InnerException != null)
                {
                    text.AppendLine().Append(ex.InnerException.InnerException.ToString());
                    if (ex.InnerException.InnerException.InnerException != null)
                    {
                        text.AppendLine().Append(ex.InnerException.InnerException.InnerException.ToString());
                    }
                }
            }
            // isToSystemTemp defaults to true here, so exceptions go to a file by default even
            // when LogoutError exists. The callback is still invoked afterwards if it is set.
            if (Runtime.InitParam?.LogoutError == null || isToSystemTemp)
            {
                string logPath = GetATempLogPath(mark, keyId);
                File.WriteAllText(logPath, text.ToString());
            }
            Runtime.InitParam?.LogoutError?.Invoke(mark + "." + keyId + ":" + text.ToString());
        }
        /// <summary>
        /// 记录步骤 用于检查出错的步骤
        /// </summary>
        public static void WriteStep(MarkEnum mark, string keyId, string content)
        {
            // Steps are never written to a file; without a Logout callback the message is dropped.
            Runtime.InitParam?.Logout?.Invoke(mark + ".WriteStep " + keyId + ":" + content);
        }
        public static void WriteObject(MarkEnum mark, string keyId, object content, bool isToSystemTemp = false)
        {
            // The object is converted to JSON via JsonHelper, then routed exactly like
            // WriteAllText.
            WriteAllText(mark, keyId, JsonHelper.Instanse.Serialize(content), isToSystemTemp);
        }
        /// <summary>
        /// .log文本日志
        /// Logout为null或isToSystemTemp时写到系统temp
        /// </summary>
        public static void WriteAllText(MarkEnum mark, string keyId, string content, bool isToSystemTemp = false)
        {
            // Unlike WriteException, InitParam is dereferenced without ?., so it must be set
            // before any call. A file is written only when Logout is null or isToSystemTemp is
            // true, and Logout is still called when present.
            if (Runtime.InitParam.Logout == null || isToSystemTemp)
            {
                string logPath = GetATempLogPath(mark, keyId);
                File.WriteAllText(logPath, content);
            }
            Runtime.InitParam.Logout?.Invoke(mark + "." + keyId + ":" + content);
        }
        public static void WriteAllLines(MarkEnum mark, string keyId, IList<string> contents, bool isToSystemTemp = false)
        {
            // Same routing as WriteAllText; the callback receives the lines joined with
            // Environment.NewLine.
            if (Runtime.InitParam.Logout == null || isToSystemTemp)
            {
                string logPath = GetATempLogPath(mark, keyId);
                File.WriteAllLines(logPath, contents);
            }
            Runtime.InitParam.Logout?.Invoke(mark + "." + keyId + ":" + string.Join(Environment.NewLine, contents));
        }
        /// <summary>
        /// 获取一个临时.log
        /// </summary>
        public static string GetATempLogPath(MarkEnum mark, string keyId)
        {
            // '|' is not allowed in Windows file names, so it becomes '-'. keyId must not be null,
            // since Contains is called on it.
            if (keyId.Contains("|"))
                keyId = keyId.Replace("|", "-");
            // The name has the form mark.yyyyMMdd-HHmmssfff-keyId.log, using local time to the
            // millisecond.
            return Path.Combine(Runtime.InitParam.SystemTempPath, mark + "." + DateTime.Now.ToString("yyyyMMdd-HHmmssfff") + "-" + keyId + ".log");
        }
        /// <summary>
        /// 路径:在程序目录一个临时.log文件地址到temp
        /// </summary>
        [Obsolete("2021年11月3日 09:49:42 作废", true)]
        public static string GetATempLogPathToTemp(string keyId)
        {
            // Builds a path in a Temp folder beside the executing assembly and creates the folder
            // when missing. The Obsolete attribute has error set to true, so any call is a compile
            // error.
            string d = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string dire = Path.GetDirectoryName(d);
            string tempDir = Path.Combine(dire, "Temp");
            if (!Directory.Exists(tempDir))
                Directory.CreateDirectory(tempDir);
            return Path.Combine(tempDir, DateTime.Now.ToString("yyyyMMdd-HHmmssfff") + "-" + keyId + ".log");
        }

    }
}
