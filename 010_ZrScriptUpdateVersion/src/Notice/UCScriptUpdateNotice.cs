/*
 * Shows one script update record in a WinForms notice panel: its name cut to 23 characters, its
 * creation time and its remark, with links to view the detail list, confirm the update or stop
 * further notices. The constructor stores the record and fills the controls from it. The confirm
 * and stop-notice links call the business layer with the record's ScriptID, then raise
 * CloseAndRefresh(true) so the host can react. The confirm link is visible only when UpdateType
 * equals 3.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model.Create.ZrDb.ZrScriptUpdateVersion;
using ZrScriptUpdateVersion.BLL;
using ZrUserFormBase;

namespace ZrScriptUpdateVersion.Notice
{
    /// <summary>
    /// 脚本更新提示
    /// </summary>
    public class UCScriptUpdateNotice : UserControl
    {
        private IContainer components = null;
        /// <summary>
        /// Raised with true after the stop-notice or confirm actions; it is invoked without a null
        /// check, so the host must subscribe before those links can be clicked.
        /// </summary>
        public event Action<bool> CloseAndRefresh;
        private BllScriptUpdateVersion bllScriptUpdateVersion = new BllScriptUpdateVersion();
        private T_CM_ScriptUpdateVersion _t_CM_ScriptUpdateVersion;
        private Label label1;
        private Label label2;
        private Label label脚本内容;
        private Label label5;
        private Label label脚本名称;
        private Label label创建时间;
        private TextBox textBox脚本内容;
        private LinkLabel linkLabel查看明细;
        private LinkLabel linkLabel确认更新;
        private LinkLabel linkLabel不再提醒;
        private TextBox textBox1;

        public UCScriptUpdateNotice(T_CM_ScriptUpdateVersion t_CM_ScriptUpdateVersion)
        {
            InitializeComponent();
            _t_CM_ScriptUpdateVersion = t_CM_ScriptUpdateVersion;
            // A null record leaves the designer placeholder texts in place.
            if (_t_CM_ScriptUpdateVersion == null)
            {
                return;
            }
            EntityToControl(_t_CM_ScriptUpdateVersion.ScriptID);
        }

        private void EntityToControl(string ScriptID)
        {
            // Only UpdateType 3 shows the confirm link; every other value hides it.
            linkLabel确认更新.Visible = _t_CM_ScriptUpdateVersion.UpdateType==3;
            label脚本名称.Text = StringTruncat(_t_CM_ScriptUpdateVersion.ScriptName, 23, "...");
            // Without a creation time the label keeps its placeholder text.
            if (_t_CM_ScriptUpdateVersion.CreateDateTime.HasValue)
                label创建时间.Text = Convert.ToDateTime(_t_CM_ScriptUpdateVersion.CreateDateTime).ToString("yyyy-MM-dd HH:mm:ss");
            textBox脚本内容.Text = _t_CM_ScriptUpdateVersion.ScriptRemark;
        }

        private void linkLabel不再提醒_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bllScriptUpdateVersion.UpdateStopNotice(_t_CM_ScriptUpdateVersion.ScriptID);
            CloseAndRefresh(true);
        }

        private void linkLabel查看明细_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormScriptUpdateVersionListEdit formScriptUpdateVersionEdit = new FormScriptUpdateVersionListEdit(_t_CM_ScriptUpdateVersion.ScriptID);
            // Modal: this handler blocks until the detail form closes and raises no event
            // afterwards.
            formScriptUpdateVersionEdit.ShowDialog();
        }

        private void linkLabel确认更新_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Cancelling the dialog returns before any update call.
            if (!MsgShow.MsgOK("确认更新后，对应脚本自动进行更新，是否继续确认操作？", "系统消息"))
                return;
            // The success message depends on the result, but CloseAndRefresh is raised either way.
            if (bllScriptUpdateVersion.UpdateIsConfirmed(_t_CM_ScriptUpdateVersion.ScriptID))
            {
                Helper.ShowOperateResult(true);
            }
            CloseAndRefresh(true);
        }

        /// <summary>
        /// Example: a 30-character name with maxLength 23 becomes its first 23 characters plus
        /// "...", 26 in all; a 23-character name is returned unchanged, and null or empty gives an
        /// empty string.
        /// </summary>
        public static string StringTruncat(string oldStr, int maxLength, string endWith)
        {
            if (string.IsNullOrEmpty(oldStr))
                return string.Empty;
            else if (oldStr.Length > maxLength)
            {
                string x = oldStr.Substring(0, maxLength);
                if (string.IsNullOrEmpty(endWith))
                    return x;
                else
                    return x + endWith;
            }
            else
                return oldStr;
        }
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label脚本内容 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label脚本名称 = new System.Windows.Forms.Label();
            this.label创建时间 = new System.Windows.Forms.Label();
            this.textBox脚本内容 = new System.Windows.Forms.TextBox();
            this.linkLabel查看明细 = new System.Windows.Forms.LinkLabel();
            this.linkLabel确认更新 = new System.Windows.Forms.LinkLabel();
            this.linkLabel不再提醒 = new System.Windows.Forms.LinkLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(0, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(570, 1);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "脚本名称";
            // 
            // label脚本内容
            // 
            this.label脚本内容.AutoSize = true;
            this.label脚本内容.Location = new System.Drawing.Point(9, 24);
            this.label脚本内容.Name = "label脚本内容";
            this.label脚本内容.Size = new System.Drawing.Size(53, 12);
            this.label脚本内容.TabIndex = 3;
            this.label脚本内容.Text = "脚本内容";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(389, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "创建时间:";
            // 
            // label脚本名称
            // 
            this.label脚本名称.Location = new System.Drawing.Point(68, 5);
            this.label脚本名称.Name = "label脚本名称";
            this.label脚本名称.Size = new System.Drawing.Size(299, 12);
            this.label脚本名称.TabIndex = 5;
            this.label脚本名称.Text = "脚本名称";
            // 
            // label创建时间
            // 
            this.label创建时间.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label创建时间.AutoSize = true;
            this.label创建时间.ForeColor = System.Drawing.Color.Black;
            this.label创建时间.Location = new System.Drawing.Point(444, 24);
            this.label创建时间.Name = "label创建时间";
            this.label创建时间.Size = new System.Drawing.Size(119, 12);
            this.label创建时间.TabIndex = 7;
            this.label创建时间.Text = "2018-08-30 17:36:54";
            // 
            // textBox脚本内容
            // 
            this.textBox脚本内容.BackColor = System.Drawing.Color.White;
            this.textBox脚本内容.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox脚本内容.Location = new System.Drawing.Point(11, 43);
            this.textBox脚本内容.Multiline = true;
            this.textBox脚本内容.Name = "textBox脚本内容";
            this.textBox脚本内容.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox脚本内容.Size = new System.Drawing.Size(551, 52);
            this.textBox脚本内容.TabIndex = 15;
            this.textBox脚本内容.Text = "脚本内容信息";
            // 
            // linkLabel查看明细
            // 
            this.linkLabel查看明细.AutoSize = true;            
            this.linkLabel查看明细.Location = new System.Drawing.Point(449, 5);
            this.linkLabel查看明细.Name = "linkLabel查看明细";
            this.linkLabel查看明细.Size = new System.Drawing.Size(53, 12);
            this.linkLabel查看明细.TabIndex = 11;
            this.linkLabel查看明细.TabStop = true;
            this.linkLabel查看明细.Text = "查看明细";
            this.linkLabel查看明细.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel查看明细_LinkClicked);
            // 
            // linkLabel确认更新
            // 
            this.linkLabel确认更新.AutoSize = true;
            this.linkLabel确认更新.Location = new System.Drawing.Point(389, 5);
            this.linkLabel确认更新.Name = "linkLabel确认更新";
            this.linkLabel确认更新.Size = new System.Drawing.Size(53, 12);
            this.linkLabel确认更新.TabIndex = 12;
            this.linkLabel确认更新.TabStop = true;
            this.linkLabel确认更新.Text = "确认更新";
            this.linkLabel确认更新.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel确认更新_LinkClicked);
            // 
            // linkLabel不再提醒
            // 
            this.linkLabel不再提醒.AutoSize = true;
            this.linkLabel不再提醒.Location = new System.Drawing.Point(509, 5);
            this.linkLabel不再提醒.Name = "linkLabel不再提醒";
            this.linkLabel不再提醒.Size = new System.Drawing.Size(53, 12);
            this.linkLabel不再提醒.TabIndex = 13;
            this.linkLabel不再提醒.TabStop = true;
            this.linkLabel不再提醒.Text = "不再提醒";
            this.linkLabel不再提醒.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel不再提醒_LinkClicked);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(68, 21);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(127, 21);
            this.textBox1.TabIndex = 10;
            this.textBox1.Text = "获取焦点";
            this.textBox1.Visible = false;
            // 
            // UCScriptUpdateNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.linkLabel不再提醒);
            this.Controls.Add(this.linkLabel确认更新);
            this.Controls.Add(this.linkLabel查看明细);
            this.Controls.Add(this.textBox脚本内容);
            this.Controls.Add(this.label创建时间);
            this.Controls.Add(this.label脚本名称);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label脚本内容);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCScriptUpdateNotice";
            this.Size = new System.Drawing.Size(570, 100);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
