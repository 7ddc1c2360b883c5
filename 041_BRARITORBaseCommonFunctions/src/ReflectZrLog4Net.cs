/*
 * Forwards log text and exceptions to the static WriteLine and WriteException methods of the type
 * ZrLog4Net.File. That type lives in ZrLog4Net.dll in the application's startup folder and is
 * found by reflection, not by a compile-time reference. Each public method finds its target on
 * first use and caches the MethodInfo in a static field. While the DLL is missing, each call shows
 * an error box and the log entry is dropped.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 反射调用 ZrLog4Net 日志
    /// </summary>
    public static class ReflectZrLog4Net
    {
        #region WriteLine
        /// <summary>
        /// Cached target of WriteLine. It stays null until setWriteLineMethod has run with the DLL
        /// present.
        /// </summary>
        private static MethodInfo funcWriteLine;

        /// <summary>
        /// 反射获取方法
        /// </summary>
        /// <returns>返回结果提示</returns>
        private static string setWriteLineMethod()
        {
            BindingFlags bind = BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod;
            // Application.StartupPath ties the lookup to the folder of the running executable, not
            // to the current directory.
            string dllpath = Path.Combine(Application.StartupPath, "ZrLog4Net.dll");
            if (!File.Exists(dllpath)) return "ZrLog4Net.dll 文件不存在";
            //反射加载命令
            var assembly = Assembly.LoadFile(dllpath);
            Type t = assembly.GetType("ZrLog4Net.File");
            // The parameter-type array selects the overload taking exactly one string, so other
            // WriteLine overloads are not matched.
            funcWriteLine = t.GetMethod("WriteLine", bind, Type.DefaultBinder, new Type[] { typeof(string) }, null);
            // Null signals success. Any non-empty string is the message shown to the user.
            return null;
        }

        /// <summary>
        /// 在日志中，换行写入文本
        /// </summary>
        /// <param name="text"></param>
        public static void WriteLine(string text)
        {
            // Lookup runs only while the cache is empty, so a failed attempt is retried on the
            // next call.
            if (funcWriteLine == null)
            {
                string msg = setWriteLineMethod();
                if (!string.IsNullOrEmpty(msg))
                {
                    // Nothing is cached on failure, so every log call shows this box again until
                    // the DLL exists.
                    MsgShow.MsgError(msg, "系统消息");
                    return;
                }
            }

            // The target is static, so Invoke gets null as the instance and the text as its single
            // argument.
            funcWriteLine.Invoke(null, new object[] { text });
        }
        #endregion

        #region WriteException
        private static MethodInfo funcWriteException;

        /// <summary>
        /// 反射获取方法
        /// </summary>
        /// <returns>返回结果提示</returns>
        private static string setWriteException()
        {
            BindingFlags bind = BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod;
            string dllpath = Path.Combine(Application.StartupPath, "ZrLog4Net.dll");
            if (!File.Exists(dllpath)) return "ZrLog4Net.dll 文件不存在";
            // 反射加载命令
            var assembly = Assembly.LoadFile(dllpath);
            Type t = assembly.GetType("ZrLog4Net.File");
            // Selects the overload whose only parameter is exactly Exception.
            funcWriteException = t.GetMethod("WriteException", bind, Type.DefaultBinder, new Type[] { typeof(Exception) }, null);

            return null;
        }

        /// <summary>
        /// 输出异常信息
        /// </summary>
        /// <param name="ex"></param>
        public static void WriteException(Exception ex)
        {
            if (funcWriteException == null)
            {
                string msg = setWriteException();
                if (!string.IsNullOrEmpty(msg))
                {
                    MsgShow.MsgError(msg, "系统消息");
                    return;
                }
            }

            // Same static invoke as WriteLine, passing the exception object through unchanged.
            funcWriteException.Invoke(null, new object[] { ex });
        }

        #endregion
    }
}
