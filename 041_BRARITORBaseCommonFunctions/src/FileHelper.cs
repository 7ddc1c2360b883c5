/*
 * Checks whether a file is locked by another process and reads a whole file as bytes or as Base64.
 * IsFileOccupied tries a Win32 _lopen call, while IsFileOccupiedByHandle runs handle.exe and maps
 * the first reported pid to a process name.
 */
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace BRARITOR.Base.CommonFunctions
{
    public class FileHelper
    {
        public static readonly System.IntPtr HFILE_ERROR = new System.IntPtr(-1);
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        [DllImport("kernel32.dll", EntryPoint = "_lopen")]
        public static extern System.IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        public static extern bool CloseHandle(System.IntPtr hObject);
        /// <summary>
        /// 查找占用文件的进程
        /// </summary>
        /// <param name="filePath">文件绝对路径</param>
        /// <param name="binPath">handle.exe工具的绝对路径</param>
        /// <returns></returns>
        public static string IsFileOccupiedByHandle(string filePath, string binPath, out string output)
        {
            // Errors come back as text in both the return value and output, so callers cannot tell
            // them apart from a process name by type.
            if (!File.Exists(filePath))
            {
                output = filePath + " not exists";
                return filePath + " not exists";
            }
            string tool = Path.Combine(binPath, "handle.exe");
            if (!File.Exists(tool))
            {
                output = "handle.exe not exists";
                return "handle.exe not exists";
            }
            string f = string.Format("\"{0}\"", filePath);
            ProcessStartInfo p = new ProcessStartInfo();
            p.FileName = tool;
            p.Arguments = f + " /accepteula";
            p.CreateNoWindow = true;
            p.UseShellExecute = false;
            p.RedirectStandardOutput = true;
            var proc = Process.Start(p);
            // Reading all the output before WaitForExit keeps the child process from blocking on a
            // full output pipe.
            output = proc.StandardOutput.ReadToEnd();
            proc.WaitForExit();
            // Captures the number after "pid:" in handle.exe's output; only the first match is
            // used.
            var reg = @"(?<=\s+pid:\s+)\b(\d+)\b(?=\s+)";
            var ms = Regex.Matches(output, reg);
            foreach (Match m in ms)
            {
                // Throws ArgumentException if that process has already exited.
                Process prc = Process.GetProcessById(int.Parse(m.Value));
                return prc.ProcessName;
            }
            return null;
        }

        public static bool IsFileOccupied(string filePath)
        {
            // A missing file is reported as not occupied.
            if (!File.Exists(filePath)) return false;
            // The open returns HFILE_ERROR when the file cannot be opened for read-write in this
            // mode, and that failure is what counts as occupied.
            System.IntPtr vHandle = _lopen(filePath, OF_READWRITE | OF_SHARE_DENY_NONE);//windows api
            CloseHandle(vHandle);
            return (vHandle == HFILE_ERROR);
        }

        /// <summary>
        /// 获取文件的byte数组
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static byte[] GetFileByte(string file)
        {
            FileInfo fi = new FileInfo(file);
            using (FileStream fs = fi.OpenRead())
            {
                byte[] fileData = new byte[fs.Length];
                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes.
                fs.Read(fileData, 0, System.Convert.ToInt32(fs.Length));
                return fileData;
            }
        }

        public static string GetFileBase64String(string file)
        {
            if (File.Exists(file))
            {
                using (FileStream fileStream = File.OpenRead(file))
                {
                    using (BinaryReader binary = new BinaryReader(fileStream))
                    {
                        byte[] buffer = binary.ReadBytes(System.Convert.ToInt32(fileStream.Length));
                        return System.Convert.ToBase64String(buffer);
                    }
                }
            }
            // A missing file gives null instead of throwing.
            return null;
        }

    }
}
