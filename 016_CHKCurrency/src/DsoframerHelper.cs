/*
 * Checks for and registers the DsoFramer ActiveX control. IsRegisteredDsoframer looks under
 * HKEY_CLASSES_ROOT for the fixed class id and its InprocServer32 default value.
 * RegisteredDsoframer copies the bundled ocx from the application folder into the system folder
 * chosen by OS bitness, then runs regsvr32 on that copy through a hidden cmd process.
 * UnRegisteredDsoframer runs regsvr32 -u on the bundled path instead.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using System.IO;

namespace CHK_Currency
{
    public class DsoframerHelper
    {
        /// <summary>
        /// The bundled copy sits inside a folder that is itself named dsoframer.ocx under the
        /// startup directory.
        /// </summary>
        private static string dsoframerPath = Application.StartupPath + "/dsoframer.ocx/dsoframer.ocx";
        private static string sys32Path = @"c:\windows\System32\dsoframer.ocx";
        private static string sys64Path = @"c:\windows\SysWOW64\dsoframer.ocx";

        /// <summary>
        /// 检查组件是否已注册
        /// </summary>
        /// <param name="clsid">DsoFrame组件CLSID</param>
        /// <returns></returns>
        private static bool IsRegistered(string clsid)
        {
            // Doubled braces in the format string produce literal braces around the id. A key
            // without an InprocServer32 default value counts as unregistered.
            string keyPath = string.Format(@"CLSID\{{{0}}}", clsid);
            RegistryKey software = Registry.ClassesRoot.OpenSubKey(keyPath);
            if (software != null)//已经注册
            {
                using (software)
                {
                    if (software.OpenSubKey("InprocServer32")?.GetValue("") != null)
                        return true;
                    else
                        return false;
                }
            }
            else//未注册
            {
                return false;
            }
        }

        /// <summary>
        /// 运行cmd命令
        /// </summary>
        private static void Cmd(string cmdExe, string cmdPara)
        {
            using (Process myPro = new Process())
            {
                myPro.StartInfo.FileName = "cmd.exe";
                myPro.StartInfo.UseShellExecute = false;
                myPro.StartInfo.RedirectStandardInput = true;
                myPro.StartInfo.RedirectStandardOutput = true;
                myPro.StartInfo.RedirectStandardError = true;
                myPro.StartInfo.CreateNoWindow = true;
                myPro.StartInfo.Verb = "runas";                               //使用管理员权限
                myPro.Start();

                // The command is written to cmd's standard input with &exit appended, so the shell
                // ends after regsvr32 and WaitForExit can return.
                string command = cmdExe + " " + cmdPara + " &exit";  //&exit加入exit后，命令窗口一闪而过
                myPro.StandardInput.WriteLine(command);
                myPro.StandardInput.AutoFlush = true;
                myPro.WaitForExit();//等待程序执行完退出进程
            }
        }

        /// <summary>
        /// 检查组件是否已成功注册
        /// </summary>
        /// <returns></returns>
        public static bool IsRegisteredDsoframer()
        {
            return IsRegistered("00460182-9E5E-11d5-B7C8-B8269041DD57");
        }

        /// <summary>
        /// 注册DsoFramer组件
        /// </summary>
        public static void RegisteredDsoframer()
        {
            if (!File.Exists(dsoframerPath))
            {
                MsgShow.MsgError("找不到注册文件" + dsoframerPath, "系统消息");
                return;
            }

            string filePath = "";
            if (Environment.Is64BitOperatingSystem)
                 filePath = sys64Path;
            else
                 filePath = sys32Path;
            // An existing file at the target is kept as is. Only permission failures on the copy
            // are caught; other IO errors propagate.
            if (!File.Exists(filePath))
            {
                try
                {
                    File.Copy(dsoframerPath, filePath);
                }
                catch (UnauthorizedAccessException)
                {
                    MsgShow.MsgError("没有权限复制注册文件到" + filePath + "，请以管理员身份运行", "系统消息");
                    return;
                }
            }
            Cmd("regsvr32.exe", filePath);

            return;
        }

        /// <summary>
        /// 取消注册--DsoFramer
        /// </summary>
        public static void UnRegisteredDsoframer()
        {
            // This targets the bundled path, not the system-folder copy used for registration.
            Cmd("regsvr32.exe", " -u \"" + dsoframerPath + "\"");
        }
    }

}
