namespace FenmeFen.WETrust
{
    partial class FormWETrust
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWETrust));
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbTrustPerson = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSelectCheckClass = new System.Windows.Forms.Button();
            this.dtp委托To = new System.Windows.Forms.DateTimePicker();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.btnAudit = new System.Windows.Forms.ToolStripButton();
            this.panTools = new System.Windows.Forms.Panel();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.toolStripOperate.SuspendLayout();
            this.panTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "",
            "已提交",
            "已确认",
            "退回",
            "关闭"});
            this.cmbStatus.Location = new System.Drawing.Point(416, 4);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(156, 20);
            this.cmbStatus.TabIndex = 99;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(360, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 98;
            this.label4.Text = "确认状态";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbTrustPerson
            // 
            this.txbTrustPerson.Location = new System.Drawing.Point(139, 3);
            this.txbTrustPerson.Name = "txbTrustPerson";
            this.txbTrustPerson.Size = new System.Drawing.Size(157, 21);
            this.txbTrustPerson.TabIndex = 122;
            this.txbTrustPerson.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbTrustPerson_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(83, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 123;
            this.label10.Text = "委托人";
            // 
            // btnSelectCheckClass
            // 
            this.btnSelectCheckClass.Location = new System.Drawing.Point(302, 1);
            this.btnSelectCheckClass.Name = "btnSelectCheckClass";
            this.btnSelectCheckClass.Size = new System.Drawing.Size(41, 23);
            this.btnSelectCheckClass.TabIndex = 118;
            this.btnSelectCheckClass.Text = "选择";
            this.btnSelectCheckClass.UseVisualStyleBackColor = true;
            this.btnSelectCheckClass.Click += new System.EventHandler(this.btnSelectCheckClass_Click);
            // 
            // dtp委托To
            // 
            this.dtp委托To.Checked = false;
            this.dtp委托To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托To.Location = new System.Drawing.Point(260, 26);
            this.dtp委托To.Name = "dtp委托To";
            this.dtp委托To.ShowCheckBox = true;
            this.dtp委托To.Size = new System.Drawing.Size(98, 21);
            this.dtp委托To.TabIndex = 107;
            // 
            // dtp委托From
            // 
            this.dtp委托From.Checked = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托From.Location = new System.Drawing.Point(139, 26);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.ShowCheckBox = true;
            this.dtp委托From.Size = new System.Drawing.Size(100, 21);
            this.dtp委托From.TabIndex = 108;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(416, 25);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 111;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(84, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 109;
            this.label9.Text = "委托日期";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(241, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 110;
            this.label11.Text = "—";
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnView,
            this.btnBack,
            this.btnAudit});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1046, 31);
            this.toolStripOperate.TabIndex = 55;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnView
            // 
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(36, 28);
            this.btnView.Text = "查看";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnBack
            // 
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(36, 28);
            this.btnBack.Text = "退回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnAudit
            // 
            this.btnAudit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAudit.Name = "btnAudit";
            this.btnAudit.Size = new System.Drawing.Size(36, 28);
            this.btnAudit.Text = "审批";
            this.btnAudit.Click += new System.EventHandler(this.btnAudit_Click);
            // 
            // panTools
            // 
            this.panTools.Controls.Add(this.dtp委托To);
            this.panTools.Controls.Add(this.txbTrustPerson);
            this.panTools.Controls.Add(this.btnQuery);
            this.panTools.Controls.Add(this.btnSelectCheckClass);
            this.panTools.Controls.Add(this.cmbStatus);
            this.panTools.Controls.Add(this.label10);
            this.panTools.Controls.Add(this.label11);
            this.panTools.Controls.Add(this.dtp委托From);
            this.panTools.Controls.Add(this.label9);
            this.panTools.Controls.Add(this.label4);
            this.panTools.Controls.Add(this.txtUserCode);
            this.panTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTools.Location = new System.Drawing.Point(0, 31);
            this.panTools.Margin = new System.Windows.Forms.Padding(2);
            this.panTools.Name = "panTools";
            this.panTools.Size = new System.Drawing.Size(1046, 50);
            this.panTools.TabIndex = 56;
            // 
            // txtUserCode
            // 
            this.txtUserCode.Location = new System.Drawing.Point(243, 3);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(28, 21);
            this.txtUserCode.TabIndex = 124;
            this.txtUserCode.Visible = false;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 520);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1046, 27);
            this.winFormPager1.TabIndex = 57;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 81);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1046, 439);
            this.dgvData.TabIndex = 58;
            // 
            // FormWETrust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 547);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.panTools);
            this.Controls.Add(this.toolStripOperate);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormWETrust";
            this.Text = "台账 - 用户委托申请";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panTools.ResumeLayout(false);
            this.panTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSelectCheckClass;
        private System.Windows.Forms.DateTimePicker dtp委托To;
        private System.Windows.Forms.DateTimePicker dtp委托From;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbTrustPerson;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.ToolStripButton btnBack;
        private System.Windows.Forms.ToolStripButton btnAudit;
        private System.Windows.Forms.Panel panTools;
        private ZrDbComponent.WinFormPager winFormPager1;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.TextBox txtUserCode;
    }
}
