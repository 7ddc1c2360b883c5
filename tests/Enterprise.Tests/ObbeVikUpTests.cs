/*
 * Runs each updater form as a separate process and checks its printed text, its exit code and the
 * files it leaves. publish writes zip packages and versions.json into the fixture folder's Updates
 * directory. runUpdater compiles a small host executable once; its Main calls
 * ObbeVikUpProgram.Updater under informational version 5.0.0.0. runUpdater then starts the host
 * under mono with the updater name, the folder and the base address. Updater opens the chosen
 * FormUpdate, clicks check, waits, prints the text box and clicks download when enabled.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.CSharp;
using Newtonsoft.Json;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// The updaters ask the stand-in's update routes for newer versions, download the package,
    /// check its MD5, report it done and hand it to ObbeVikUnZip, then exit: each runs as a
    /// program of its own (version 5.0.0.0) in the stand-in's folder.
    /// </summary>
    public class ObbeVikUpTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture standIn;
        private readonly string updates;

        public ObbeVikUpTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            // Updates is created under the fixture folder; CreateDirectory leaves an existing one
            // alone.
            updates = Directory.CreateDirectory(Path.Combine(standIn.Folder, "Updates")).FullName;
        }

        /// <summary>
        /// The update server's packages: one zip a version, holding Plugins/UpdateNote.txt.
        /// </summary>
        private void publish(params string[] versions)
        {
            var list = new List<object>();
            foreach (var v in versions)
            {
                string zip = Path.Combine(updates, "ObbeVik_" + v + ".zip");
                // The old zip of the same name is removed first, because ZipArchiveMode.Create
                // fails on an existing file.
                File.Delete(zip);
                using (var z = ZipFile.Open(zip, ZipArchiveMode.Create))
                using (var w = new StreamWriter(z.CreateEntry("Plugins/UpdateNote.txt").Open()))
                    w.Write(v);
                // Every package shares the soft type and release time; only the version, file name
                // and remark differ.
                list.Add(new { SoftType = "检测软件3.0", Version = v, FileName = Path.GetFileName(zip), UpdateRemark = "更新" + v, ReleaseTime = "2026-12-10 01:30:00" });
            }
            // versions.json is rewritten on each call, so only the versions of the latest publish
            // are listed.
            File.WriteAllText(Path.Combine(updates, "versions.json"), JsonConvert.SerializeObject(list));
        }

        private Tuple<int, string> runUpdater(string mode)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string exe = Path.Combine(dir, "ObbeVikUpHost.exe");
            // The host is compiled only when missing and is reused afterwards. It references
            // System.dll and this test assembly so that it can call ObbeVikUpProgram.
            if (!File.Exists(exe))
            {
                var p = new CompilerParameters(new[] { "System.dll", typeof(ObbeVikUpTests).Assembly.Location }, exe) { GenerateExecutable = true };
                var r = new CSharpCodeProvider().CompileAssemblyFromSource(p, "[assembly: System.Reflection.AssemblyInformationalVersion(\"5.0.0.0\")]" +
                    "static class Host { [System.STAThread] static int Main(string[] a) { return Enterprise.Tests.ObbeVikUpProgram.Updater(a); } }");
                // A compile error fails the test, with the compiler output as the message.
                Assert.False(r.Errors.HasErrors, string.Join(Environment.NewLine, r.Output.Cast<string>()));
            }
            // ObbeVikUnZip.exe is copied into the fixture folder, replacing any earlier copy, so
            // the updater finds it there.
            File.Copy(Path.Combine(dir, "ObbeVikUnZip.exe"), Path.Combine(standIn.Folder, "ObbeVikUnZip.exe"), true);
            // The arguments are the mode, the quoted folder and the base address, which Updater
            // reads as a[0], a[1] and a[2].
            var start = new ProcessStartInfo("mono", $"\"{exe}\" {mode} \"{standIn.Folder}\" {standIn.BaseAddress}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            // MONO_IOMAP=all lets mono match paths regardless of case and separator style.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            var output = new StringBuilder();
            using (var proc = Process.Start(start))
            {
                // Output lines arrive on another thread, so the appends and the final read share a
                // lock.
                proc.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                proc.BeginOutputReadLine();
                // The process is killed after 90 seconds. The second, untimed WaitForExit also
                // waits for the redirected output to drain before ExitCode and the text are read.
                if (!proc.WaitForExit(90000)) proc.Kill();
                proc.WaitForExit();
                lock (output) return Tuple.Create(proc.ExitCode, output.ToString());
            }
        }

        [Theory]
        [InlineData("ObbeVikUp")]
        [InlineData("ObbeVikUpNoMDM")]
        public void UpdaterInstallsTheNewerPackageAndReportsItDone(string updater)
        {
            publish("4.9.0.0", "5.0.1.0");
            var run = runUpdater(updater);
            // Exit code 0 means FormUpdate ended the program itself; the captured output is shown
            // on failure.
            Assert.True(run.Item1 == 0, run.Item2);
            Assert.Contains("最新版本：5.0.1.0", run.Item2);
            Assert.DoesNotContain("4.9.0.0", run.Item2);
            Assert.Equal("5.0.1.0", File.ReadAllText(Path.Combine(standIn.Folder, "Plugins", "UpdateNote.txt")));
            // The first downdone.log line ends with the soft type, the version and True, separated
            // by tabs. The log is deleted so the next run starts without it.
            Assert.EndsWith("检测软件3.0\t5.0.1.0\tTrue", File.ReadAllLines(Path.Combine(updates, "downdone.log"))[0]);
            File.Delete(Path.Combine(updates, "downdone.log"));
        }

        [Fact]
        public void UpdaterSaysSoWhenThereIsNoNewerVersion()
        {
            publish("4.9.0.0", "5.0.0.0");
            var run = runUpdater("ObbeVikUpNoMDM");
            Assert.Equal(2, run.Item1);
            Assert.Contains("没有新版本信息数据。", run.Item2);
        }
    }

    public static class ObbeVikUpProgram
    {
        /// <summary>
        /// The updater program: checks, then upgrades when the check found a version. FormUpdate
        /// exits the program once the package is handed on; 2 means it did not.
        /// </summary>
        public static int Updater(string[] a)
        {
            // UTF-8 without a BOM matches the UTF-8 decoding the parent sets, with no leading
            // marker.
            Console.OutputEncoding = new UTF8Encoding(false);
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // The folder from a[1] serves as both the startup path and the Runtime folder before
            // Init.
            ApplicationData.StartupPath = BRARITOR.Runtime.StartUp = a[1];
            BRARITOR.Runtime.Init();
            ApplicationData.FC1 = ApplicationData.EnterpriseCode = "ZR001ZR";
            AutoUpdateConfig.Host = a[2];
            // ObbeVikUp's form takes an empty version list and ObbeVikUpNoMDM's takes nulls; both
            // are expected to hold the private controls looked up below.
            Form form = a[0] == "ObbeVikUp" ? (Form)new ObbeVikUp.FormUpdate(false, new List<ObbeVikUp.ZrVersion>()) : new ObbeVikUpNoMDM.FormUpdate(false, null, null);
            form.Show();
            var check = field<ToolStripButton>(form, "btnCheckUpdate");
            check.PerformClick();
            // The loop polls every 50 ms while the check button stays disabled, giving up after
            // 600 tries, about 30 seconds.
            for (int i = 0; i < 600 && !check.Enabled; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // The text box contents reach the test only through standard output.
            Console.WriteLine(field<TextBox>(form, "textBox1").Text);
            var down = field<ToolStripButton>(form, "btnDown");
            // Download is clicked only if the form left btnDown enabled; otherwise nothing is
            // installed.
            if (down.Enabled) down.PerformClick();
            return 2;
        }

        private static T field<T>(object o, string name)
        {
            // Reads a private instance field by name. An unknown name makes GetField return null,
            // and the GetValue call then throws.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }
    }
}
