/*
 * Wraps log4net behind static helpers that format a message and send it to one of several named
 * loggers configured from a file. InitLog4Net must run first: it loads the configuration and sets
 * the shared "loginfo" logger that most helpers write to. Many helpers prefix the message with the
 * shared reflectGuid when it is non-empty. WriteReportFile and WriteFC send to their own named
 * loggers, and WriteLine8888888 uses a logger named after the class type.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Policy;
using System.Text;

namespace ZrLog4Net
{
    /// <summary>
    /// 功能模块
    /// </summary>
    public enum FunctionModule
    {
        打印,
        编号

    }
    /// <summary>
    /// 日志类
    /// </summary>
    public static class File
    {
        #region 日志信息处理

        /// <summary>
        /// When non-empty, the plain WriteLine overloads and WriteException(fm, message) prefix
        /// messages as "guid:message". WriteLineReflect always adds the prefix, so a null value
        /// gives ":message".
        /// </summary>
        private static string reflectGuid = null;   // 反射GUID;   // 用来区分日志是在哪一个客户端机器上面
        #region 生成日志

        public static void InitLog4Net(string startUpPath)
        {
            // Looks for a file named log4Net.config directly inside startUpPath, joined with a
            // backslash.
            FileInfo fi = new FileInfo(string.Format(@"{0}\log4Net.config", startUpPath));
            // ConfigureAndWatch also reloads the configuration whenever the file changes, so
            // appenders can be changed without restarting.
            log4net.Config.XmlConfigurator.ConfigureAndWatch(fi);
            // The appenders behind the name "loginfo" come from the config file; the name must
            // match a logger defined there.
            loginfo = log4net.LogManager.GetLogger(@"loginfo");
            // Must come after loginfo is assigned, because WriteLine writes through it.
            WriteLine("InitLog4Net");
        }
        /// <summary>
        /// Stays null until InitLog4Net runs, so calling any helper that uses it before then throws
        /// NullReferenceException.
        /// </summary>
        private static ILog loginfo = null;
        /// <summary>
        /// 反射输出
        /// </summary>
        /// <param name="message"></param>
        public static void WriteLineReflect(string message)
        {
            loginfo.Info($"{ reflectGuid}:{message}");
        }


        /// <summary>
        /// 异常信息专用
        /// </summary>
        /// <param name="ex"></param>
        public static void WriteException(Exception ex)
        {
            // Writes one Info entry per exception level. An exception with one inner exception
            // gives two separate entries.
            loginfo.Info(ex.ToString() + Environment.NewLine + ex.StackTrace);
            if (ex.InnerException != null)
            {
                WriteException(ex.InnerException);
            }
        }

        /// <summary>
        /// 异常信息专用
        /// </summary>
        /// <param name="ex"></param>
        public static void WriteException(string prefix, Exception ex)
        {
            // With no inner exception, the whole report is a single line of the form "prefix:"
            // followed by ex.ToString().
            if (ex.InnerException == null)
            {
                loginfo.Info(prefix + ":" + ex.ToString());
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                // Builds the whole chain into one entry. An exception with one inner exception
                // gives "prefix:", a newline, the outer text, a newline, then the inner text.
                getException(ex, sb);
                loginfo.Info(prefix + ":" + sb.ToString());
            }
        }



        private static void getException(Exception ex, StringBuilder sb)
        {
            // The newline goes before each exception, so the text after "prefix:" starts on a new
            // line.
            sb.AppendLine().Append(ex.ToString());
            if (ex.InnerException != null)
            {
                getException(ex.InnerException, sb);
            }
        }


        /// <summary>
        /// 异常信息 专用
        /// </summary>
        /// <param name="message"></param>
        public static void WriteException(FunctionModule fm, string message)
        {
            // Gives "module:guid:message" when reflectGuid is set, for example "编号:guid:msg", and
            // "module:message" otherwise.
            if (!string.IsNullOrEmpty(reflectGuid)) message = $"{ reflectGuid}:{ message}";
            loginfo.Info($"{fm.ToString()}:{message}");
        }


        /// <summary>
        /// 记录report logging
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="message">信息</param>     
        /// <param name="toNormalLog">是否再普通日志记录</param>
        public static void WriteReportFile(string id, string message, bool toNormalLog = true)
        {
            // The id becomes a prefix, for example id "A1" and message "done" give "A1:done". That
            // prefixed text is what both loggers receive.
            message = $"{ id}:{ message}";
            // A separate logger named "logReportFile", so report entries can go to their own
            // appender.
            var log = log4net.LogManager.GetLogger(@"logReportFile");
            log.Info(message);
            // WriteLine may add the reflectGuid prefix on top of the id prefix, but only in the
            // normal log.
            if (toNormalLog) WriteLine(message);
        }






        /// <summary>
        /// 写入日志内容，附带日志级别设置
        /// </summary>
        /// <param name="lines">写入的文本信息</param>     
        public static void WriteLines(IList<string> lines)
        {
            // Joins the lines into one log entry instead of one entry per line. An empty list logs
            // an empty message, and a null list makes String.Join throw ArgumentNullException.
            WriteLine(String.Join(Environment.NewLine, lines));
        }


        /// <summary>
        /// 写入日志内容，附带日志级别设置
        /// </summary>
        /// <param name="message"></param>     
        public static void WriteLine(string message)
        {
            if (!string.IsNullOrEmpty(reflectGuid)) message = $"{ reflectGuid}:{ message}";
            loginfo.Info(message);
        }

        public static void WriteLine(MarkEnum mark, string message)
        {
            // Writes the enum member name, then a space, then the message, for example "M1000
            // started". No reflectGuid prefix is added.
            loginfo.Info(mark.ToString() + " " + message);
        }


        /// <summary>
        /// 自定义记录
        /// 写入日志内容，附带日志级别设置
        /// </summary>
        /// <param name="message">写入的文本信息</param>
        /// <param name="level">文本级别</param>
        public static void WriteLine(string message, Level level)
        {
            if (!string.IsNullOrEmpty(reflectGuid)) message = $"{ reflectGuid}:{ message}";
            // Any value outside the five Level members matches no case, so nothing is written.
            switch (level)
            {
                case Level.Info:
                    {
                        loginfo.Info(message);
                    }
                    break;
                case Level.Debug:
                    {
                        // A null argument formats as empty, so each non-Info entry ends with a
                        // bare "Class:" line.
                        loginfo.Debug(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, null));
                    }
                    break;
                case Level.Warn:
                    {
                        loginfo.Warn(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, null));
                    }
                    break;
                case Level.Error:
                    {
                        loginfo.Error(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, null));
                    }
                    break;
                case Level.Fatal:
                    {
                        loginfo.Fatal(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, null));
                    }
                    break;
            }
        }

        /// <summary>
        /// 写入日志内容，附带日志级别设置
        /// </summary>
        /// <param name="message">写入的文本信息</param>
        /// <param name="level">文本级别</param>
        public static void WriteLine(string message, Type type, Level level = Level.Info)
        {
            if (!string.IsNullOrEmpty(reflectGuid)) message = $"{ reflectGuid}:{ message}";
            switch (level)
            {
                case Level.Info:
                    {
                        // Unlike the overload above, every level here, including Info, adds the
                        // "Class:" line with the type name.
                        loginfo.Info(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, type));
                    }
                    break;
                case Level.Debug:
                    {
                        loginfo.Debug(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, type));
                    }
                    break;
                case Level.Warn:
                    {
                        loginfo.Warn(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, type));
                    }
                    break;
                case Level.Error:
                    {
                        loginfo.Error(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, type));
                    }
                    break;
                case Level.Fatal:
                    {
                        loginfo.Fatal(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, type));
                    }
                    break;

            }
        }

        /// <summary>
        /// 机构信息单独处理
        /// </summary>
        /// <param name="message"></param>
        public static void WriteFC(string message, Type type)
        {
            // Goes to the "logfiliale" logger with no reflectGuid prefix, so it does not depend on
            // the loginfo logger.
            var filiale = LogManager.GetLogger("logfiliale");
            filiale.Info(string.Format("{0}{1}Class:{2}", message, Environment.NewLine, type));
        }
        #endregion

        #region 刚刚测试的Demo

        public static void WriteLine8888888(string message, Level level = Level.Info)
        {

            switch (level)
            {
                case Level.Info:
                    {
                        // Each case gets a logger named after typeof(File), which is the full type
                        // name ZrLog4Net.File. This goes around both loginfo and reflectGuid.
                        LogManager.GetLogger(typeof(File)).Info(message);
                    }
                    break;
                case Level.Debug:
                    {
                        LogManager.GetLogger(typeof(File)).Debug(message);

                    }
                    break;
                case Level.Warn:
                    {
                        LogManager.GetLogger(typeof(File)).Warn(message);

                    }
                    break;
                case Level.Error:
                    {
                        LogManager.GetLogger(typeof(File)).Error(message);

                    }
                    break;
                case Level.Fatal:
                    {
                        LogManager.GetLogger(typeof(File)).Fatal(message);
                    }
                    break;

            }
        }
        #endregion

        #endregion


    }
}
