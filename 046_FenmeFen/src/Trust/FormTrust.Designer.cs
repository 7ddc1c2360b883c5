namespace FenmeFen.Trust
{
    partial class FormTrust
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTrust));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnSelectProject = new System.Windows.Forms.Button();
            this.cmbCheckDepartment = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkCustomWhere = new System.Windows.Forms.CheckBox();
            this.groupCustomWhere = new System.Windows.Forms.GroupBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbEntrustOrg = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSelectCheckClass = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txbCheckClass = new System.Windows.Forms.TextBox();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.dtp委托To = new System.Windows.Forms.DateTimePicker();
            this.btnClear = new System.Windows.Forms.Button();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.paneDGV = new System.Windows.Forms.Panel();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.panPage = new System.Windows.Forms.Panel();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.panTools = new System.Windows.Forms.Panel();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnColumnsSort = new System.Windows.Forms.ToolStripButton();
            this.btnAddSameInspect = new System.Windows.Forms.ToolStripButton();
            this.btnAddSameInspectReportID = new System.Windows.Forms.ToolStripButton();
            this.btnAddSameTrust = new System.Windows.Forms.ToolStripButton();
            this.btnCheckLog = new System.Windows.Forms.ToolStripButton();
            this.btnConfirm = new System.Windows.Forms.ToolStripButton();
            this.btnConfirmView = new System.Windows.Forms.ToolStripButton();
            this.btnUploadTrust = new System.Windows.Forms.ToolStripButton();
            this.btnModifyManualCode = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.paneDGV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panPage.SuspendLayout();
            this.panTools.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectProject);
            this.splitContainer1.Panel1.Controls.Add(this.cmbCheckDepartment);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.chkCustomWhere);
            this.splitContainer1.Panel1.Controls.Add(this.groupCustomWhere);
            this.splitContainer1.Panel1.Controls.Add(this.cmbStatus);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.txbEntrustOrg);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.txbProjectName);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.txbTrustID);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txbSampleID);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托To);
            this.splitContainer1.Panel1.Controls.Add(this.btnClear);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托From);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.paneDGV);
            this.splitContainer1.Panel2.Controls.Add(this.panPage);
            this.splitContainer1.Panel2.Controls.Add(this.panTools);
            this.splitContainer1.Size = new System.Drawing.Size(1238, 536);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnSelectProject
            // 
            this.btnSelectProject.Location = new System.Drawing.Point(236, 96);
            this.btnSelectProject.Name = "btnSelectProject";
            this.btnSelectProject.Size = new System.Drawing.Size(41, 23);
            this.btnSelectProject.TabIndex = 147;
            this.btnSelectProject.Text = "选择";
            this.btnSelectProject.UseVisualStyleBackColor = true;
            this.btnSelectProject.Click += new System.EventHandler(this.btnSelectProject_Click);
            // 
            // cmbCheckDepartment
            // 
            this.cmbCheckDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckDepartment.FormattingEnabled = true;
            this.cmbCheckDepartment.Location = new System.Drawing.Point(75, 153);
            this.cmbCheckDepartment.Name = "cmbCheckDepartment";
            this.cmbCheckDepartment.Size = new System.Drawing.Size(156, 20);
            this.cmbCheckDepartment.TabIndex = 127;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(19, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 126;
            this.label1.Text = "检测部门";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkCustomWhere
            // 
            this.chkCustomWhere.AutoSize = true;
            this.chkCustomWhere.Checked = true;
            this.chkCustomWhere.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCustomWhere.Location = new System.Drawing.Point(37, 232);
            this.chkCustomWhere.Name = "chkCustomWhere";
            this.chkCustomWhere.Size = new System.Drawing.Size(84, 16);
            this.chkCustomWhere.TabIndex = 124;
            this.chkCustomWhere.Text = "自定义条件";
            this.chkCustomWhere.UseVisualStyleBackColor = true;
            this.chkCustomWhere.CheckedChanged += new System.EventHandler(this.chkCustomWhere_CheckedChanged);
            // 
            // groupCustomWhere
            // 
            this.groupCustomWhere.Location = new System.Drawing.Point(1, 233);
            this.groupCustomWhere.Name = "groupCustomWhere";
            this.groupCustomWhere.Size = new System.Drawing.Size(299, 81);
            this.groupCustomWhere.TabIndex = 125;
            this.groupCustomWhere.TabStop = false;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "",
            "已确认",
            "待确认"});
            this.cmbStatus.Location = new System.Drawing.Point(75, 180);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(156, 20);
            this.cmbStatus.TabIndex = 99;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(19, 183);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 98;
            this.label4.Text = "确认状态";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbEntrustOrg
            // 
            this.txbEntrustOrg.Location = new System.Drawing.Point(75, 125);
            this.txbEntrustOrg.Name = "txbEntrustOrg";
            this.txbEntrustOrg.Size = new System.Drawing.Size(157, 21);
            this.txbEntrustOrg.TabIndex = 122;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 123;
            this.label10.Text = "委托单位";
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(75, 97);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(157, 21);
            this.txbProjectName.TabIndex = 120;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 100);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 121;
            this.label12.Text = "工程名称";
            // 
            // btnSelectCheckClass
            // 
            this.btnSelectCheckClass.Location = new System.Drawing.Point(236, 11);
            this.btnSelectCheckClass.Name = "btnSelectCheckClass";
            this.btnSelectCheckClass.Size = new System.Drawing.Size(41, 23);
            this.btnSelectCheckClass.TabIndex = 118;
            this.btnSelectCheckClass.Text = "选择";
            this.btnSelectCheckClass.UseVisualStyleBackColor = true;
            this.btnSelectCheckClass.Click += new System.EventHandler(this.btnSelectCheckClass_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 117;
            this.label6.Text = "检测项目";
            // 
            // txbCheckClass
            // 
            this.txbCheckClass.Location = new System.Drawing.Point(75, 13);
            this.txbCheckClass.Name = "txbCheckClass";
            this.txbCheckClass.ReadOnly = true;
            this.txbCheckClass.Size = new System.Drawing.Size(157, 21);
            this.txbCheckClass.TabIndex = 116;
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(75, 69);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(157, 21);
            this.txbTrustID.TabIndex = 115;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 114;
            this.label5.Text = "样品编号";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(75, 41);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(157, 21);
            this.txbSampleID.TabIndex = 113;
            // 
            // dtp委托To
            // 
            this.dtp委托To.Checked = false;
            this.dtp委托To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托To.Location = new System.Drawing.Point(195, 206);
            this.dtp委托To.Name = "dtp委托To";
            this.dtp委托To.ShowCheckBox = true;
            this.dtp委托To.Size = new System.Drawing.Size(98, 21);
            this.dtp委托To.TabIndex = 107;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(155, 318);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 112;
            this.btnClear.Text = "清空条件";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // dtp委托From
            // 
            this.dtp委托From.Checked = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托From.Location = new System.Drawing.Point(74, 206);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.ShowCheckBox = true;
            this.dtp委托From.Size = new System.Drawing.Size(100, 21);
            this.dtp委托From.TabIndex = 108;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 105;
            this.label7.Text = "委托编号";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(74, 318);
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
            this.label9.Location = new System.Drawing.Point(19, 209);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 109;
            this.label9.Text = "委托日期";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(176, 212);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 110;
            this.label11.Text = "—";
            // 
            // paneDGV
            // 
            this.paneDGV.Controls.Add(this.dgvData);
            this.paneDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneDGV.Location = new System.Drawing.Point(0, 31);
            this.paneDGV.Margin = new System.Windows.Forms.Padding(2);
            this.paneDGV.Name = "paneDGV";
            this.paneDGV.Size = new System.Drawing.Size(934, 478);
            this.paneDGV.TabIndex = 1;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 3);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(934, 472);
            this.dgvData.TabIndex = 55;
            this.dgvData.DoubleClick += new System.EventHandler(this.dgvData_Click);
            // 
            // panPage
            // 
            this.panPage.Controls.Add(this.winFormPager1);
            this.panPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPage.Location = new System.Drawing.Point(0, 509);
            this.panPage.Margin = new System.Windows.Forms.Padding(2);
            this.panPage.Name = "panPage";
            this.panPage.Size = new System.Drawing.Size(934, 27);
            this.panPage.TabIndex = 3;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 0);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(934, 27);
            this.winFormPager1.TabIndex = 0;
            // 
            // panTools
            // 
            this.panTools.Controls.Add(this.toolStripOperate);
            this.panTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTools.Location = new System.Drawing.Point(0, 0);
            this.panTools.Margin = new System.Windows.Forms.Padding(2);
            this.panTools.Name = "panTools";
            this.panTools.Size = new System.Drawing.Size(934, 31);
            this.panTools.TabIndex = 0;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnView,
            this.btnEdit,
            this.btnExport,
            this.btnColumnsSort,
            this.btnAddSameInspect,
            this.btnAddSameInspectReportID,
            this.btnAddSameTrust,
            this.btnCheckLog,
            this.btnConfirm,
            this.btnConfirmView,
            this.btnUploadTrust,
            this.btnModifyManualCode});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(934, 31);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 28);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnView
            // 
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(36, 28);
            this.btnView.Text = "查看";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 28);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 28);
            this.btnExport.Text = "导出";
            // 
            // btnColumnsSort
            // 
            this.btnColumnsSort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColumnsSort.Name = "btnColumnsSort";
            this.btnColumnsSort.Size = new System.Drawing.Size(48, 28);
            this.btnColumnsSort.Text = "列排序";
            // 
            // btnAddSameInspect
            // 
            this.btnAddSameInspect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddSameInspect.Name = "btnAddSameInspect";
            this.btnAddSameInspect.Size = new System.Drawing.Size(96, 28);
            this.btnAddSameInspect.Text = "进行同送检增加";
            this.btnAddSameInspect.Click += new System.EventHandler(this.btnAddSameInspect_Click);
            // 
            // btnAddSameInspectReportID
            // 
            this.btnAddSameInspectReportID.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddSameInspectReportID.Name = "btnAddSameInspectReportID";
            this.btnAddSameInspectReportID.Size = new System.Drawing.Size(132, 28);
            this.btnAddSameInspectReportID.Text = "进行同送检同报告增加";
            this.btnAddSameInspectReportID.Click += new System.EventHandler(this.btnAddSameInspectReportID_Click);
            // 
            // btnAddSameTrust
            // 
            this.btnAddSameTrust.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddSameTrust.Name = "btnAddSameTrust";
            this.btnAddSameTrust.Size = new System.Drawing.Size(72, 28);
            this.btnAddSameTrust.Text = "进行同委托";
            this.btnAddSameTrust.Click += new System.EventHandler(this.btnAddSameTrust_Click);
            // 
            // btnCheckLog
            // 
            this.btnCheckLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckLog.Name = "btnCheckLog";
            this.btnCheckLog.Size = new System.Drawing.Size(60, 28);
            this.btnCheckLog.Text = "检测日志";
            this.btnCheckLog.Click += new System.EventHandler(this.btnCheckLog_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConfirm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(60, 28);
            this.btnConfirm.Text = "委托签字";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnConfirmView
            // 
            this.btnConfirmView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnConfirmView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfirmView.Name = "btnConfirmView";
            this.btnConfirmView.Size = new System.Drawing.Size(108, 28);
            this.btnConfirmView.Text = "查看委托确认信息";
            this.btnConfirmView.Click += new System.EventHandler(this.btnConfirmView_Click);
            // 
            // btnUploadTrust
            // 
            this.btnUploadTrust.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUploadTrust.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUploadTrust.Name = "btnUploadTrust";
            this.btnUploadTrust.Size = new System.Drawing.Size(96, 28);
            this.btnUploadTrust.Text = "上传委托书附件";
            this.btnUploadTrust.Click += new System.EventHandler(this.btnUploadTrust_Click);
            // 
            // btnModifyManualCode
            // 
            this.btnModifyManualCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnModifyManualCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModifyManualCode.Name = "btnModifyManualCode";
            this.btnModifyManualCode.Size = new System.Drawing.Size(84, 28);
            this.btnModifyManualCode.Text = "修改手工编号";
            this.btnModifyManualCode.Click += new System.EventHandler(this.btnModifyManualCode_Click);
            // 
            // FormTrust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1238, 536);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormTrust";
            this.Text = "台账 - 样品信息";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.paneDGV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panPage.ResumeLayout(false);
            this.panTools.ResumeLayout(false);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel paneDGV;
        private System.Windows.Forms.Panel panPage;
        private System.Windows.Forms.Panel panTools;
        private ZrDbComponent.WinFormPager winFormPager1;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripButton btnColumnsSort;
        private System.Windows.Forms.ToolStripButton btnAddSameTrust;
        private System.Windows.Forms.ToolStripButton btnCheckLog;
        private System.Windows.Forms.ToolStripButton btnConfirm;
        private System.Windows.Forms.ToolStripButton btnConfirmView;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSelectCheckClass;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.DateTimePicker dtp委托To;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.DateTimePicker dtp委托From;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbEntrustOrg;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkCustomWhere;
        private System.Windows.Forms.GroupBox groupCustomWhere;
        private System.Windows.Forms.ToolStripButton btnUploadTrust;
        private System.Windows.Forms.ComboBox cmbCheckDepartment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton btnModifyManualCode;
        private System.Windows.Forms.ToolStripButton btnAddSameInspect;
        private System.Windows.Forms.ToolStripButton btnAddSameInspectReportID;
        private System.Windows.Forms.Button btnSelectProject;
    }
}
