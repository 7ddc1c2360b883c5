/*
 * Shows a window that checks the server for newer versions, downloads each update package,
 * verifies it and hands the files to an external unzip program before the process exits. A check
 * runs off the UI thread: btnCheckUpdate_Click starts a one-shot timer, checkupdate fetches a
 * token and the version list, and checkupdateDone marshals back through Invoke to show the list
 * and enable the upgrade button. btnDown_Click then works through newSoftVersionList in order,
 * reporting each outcome with DownDone. In automatic mode the list and token given to the
 * constructor are downloaded as soon as the window is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrLog4Net;
using BRARITOR.Base.CommonFunctions;
using System.Text;
using System.IO;
using ZrWebApi;
using System.Threading;
using System.Timers;
using ZrSystemSet;
using BRARITOR.SystemExtendFunction;
using File = ZrLog4Net.File;

//WebApi方式
namespace ObbeVikUpNoMDM
{
    public class FormUpdate : ZrUserFormBase.FormBase
    {
        //上次版本
        System.Version mainVersion;
        #region webapi
        /// <summary>
        /// webapi帮助类
        /// </summary>
        private WebApiHelper webapi;
        #endregion

        #region 界面控件
        private TextBox textBox1;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnCheckUpdate;
        private ToolStripButton btnDown;
        private ToolStripButton btnOpenStartIp;
        private ToolStripButton btnSetupInfo;
        #endregion
        //更新版本列表
        private List<ZrVersion> newSoftVersionList = new List<ZrVersion>();
        /// <summary>
        /// Used by every WebApiHelper call; it starts as the constructor's value and is replaced
        /// each time checkupdate runs, becoming null when the token request fails.
        /// </summary>
        private ZrToken token = null;
        public FormUpdate(bool isAuto, List<ZrVersion> zrversion, ZrToken _token)
        {
            InitializeComponent();
            // A null list becomes empty, so the Count tests in checkupdateDone and btnDown_Click
            // never see null.
            newSoftVersionList = zrversion ?? new List<ZrVersion>();
            webapi = new WebApiHelper();
            token = _token;
            // The running program's product version is what gets sent to the server;
            // System.Version throws if ProductVersion is not in major.minor[.build[.revision]]
            // form.
            mainVersion = new System.Version(Application.ProductVersion);
            textBox1.AppendText(string.Format("主程序版本号为：{0}{1}", mainVersion.ToString(), Environment.NewLine));
            // In automatic mode no check is made: the download starts once the window is first
            // shown, using the versions and token passed in here.
            if (isAuto)
                this.Shown += (s, e) => autoUpdate();
        }

        /// <summary>
        /// 显示要更新的版本列表
        /// </summary>
        private void showVersion()
        {
            // Appends one block per version, in list order, beneath the existing log text.
            foreach (var v in newSoftVersionList)
            {
                textBox1.AppendText(string.Format("有新版本：{0}", Environment.NewLine));
                textBox1.AppendText(string.Format("最新版本：{0}{1}", v.SoftVersion, Environment.NewLine));
                textBox1.AppendText(string.Format("更新内容：{0}{1}", v.UpdateRemark, Environment.NewLine));
                textBox1.AppendText(string.Format("发布日期：{0}{1}", v.ReleaseTime, Environment.NewLine, Environment.NewLine));
            }
        }

        /// <summary>
        /// 单击下载按钮下载
        /// </summary>
        private void autoUpdate()
        {
            btnDown_Click(null, null);
        }

        /// <summary>
        /// 检查是否有更新
        /// </summary>
        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            //等待光标
            this.UseWaitCursor = true;
            //按钮禁用
            btnCheckUpdate.Enabled = false;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so checkupdate and its
            // blocking network calls run off the UI thread; disabling the timer inside the handler
            // makes it fire once, 100 ms after the click.
            System.Timers.Timer t = new System.Timers.Timer(100);
            t.Enabled = true;
            t.Elapsed += (s, e1) => { t.Enabled = false; checkupdate(); };
        }

        /// <summary>
        /// 检查更新，AppID
        /// </summary>
        private void checkupdate()
        {
            File.WriteLine("开始检查更新", GetType());
            // The list is emptied first, so a failed check leaves nothing for btnDown_Click to
            // download.
            newSoftVersionList = new List<ZrVersion>();
            //获取AppID
            string appID = GetValue.Get(ConfigKey.SSO_appid.ToString(), null, null, ApplicationData.FC1);
            string tAppID = GetValue.Get(ConfigKey.APPID.ToString(), null, null, ApplicationData.FC1);
            // Either configured ID falls back to the enterprise code when blank.
            if (Extend.IsBlank(appID))
                appID = ApplicationData.EnterpriseCode;
            if (Extend.IsBlank(tAppID))
                tAppID = ApplicationData.EnterpriseCode;

            // The password sent for the token is the MD5 of the two IDs concatenated, appID first;
            // if both were blank, it is the MD5 of the enterprise code written twice.
            tAppID = Hash.GetMD5FromString(appID + tAppID);
            string errorMessage = string.Empty;
            token = new AccessToken().GetTokenUsingGet(appID, tAppID, ref errorMessage);
            if (token == null)
            {
                // appendLog and checkupdateDone both go through Invoke because this code runs on
                // the timer thread.
                appendLog("获取访问更新接口Token时发生异常！异常信息：" + errorMessage);
                checkupdateDone();
            }
            else
            {
                errorMessage = string.Empty;
                // errorMessage is cleared first, so only text from this call is tested below; a
                // null list from the helper becomes an empty one.
                newSoftVersionList = webapi.GetLastIssusVersion(token, mainVersion.ToString(), "检测软件3.0", ref errorMessage) ?? new List<ZrVersion>();
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    File.WriteLine("获取软件版本信息时发生错误:" + errorMessage, GetType());
                }
                File.WriteLine("检查完成", GetType());
                //如果发生异常
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    appendLog(errorMessage);
                    checkupdateDone();
                }
                //如果没有查询到任何数据
                else if (newSoftVersionList == null || newSoftVersionList.Count == 0)
                {
                    appendLog("没有新版本信息数据。");
                    checkupdateDone();
                }
                //显示版本
                else
                    checkupdateDone();

            }
        }

        private void checkupdateDone()
        {
            // Control changes must happen on the UI thread, so the work is marshalled with Invoke,
            // which waits until it has run.
            this.Invoke(new Action(() =>
            {
                if (newSoftVersionList.Count > 0)
                {
                    showVersion();
                    // btnDown stays disabled unless at least one version was found.
                    btnDown.Enabled = true;
                }
                btnCheckUpdate.Enabled = true;
                this.UseWaitCursor = false;
            }));
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            //没有检查更新则直接返回
            if (newSoftVersionList.Count == 0)
            {
                appendLog("没有要更新的版本。");
            }
            else
            {
                // Both buttons stay disabled for the whole run and are re-enabled only when a
                // version fails; on success the process exits instead.
                btnCheckUpdate.Enabled = false;
                btnDown.Enabled = false;

                //下载文件名
                StringBuilder downFileName = new StringBuilder();
                //开始下载文件
                foreach (var version in newSoftVersionList)
                {
                    // DownFile returns null for a rejected name or a download error, after showing
                    // the message itself.
                    string downFile = DownFile(version);
                    //如果没有下载到文件
                    if (string.IsNullOrWhiteSpace(downFile) || !System.IO.File.Exists(downFile))
                    {
                        // A failed version is reported as unsuccessful and the method returns, so
                        // later versions are not downloaded and files already fetched are not
                        // unpacked.
                        webapi.DownDone(token, version, false);
                        btnCheckUpdate.Enabled = true;
                        btnDown.Enabled = true;
                        File.WriteLine(string.Format("下载操作已经完成，可是文件不存在，文件：{0}", string.IsNullOrEmpty(downFile) ? "null" : downFile), GetType());
                        return;
                    }
                    else
                        File.WriteLine(string.Format("下载操作已经完成，文件：{0}", downFile), GetType());


                    //验证是否下载成功，通过MD5验证
                    string downFileMd5 = Hash.GetMD5FromFile(downFile);
                    // The file's MD5 must equal the server's FileMD5 as an exact, case-sensitive
                    // string.
                    if (downFileMd5 != version.FileMD5)
                    {
                        //提交下载不成功
                        webapi.DownDone(token, version, false);
                        btnCheckUpdate.Enabled = true;
                        btnDown.Enabled = true;
                        var errorMessage = "更新文件下载完成，但是文件 md5 不匹配，请重试或者联系管理员。";
                        appendLog(errorMessage);
                        File.WriteLine(errorMessage, GetType());
                        return;
                    }
                    //通知下载完成
                    webapi.DownDone(token, version, true);
                    // Paths are collected comma-separated with a trailing comma, e.g. two versions
                    // give "p1,p2," and the comma is trimmed in the call below.
                    downFileName.Append(downFile + ",");
                    File.WriteLine(string.Format("提交下载完成：{0}", version.SoftVersion.ToString()), GetType());
                }

                if (downFileName.ToString() != string.Empty)
                {
                    File.WriteLine("开始调用解压文件程序", GetType());
                    callUnZip(downFileName.ToString().TrimEnd(','));
                    File.WriteLine("退出更新程序，等待解压完成", GetType());
                }

                // The process exits after starting the unzip program and leaves the unpacking to
                // it; the exit happens whether or not callUnZip managed to start it.
                Environment.Exit(0);

            }
        }

        /// <summary>
        /// 从服务器下载文件
        /// </summary>
        /// <param name="version">要下载的版本</param>
        /// <returns>文件名</returns>
        private string DownFile(ZrVersion version)
        {
            //基础地址
            string basepath = string.Format("{0}/SoftUpdate", ApplicationData.StartupPath);
            //如果目录不存在则创建
            if (!Directory.Exists(basepath))
            {
                Directory.CreateDirectory(basepath);
            }
            //文件路径
            string filePath = string.Format("{0}/{1}", basepath, version.FileName);
            // FileName comes from the server, so the combined path is rejected unless it resolves
            // strictly inside SoftUpdate; a name such as ../x.zip fails here.
            if (!IsInsideFolder(basepath, filePath))
            {
                string nameError = string.Format("升级文件名无效：{0}", version.FileName);
                File.WriteLine("下载出现异常：" + nameError, GetType());
                MsgShow.MsgError(nameError, "系统消息");
                return null;
            }
            // The helper's return value is error text; null or blank means success, and the path
            // is returned.
            string errorMsg = webapi.DownUpdatePack(token, version, filePath);
            if (!string.IsNullOrWhiteSpace(errorMsg))
            {
                File.WriteLine("下载出现异常：" + errorMsg, GetType());
                MsgShow.MsgError(errorMsg, "系统消息");
                return null;
            }
            return filePath;
        }

        /// <summary>
        /// 判断文件路径是否位于指定目录之内
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            try
            {
                // The folder gets exactly one trailing separator, so a sibling folder such as
                // SoftUpdate2 cannot pass the prefix test.
                string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                // Example: folder C:\App\SoftUpdate with file C:\App\SoftUpdate\v1.zip passes;
                // C:\App\x.zip fails the prefix; C:\App\SoftUpdate\ itself, from an empty
                // FileName, fails the length test because it equals the folder. Case is ignored,
                // as with Windows paths.
                return fullPath.Length > fullFolder.Length && fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Paths that GetFullPath cannot resolve, such as ones with invalid characters,
                // count as outside.
                return false;
            }
        }

        private void appendLog(string text)
        {
            // Invoke lets appendLog be called from the timer thread as well as from the UI thread.
            textBox1.Invoke(new Action(() =>
            {
                textBox1.AppendText(string.Format("{0}{1}", text, Environment.NewLine));
            }));
        }
        #region UI
        /// <summary>
        /// 打开当前目录
        /// </summary>
        private void btnOpenStartIp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath);
        }

        /// <summary>
        /// 显示升级包安装详情
        /// </summary>
        private void btnSetupInfo_Click(object sender, EventArgs e)
        {
            ZrCommon.FormInfo form = new ZrCommon.FormInfo();
            form.ShowDialog();
        }
        #endregion

        #region UI->InitializeComponent
        /// <summary>
        /// 通过解压缩程序来启动程序解压缩
        /// </summary>
        /// <param name="file"></param>
        private void callUnZip(string file)
        {
            try
            {
                // The unzip program gets the comma-separated file list and the executable name
                // separated by a pipe, e.g. "p1,p2|ObbeVik.exe".
                string arguments = string.Format("{0}|{1}", file, "ObbeVik.exe");
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(string.Format("{0}\\ObbeVikUnZip.exe", ApplicationData.StartupPath), arguments);
                p.StartInfo = start;
                p.StartInfo.UseShellExecute = false;
                // Start does not wait for the unzip program, so it keeps running after this
                // process exits.
                p.Start();
                File.WriteLine("解压程序解压" + Path.GetFileName(file) + "完成。", GetType());
            }
            catch (Exception ex)
            {
                // A failed start is shown and logged; btnDown_Click still exits afterwards.
                string errmsg = string.Format("启动解压程序时出错.{0}{1}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace);
                MsgShow.MsgError(errmsg, "系统消息");
                File.WriteLine(errmsg, GetType());
            }
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnCheckUpdate = new System.Windows.Forms.ToolStripButton();
            this.btnDown = new System.Windows.Forms.ToolStripButton();
            this.btnOpenStartIp = new System.Windows.Forms.ToolStripButton();
            this.btnSetupInfo = new System.Windows.Forms.ToolStripButton();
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
            this.btnOpenStartIp,
            this.btnSetupInfo});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(519, 38);
            this.toolStripOperate.TabIndex = 51;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnCheckUpdate.Size = new System.Drawing.Size(80, 35);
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
            // btnOpenStartIp
            // 
            this.btnOpenStartIp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenStartIp.Name = "btnOpenStartIp";
            this.btnOpenStartIp.Size = new System.Drawing.Size(76, 35);
            this.btnOpenStartIp.Text = "打开目录";
            this.btnOpenStartIp.Click += new System.EventHandler(this.btnOpenStartIp_Click);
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
            this.Text = "软件更新(运维平台更新)";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
