// Stand-in for the program's unzip helper ObbeVikUnZip.exe.
// ObbeVikUnZip.exe "zip1,zip2|ObbeVik.exe": unpacks each package over this program's folder
// (the program's own folder, where the updater starts it), writes what it did to
// SoftUpdate/unzip.log, then starts the named program again when it is there.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;

namespace ObbeVikUnZip
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string arg = string.Join(" ", args);
            int bar = arg.LastIndexOf('|');
            if (bar <= 0)
            {
                Console.Error.WriteLine("usage: ObbeVikUnZip.exe \"zip1,zip2|program.exe\"");
                return 1;
            }
            // Started as "folder\ObbeVikUnZip.exe" (Windows' separator, read as such here too).
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string program = arg.Substring(bar + 1).Trim();
            var log = new StringBuilder();
            // The updater exits right after starting this; give it a moment to let go of its files.
            Thread.Sleep(500);
            int code = 0;
            foreach (string zip in arg.Substring(0, bar).Split(','))
            {
                if (zip.Trim().Length == 0) continue;
                try
                {
                    int count = 0;
                    using (var archive = ZipFile.OpenRead(zip.Trim()))
                    {
                        foreach (var entry in archive.Entries)
                        {
                            string target = Path.GetFullPath(Path.Combine(folder, entry.FullName));
                            if (!target.StartsWith(root, StringComparison.Ordinal)) continue;
                            if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
                            {
                                Directory.CreateDirectory(target);
                                continue;
                            }
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            entry.ExtractToFile(target, true);
                            count++;
                        }
                    }
                    log.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + Path.GetFileName(zip.Trim()) + "\t" + count + " 个文件已解压");
                }
                catch (Exception e)
                {
                    code = 2;
                    log.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + Path.GetFileName(zip.Trim()) + "\t解压失败：" + e.Message);
                }
            }
            Directory.CreateDirectory(Path.Combine(folder, "SoftUpdate"));
            File.AppendAllText(Path.Combine(folder, "SoftUpdate", "unzip.log"), log.ToString(), new UTF8Encoding(false));
            string exe = Path.Combine(folder, program);
            if (code == 0 && program.Length > 0 && File.Exists(exe))
                Process.Start(new ProcessStartInfo(exe) { UseShellExecute = false, WorkingDirectory = folder });
            return code;
        }
    }
}
