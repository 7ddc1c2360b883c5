/*
 * Lists every pending notice as one UCScriptUpdateNotice in a top-down panel. Each card's
 * CloseAndRefresh leads to a full reload after the current event finishes. The title shows the
 * count, and the window closes once a reload finds none left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Model.Create.ZrDb.ZrScriptUpdateVersion;
using ZrScriptUpdateVersion.BLL;
using ZrUserFormBase;

namespace ZrScriptUpdateVersion.Notice
{
    /// <summary>
    /// 脚本更新-通知消息：每条待提醒的通知一个 UCScriptUpdateNotice；通知处理后重新读取，没有了就关闭
    /// </summary>
    public class ScriptUpdateNoticeList : FormBase
    {
        private BllScriptUpdateVersion bllScriptUpdateVersion = new BllScriptUpdateVersion();
        private FlowLayoutPanel panelNotice;

        public ScriptUpdateNoticeList()
        {
            InitializeComponent();
            bindingNotice();
        }

        private void bindingNotice()
        {
            panelNotice.SuspendLayout();
            // Old cards are disposed before the panel is cleared, so each rebuild releases the
            // previous set.
            foreach (Control c in panelNotice.Controls) c.Dispose();
            panelNotice.Controls.Clear();
            foreach (T_CM_ScriptUpdateVersion notice in bllScriptUpdateVersion.GetNoticeList())
            {
                UCScriptUpdateNotice uc = new UCScriptUpdateNotice(notice);
                uc.CloseAndRefresh += UCScriptUpdateNotice_CloseAndRefresh;
                panelNotice.Controls.Add(uc);
            }
            panelNotice.ResumeLayout();
            // The title shows the number of cards just built; for 3 notices it reads
            // 脚本更新-通知消息（3条）.
            this.Text = string.Format("脚本更新-通知消息（{0}条）", panelNotice.Controls.Count);
        }

        private void UCScriptUpdateNotice_CloseAndRefresh(bool refresh)
        {
            // 在链接的事件处理中释放控件不安全，留到事件处理完成后再刷新
            BeginInvoke((Action)(() =>
            {
                bindingNotice();
                // Closing happens only after a reload; an empty list at construction leaves the
                // window open.
                if (panelNotice.Controls.Count == 0) Close();
            }));
        }

        private void InitializeComponent()
        {
            this.panelNotice = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panelNotice
            // 
            this.panelNotice.AutoScroll = true;
            this.panelNotice.BackColor = Color.White;
            this.panelNotice.Dock = DockStyle.Fill;
            this.panelNotice.FlowDirection = FlowDirection.TopDown;
            this.panelNotice.WrapContents = false;
            this.panelNotice.Name = "panelNotice";
            // 
            // ScriptUpdateNoticeList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(596, 420);
            this.Controls.Add(this.panelNotice);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptUpdateNoticeList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "脚本更新-通知消息";
            this.ResumeLayout(false);
        }
    }
}
