namespace FenmeFen.ReportModify
{
    partial class FormApplyList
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

        private void InitializeComponent()
        {
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnReset = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnModify = new System.Windows.Forms.ToolStripButton();
            this.btnOK = new System.Windows.Forms.ToolStripButton();
            this.btnViewAtta = new System.Windows.Forms.ToolStripButton();
            this.btnDisagree = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.打印申请单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.上传申请单模模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.下载申请单模板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.创建临时报告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.否ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.标记为已付款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.标记为未付款ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbIsCharge = new System.Windows.Forms.ComboBox();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpApplyEnd = new System.Windows.Forms.DateTimePicker();
            this.txbOrg = new System.Windows.Forms.TextBox();
            this.dtpApplyStart = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbReasonClassify = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.txbKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.toolStripOperate.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReset,
            this.btnRefresh,
            this.toolStripSeparator1,
            this.btnView,
            this.btnModify,
            this.btnOK,
            this.btnViewAtta,
            this.btnDisagree,
            this.toolStripDropDownButton2,
            this.toolStripSeparator2,
            this.toolStripDropDownButton1,
            this.toolStripSeparator3,
            this.btnExport,
            this.toolStripSeparator4,
            this.toolStripDropDownButton3});
            this.toolStripOperate.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1210, 40);
            this.toolStripOperate.TabIndex = 66;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnReset
            // 
            this.btnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(44, 37);
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(44, 37);
            this.btnRefresh.Text = "查询";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // btnView
            // 
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(44, 37);
            this.btnView.Text = "查看";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnModify
            // 
            this.btnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(44, 37);
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnOK
            // 
            this.btnOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 37);
            this.btnOK.Text = "同意授权";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnViewAtta
            // 
            this.btnViewAtta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewAtta.Name = "btnViewAtta";
            this.btnViewAtta.Size = new System.Drawing.Size(76, 37);
            this.btnViewAtta.Text = "查看附件";
            this.btnViewAtta.Click += new System.EventHandler(this.btnViewAtta_Click);
            // 
            // btnDisagree
            // 
            this.btnDisagree.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new System.Drawing.Size(44, 37);
            this.btnDisagree.Text = "驳回";
            this.btnDisagree.Click += new System.EventHandler(this.btnDisAgree_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打印申请单ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.上传申请单模模板ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.下载申请单模板ToolStripMenuItem});
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(69, 37);
            this.toolStripDropDownButton2.Text = "申请单";
            // 
            // 打印申请单ToolStripMenuItem
            // 
            this.打印申请单ToolStripMenuItem.Name = "打印申请单ToolStripMenuItem";
            this.打印申请单ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.打印申请单ToolStripMenuItem.Text = "打印申请单";
            this.打印申请单ToolStripMenuItem.Click += new System.EventHandler(this.打印申请单ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(185, 6);
            // 
            // 上传申请单模模板ToolStripMenuItem
            // 
            this.上传申请单模模板ToolStripMenuItem.Name = "上传申请单模模板ToolStripMenuItem";
            this.上传申请单模模板ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.上传申请单模模板ToolStripMenuItem.Text = "上传申请单模板";
            this.上传申请单模模板ToolStripMenuItem.Click += new System.EventHandler(this.上传申请单模模板ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(185, 6);
            // 
            // 下载申请单模板ToolStripMenuItem
            // 
            this.下载申请单模板ToolStripMenuItem.Name = "下载申请单模板ToolStripMenuItem";
            this.下载申请单模板ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.下载申请单模板ToolStripMenuItem.Text = "下载申请单模板";
            this.下载申请单模板ToolStripMenuItem.Click += new System.EventHandler(this.下载申请单模板ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.创建临时报告ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.否ToolStripMenuItem});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(125, 37);
            this.toolStripDropDownButton1.Text = "修改模式 切换";
            // 
            // 创建临时报告ToolStripMenuItem
            // 
            this.创建临时报告ToolStripMenuItem.Name = "创建临时报告ToolStripMenuItem";
            this.创建临时报告ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.创建临时报告ToolStripMenuItem.Text = "创建临时报告";
            this.创建临时报告ToolStripMenuItem.Click += new System.EventHandler(this.创建临时报告ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(169, 6);
            // 
            // 否ToolStripMenuItem
            // 
            this.否ToolStripMenuItem.Name = "否ToolStripMenuItem";
            this.否ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.否ToolStripMenuItem.Text = "覆盖原报告";
            this.否ToolStripMenuItem.Click += new System.EventHandler(this.否ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(92, 37);
            this.btnExport.Text = "导出 Excel";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.标记为已付款ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.标记为未付款ToolStripMenuItem});
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(85, 37);
            this.toolStripDropDownButton3.Text = "收款标识";
            // 
            // 标记为已付款ToolStripMenuItem
            // 
            this.标记为已付款ToolStripMenuItem.Name = "标记为已付款ToolStripMenuItem";
            this.标记为已付款ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.标记为已付款ToolStripMenuItem.Text = "标记为已付款";
            this.标记为已付款ToolStripMenuItem.Click += new System.EventHandler(this.标记为已付款ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(169, 6);
            // 
            // 标记为未付款ToolStripMenuItem
            // 
            this.标记为未付款ToolStripMenuItem.Name = "标记为未付款ToolStripMenuItem";
            this.标记为未付款ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.标记为未付款ToolStripMenuItem.Text = "标记为未付款";
            this.标记为未付款ToolStripMenuItem.Click += new System.EventHandler(this.标记为未付款ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbIsCharge);
            this.panel1.Controls.Add(this.txbProjectName);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.dtpApplyEnd);
            this.panel1.Controls.Add(this.txbOrg);
            this.panel1.Controls.Add(this.dtpApplyStart);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txbTrustID);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbReasonClassify);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbStatus);
            this.panel1.Controls.Add(this.txbKey);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1210, 67);
            this.panel1.TabIndex = 69;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(994, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 131;
            this.label4.Text = "是否收费";
            // 
            // cmbIsCharge
            // 
            this.cmbIsCharge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsCharge.FormattingEnabled = true;
            this.cmbIsCharge.Items.AddRange(new object[] {
            "",
            "否",
            "是"});
            this.cmbIsCharge.Location = new System.Drawing.Point(1050, 9);
            this.cmbIsCharge.Name = "cmbIsCharge";
            this.cmbIsCharge.Size = new System.Drawing.Size(89, 20);
            this.cmbIsCharge.TabIndex = 130;
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(545, 35);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(157, 21);
            this.txbProjectName.TabIndex = 124;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(489, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 123;
            this.label9.Text = "工程名称";
            // 
            // dtpApplyEnd
            // 
            this.dtpApplyEnd.Checked = false;
            this.dtpApplyEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpApplyEnd.Location = new System.Drawing.Point(888, 9);
            this.dtpApplyEnd.Name = "dtpApplyEnd";
            this.dtpApplyEnd.ShowCheckBox = true;
            this.dtpApplyEnd.Size = new System.Drawing.Size(98, 21);
            this.dtpApplyEnd.TabIndex = 125;
            // 
            // txbOrg
            // 
            this.txbOrg.Location = new System.Drawing.Point(310, 35);
            this.txbOrg.Name = "txbOrg";
            this.txbOrg.Size = new System.Drawing.Size(157, 21);
            this.txbOrg.TabIndex = 122;
            // 
            // dtpApplyStart
            // 
            this.dtpApplyStart.Checked = false;
            this.dtpApplyStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpApplyStart.Location = new System.Drawing.Point(779, 9);
            this.dtpApplyStart.Name = "dtpApplyStart";
            this.dtpApplyStart.ShowCheckBox = true;
            this.dtpApplyStart.Size = new System.Drawing.Size(100, 21);
            this.dtpApplyStart.TabIndex = 126;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(254, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 121;
            this.label8.Text = "委托单位";
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(68, 35);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(163, 21);
            this.txbTrustID.TabIndex = 120;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(723, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 127;
            this.label10.Text = "申请日期";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 119;
            this.label7.Text = "委托编号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(489, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 118;
            this.label3.Text = "原因类别";
            // 
            // cmbReasonClassify
            // 
            this.cmbReasonClassify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReasonClassify.FormattingEnabled = true;
            this.cmbReasonClassify.Location = new System.Drawing.Point(545, 9);
            this.cmbReasonClassify.Name = "cmbReasonClassify";
            this.cmbReasonClassify.Size = new System.Drawing.Size(157, 20);
            this.cmbReasonClassify.TabIndex = 117;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(254, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 116;
            this.label2.Text = "完成状态";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(310, 9);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(157, 20);
            this.cmbStatus.TabIndex = 115;
            // 
            // txbKey
            // 
            this.txbKey.Location = new System.Drawing.Point(68, 9);
            this.txbKey.Name = "txbKey";
            this.txbKey.Size = new System.Drawing.Size(163, 21);
            this.txbKey.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "报告编号";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(876, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 129;
            this.label12.Text = "—";
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(0, 426);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1210, 31);
            this.winFormPager1.TabIndex = 71;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 107);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1210, 319);
            this.dgvData.TabIndex = 72;
            this.dgvData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvData_DataError);
            // 
            // FormApplyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1210, 457);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormApplyList";
            this.Text = "修改报告 - 申请列表";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnOK;
        private System.Windows.Forms.ToolStripButton btnModify;
        private System.Windows.Forms.ToolStripButton btnDisagree;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txbKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnViewAtta;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbReasonClassify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem 创建临时报告ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 否ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem 打印申请单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 上传申请单模模板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 下载申请单模板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnView;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbOrg;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpApplyEnd;
        private System.Windows.Forms.DateTimePicker dtpApplyStart;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbIsCharge;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem 标记为已付款ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 标记为未付款ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnReset;
    }
}
