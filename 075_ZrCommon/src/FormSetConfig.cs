/*
 * A dialog for choosing which office suite is in use and which PDF-conversion assembly goes with
 * it, saving both to the user ini section. The constructor shows the stored version, lists the
 * VersionTool names and preloads the stored assembly. Picking a name fills in its mapped assembly,
 * and the auto-detect button selects the detected name, which fires the same handler. Saved values
 * only take effect after the user logs in again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model.Other;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrCommon
{
    public class FormSetConfig : ZrUserFormBase.FormListBase
    {
        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOffice;
        private System.Windows.Forms.TextBox txbDllName;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private System.Windows.Forms.Label lblCurrentVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripButton btnGet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Supplies both the list of selectable names with their assemblies and the detection that
        /// btnGet uses.
        /// </summary>
        private VersionTool versionTool = new VersionTool();
        public FormSetConfig()
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(UserConfig.OfficeVersion))
            {
                lblCurrentVersion.Text = UserConfig.OfficeVersion;
            }
            else
            {
                lblCurrentVersion.Text = "未检测到办公软件版本";
            }


            cmbOffice.Items.AddRange(versionTool.DicOffice.Keys.ToArray());
            cmbOffice.Text = UserConfig.OfficeVersion;
            // Subscribed only after the combo text is set, so the initial setup does not replace
            // the stored assembly name with the mapped default.
            cmbOffice.SelectedValueChanged += cmbOffice_SelectedValueChanged;
            txbDllName.Text = UserConfig.OfficeToPdfAssembly;

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both fields are required. If either is blank the save stops with the version prompt,
            // even when only the assembly name is missing.
            if (string.IsNullOrWhiteSpace(cmbOffice.Text) || string.IsNullOrWhiteSpace(txbDllName.Text))
            {
                MsgShow.MsgError("请选择办公软件版本", "系统消息");
                return;
            }
            else
            {
                // Uses the same section and keys that VersionTool.AutoConfig writes, so both paths
                // leave the same configuration.
                IniSet.WriteKey("用户配置", "office版本", cmbOffice.Text.Trim());
                IniSet.WriteKey("用户配置", "office文档转pdf接口文件", txbDllName.Text.Trim());
                MsgShow.MsgInfo("操作成功，重新登录后生效，请重新登录软件", "系统消息");
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbOffice_SelectedValueChanged(object sender, EventArgs e)
        {
            // Typed text that matches no known name leaves the assembly box untouched, which
            // allows a custom pairing.
            if (versionTool.DicOffice.ContainsKey(cmbOffice.Text))
            {
                txbDllName.Text = versionTool.DicOffice[cmbOffice.Text];
            }
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            // An empty detection result also blanks the label rather than restoring the earlier
            // message.
            lblCurrentVersion.Text = versionTool.GetVersion();
            if (!string.IsNullOrEmpty(lblCurrentVersion.Text))
            {
                // Selecting the item raises SelectedValueChanged, which fills the assembly box; a
                // detected name not in the list changes only the label.
                var index = cmbOffice.Items.IndexOf(lblCurrentVersion.Text);
                if (index > -1)
                    cmbOffice.SelectedIndex = index;
            }
        }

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


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOffice = new System.Windows.Forms.ComboBox();
            this.txbDllName = new System.Windows.Forms.TextBox();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnGet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(64, 75);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "您当前安装办公软件是:";
            // 
            // cmbOffice
            // 
            this.cmbOffice.FormattingEnabled = true;
            this.cmbOffice.Location = new System.Drawing.Point(47, 171);
            this.cmbOffice.Margin = new System.Windows.Forms.Padding(4);
            this.cmbOffice.Name = "cmbOffice";
            this.cmbOffice.Size = new System.Drawing.Size(216, 24);
            this.cmbOffice.TabIndex = 1;
            // 
            // txbDllName
            // 
            this.txbDllName.Location = new System.Drawing.Point(303, 171);
            this.txbDllName.Margin = new System.Windows.Forms.Padding(4);
            this.txbDllName.Name = "txbDllName";
            this.txbDllName.Size = new System.Drawing.Size(264, 26);
            this.txbDllName.TabIndex = 2;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnGet,
            this.toolStripSeparator1,
            this.btnSave,
            this.btnCancel});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(679, 41);
            this.toolStripOperate.TabIndex = 55;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnGet
            // 
            this.btnGet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(76, 38);
            this.btnGet.Text = "自动获取";
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 41);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 38);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(44, 38);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurrentVersion.ForeColor = System.Drawing.Color.Red;
            this.lblCurrentVersion.Location = new System.Drawing.Point(248, 73);
            this.lblCurrentVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(129, 19);
            this.lblCurrentVersion.TabIndex = 56;
            this.lblCurrentVersion.Text = "未检测到版本";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 131);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(504, 16);
            this.label3.TabIndex = 57;
            this.label3.Text = "如果办公软件版本不正确，请选择正确版本并保存，并重新登录软件。";
            // 
            // FormSetConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 215);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCurrentVersion);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.txbDllName);
            this.Controls.Add(this.cmbOffice);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormSetConfig";
            this.Text = "办公软件版本设置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
