/*
 * Windows Forms window that checks a web service for newer releases, downloads each package,
 * verifies it, and hands the files to a separate unzip program before exiting. A check runs on a
 * timer thread through WebApiHelper and stores its result in newZrVersion. The UI thread then
 * lists those versions and enables the upgrade button. The upgrade walks the same list in order
 * and stops at the first missing or mismatched file. Only when every package succeeds does it
 * launch ObbeVikUnZip.exe and end the process. With isAuto, the upgrade runs on the list passed in
 * as soon as the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrCommon;
using ZrLog4Net;
using ZrResources;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ObbeVikUp
{
    public class FormUpdate : FormBase
    {
        /// <summary>
        /// Versions newer than the running program. Each check replaces this list, and the upgrade
        /// loop consumes it in order.
        /// </summary>
        System.Collections.Generic.List<ZrVersion> newZrVersion = new System.Collections.Generic.List<ZrVersion>();
        /// <summary>
        /// Current version taken from the product version. It is shown at startup and sent with
        /// every check.
        /// </summary>
        private Version mainVersion;
        private WebApiHelper webapi;
        private TextBox textBox1;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnCheckUpdate;
        private ToolStripButton btnDown;
        private ToolStripButton btnSetupInfo;
        private ToolStripButton btnOpenStartIp;
        private System.ComponentModel.IContainer components = null;

        public FormUpdate(bool isAuto, System.Collections.Generic.List<ZrVersion> zrversion)
        {
            InitializeComponent();
            this.btnCheckUpdate.Image = ZrResources.Properties.Icon48.Star;
            this.btnDown.Image = ZrResources.Properties.Button.Update48;
            this.btnSetupInfo.Image = ZrResources.Properties.Icon48.Info;
            this.newZrVersion = zrversion;
            this.mainVersion = new Version(Application.ProductVersion);
            this.webapi = new WebApiHelper();
            this.textBox1.AppendText(string.Format("主程序版本号为：{0}{1}", this.mainVersion.ToString(), Environment.NewLine));
            // Starting from Shown rather than here lets the window appear before the blocking
            // download begins.
            if (isAuto)
                this.Shown += (s, e) => this.autoUpdate();
        }

        private void showVersion()
        {
            foreach (ZrVersion zrVersion in this.newZrVersion)
            {
                this.textBox1.AppendText(string.Format("有新版本：{0}", Environment.NewLine));
                this.textBox1.AppendText(string.Format("最新版本：{0}{1}", zrVersion.Version, Environment.NewLine));
                this.textBox1.AppendText(string.Format("更新内容：{0}{1}", zrVersion.UpdateRemark, Environment.NewLine));
                // The issue time string is parsed, moved forward eight hours, then formatted for
                // display.
                this.textBox1.AppendText(string.Format("发布日期：{0}{1}", Convert.ToDateTime(zrVersion.IssueDateTime).AddHours(8.0).ToZrDateTimeAndSecond(), Environment.NewLine, Environment.NewLine));
            }
        }

        private void autoUpdate()
        {
            this.btnDown_Click(null, null);
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            this.btnCheckUpdate.Enabled = false;
            // The check is deferred onto a System.Timers.Timer so the web call runs on a pool
            // thread instead of the UI thread. That is why checkupdateDone and appendLog marshal
            // back with Invoke.
            System.Timers.Timer timer = new System.Timers.Timer(100.0);
            timer.Enabled = true;
            timer.Elapsed += (s, e1) =>
            {
                // Disabling the timer at once makes the 100 ms timer fire only a single time.
                timer.Enabled = false;
                this.checkupdate();
            };
        }

        private void checkupdate()
        {
            string error = null;
            // On failure, error is filled and the list may be null. All three outcomes end in
            // checkupdateDone, so the button and cursor are always restored.
            this.newZrVersion = this.webapi.GetLastIssusVersion(this.mainVersion.ToString(), "检测软件3.0", ref error);
            if (!string.IsNullOrEmpty(error))
            {
                this.appendLog(error);
                this.checkupdateDone();
            }
            else if (this.newZrVersion == null || this.newZrVersion.Count == 0)
            {
                this.appendLog("没有版本信息数据。");
                this.checkupdateDone();
            }
            else
                this.checkupdateDone();
        }

        private void checkupdateDone()
        {
            // This runs on the timer thread, so the UI changes are pushed to the form's thread.
            // The upgrade button is enabled only when at least one version came back.
            this.Invoke(new Action(() =>
            {
                if (this.newZrVersion != null && this.newZrVersion.Count > 0)
                {
                    this.showVersion();
                    this.btnDown.Enabled = true;
                }
                this.btnCheckUpdate.Enabled = true;
                this.UseWaitCursor = false;
            }));
        }

        /// <summary>
        /// Runs on the UI thread and blocks it while packages download one after another. Each
        /// version must yield an existing file whose MD5 equals version.MD5. The first failure
        /// re-enables both buttons and returns, and versions processed before it stay reported to
        /// the server. Successful paths are joined with commas, so two packages give "pathA,pathB".
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (this.newZrVersion.Count == 0)
            {
                this.appendLog("没有要更新的版本。");
            }
            else
            {
                this.btnCheckUpdate.Enabled = false;
                this.btnDown.Enabled = false;
                StringBuilder stringBuilder = new StringBuilder();
                foreach (ZrVersion version in this.newZrVersion)
                {
                    string downFile = this.down(version);
                    if (string.IsNullOrWhiteSpace(downFile) || !System.IO.File.Exists(downFile))
                    {
                        string error = string.Format("下载操作已经完成，可是文件不存在，文件：{0}", string.IsNullOrEmpty(downFile) ? "null" : downFile);
                        ZrLog4Net.File.WriteLine(error, this.GetType(), ZrLog4Net.Level.Info);
                        this.btnCheckUpdate.Enabled = true;
                        this.btnDown.Enabled = true;
                        return;
                    }
                    ZrLog4Net.File.WriteLine(string.Format("下载操作已经完成，文件：{0}", downFile), this.GetType(), ZrLog4Net.Level.Info);
                    if (Hash.GetMD5FromFile(downFile) != version.MD5)
                    {
                        this.btnCheckUpdate.Enabled = true;
                        this.btnDown.Enabled = true;
                        string text = "更新文件下载完成，但是文件 md5 不匹配，请重试或者联系管理员。";
                        this.appendLog(text);
                        ZrLog4Net.File.WriteLine(text, this.GetType(), ZrLog4Net.Level.Info);
                        return;
                    }
                    // The server is told about a download only after its checksum matches.
                    this.webapi.DownDone(version);
                    stringBuilder.Append(downFile + ",");
                    ZrLog4Net.File.WriteLine(string.Format("提交下载完成：{0}", version.Version.ToString()), this.GetType(), ZrLog4Net.Level.Info);
                }
                if (stringBuilder.ToString() != string.Empty)
                {
                    ZrLog4Net.File.WriteLine("开始调用解压文件程序", this.GetType(), ZrLog4Net.Level.Info);
                    this.callUnZip(stringBuilder.ToString().TrimEnd(','));
                    ZrLog4Net.File.WriteLine("退出更新程序，等待解压完成", this.GetType(), ZrLog4Net.Level.Info);
                }
                // The process exits whether or not the unzip program started; callUnZip has
                // already reported its own failure.
                Environment.Exit(0);
            }
        }

        private void callUnZip(string file)
        {
            try
            {
                // The comma-separated package paths and the program name are joined by a pipe,
                // e.g. "a.zip,b.zip|ObbeVik.exe".
                string arguments = string.Format("{0}|{1}", file, "ObbeVik.exe");
                Process process = new Process();
                ProcessStartInfo processStartInfo = new ProcessStartInfo(string.Format("{0}\\ObbeVikUnZip.exe", ZrApplicationMap.ApplicationData.StartupPath), arguments);
                process.StartInfo = processStartInfo;
                process.StartInfo.UseShellExecute = false;
                // Started without waiting, so this process can exit while the unzip program runs.
                process.Start();
                ZrLog4Net.File.WriteLine("解压程序调用完成", this.GetType(), ZrLog4Net.Level.Info);
            }
            catch (Exception ex)
            {
                string text = string.Format("启动解压程序时出错.{0}{1}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                MsgShow.MsgError(text, "系统消息");
                ZrLog4Net.File.WriteLine(text, this.GetType(), ZrLog4Net.Level.Info);
            }
        }

        private string down(ZrVersion version)
        {
            // Packages are saved into a SoftUpdate folder under the startup path, which is created
            // on first use.
            string updateFolder = string.Format("{0}/SoftUpdate/", ZrApplicationMap.ApplicationData.StartupPath);
            if (!Directory.Exists(updateFolder))
                Directory.CreateDirectory(updateFolder);
            string fileName = string.Format("{0}/{1}", updateFolder, version.Name);
            // A null or empty result means success. Any other text is an error, which is logged
            // and shown, then returned as null; btnDown_Click treats that null as a missing file.
            string error = this.webapi.DownUpdatePack(version, fileName);
            if (!string.IsNullOrEmpty(error))
            {
                ZrLog4Net.File.WriteLine("下载出现异常：" + error, this.GetType(), ZrLog4Net.Level.Info);
                MsgShow.MsgError(error, "系统消息");
                return null;
            }
            return fileName;
        }

        private void appendLog(string text)
        {
            // Using Invoke makes this callable from both the timer thread and the UI thread.
            this.textBox1.Invoke(new Action(() => this.textBox1.AppendText(string.Format("{0}{1}", text, Environment.NewLine))));
        }

        private void btnSetupInfo_Click(object sender, EventArgs e)
        {
            new FormInfo().ShowDialog();
        }

        private void btnOpenStartIp_Click(object sender, EventArgs e)
        {
            // Passes the startup folder to the shell to open.
            Process.Start(Application.StartupPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnCheckUpdate = new System.Windows.Forms.ToolStripButton();
            this.btnDown = new System.Windows.Forms.ToolStripButton();
            this.btnSetupInfo = new System.Windows.Forms.ToolStripButton();
            this.btnOpenStartIp = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.Location = new System.Drawing.Point(0, 38);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(519, 260);
            this.textBox1.TabIndex = 2;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCheckUpdate,
            this.btnDown,
            this.btnSetupInfo,
            this.btnOpenStartIp});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Padding = new System.Windows.Forms.Padding(10, 0, 1, 0);
            this.toolStripOperate.Size = new System.Drawing.Size(519, 38);
            this.toolStripOperate.TabIndex = 51;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(76, 35);
            this.btnCheckUpdate.Text = "检查更新";
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            // 
            // btnDown
            // 
            this.btnDown.Enabled = false;
            this.btnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(44, 35);
            this.btnDown.Text = "升级";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnSetupInfo
            // 
            this.btnSetupInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSetupInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetupInfo.Name = "btnSetupInfo";
            this.btnSetupInfo.Size = new System.Drawing.Size(76, 35);
            this.btnSetupInfo.Text = "安装详情";
            this.btnSetupInfo.Click += new System.EventHandler(this.btnSetupInfo_Click);
            // 
            // btnOpenStartIp
            // 
            this.btnOpenStartIp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenStartIp.Name = "btnOpenStartIp";
            this.btnOpenStartIp.Size = new System.Drawing.Size(76, 35);
            this.btnOpenStartIp.Text = "打开目录";
            this.btnOpenStartIp.Click += new System.EventHandler(this.btnOpenStartIp_Click);
            // 
            // FormUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 299);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.textBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件更新";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
