namespace FenmeFen.Report
{
    partial class FormReportPrintList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportPrintList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnReportArchived = new System.Windows.Forms.ToolStripButton();
            this.btnReportArchivedPrinted = new System.Windows.Forms.ToolStripButton();
            this.btnSignPrinted = new System.Windows.Forms.ToolStripButton();
            this.btnViewRepor = new System.Windows.Forms.ToolStripButton();
            this.tbtnDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.btnDown = new System.Windows.Forms.ToolStripButton();
            this.btnUp = new System.Windows.Forms.ToolStripButton();
            this.dgvPrint = new ZrControl.DataGridViewDefault(this.components);
            this.样品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.识别码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZRCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.委托编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.报告编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.报告天数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.经历天数 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.打印状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.归档状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ckb_select_all = new System.Windows.Forms.CheckBox();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.cmbIsReportPrinted = new System.Windows.Forms.ComboBox();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSend = new System.Windows.Forms.ToolStripButton();
            this.btnColumnsSort = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnViewReport = new System.Windows.Forms.ToolStripButton();
            this.btnCreateReport = new System.Windows.Forms.ToolStripButton();
            this.btnShowTrustFile = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnReportModify = new System.Windows.Forms.ToolStripButton();
            this.btnReportPrintRecord = new System.Windows.Forms.ToolStripButton();
            this.btnExportShangbao = new System.Windows.Forms.ToolStripButton();
            this.btnDataConform = new System.Windows.Forms.ToolStripButton();
            this.btnDataConformTalmetor = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnSelectProject = new System.Windows.Forms.Button();
            this.dtp归档To = new System.Windows.Forms.DateTimePicker();
            this.dtp归档From = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbIsReportArchived = new System.Windows.Forms.ComboBox();
            this.dtp批准To = new System.Windows.Forms.DateTimePicker();
            this.dtp批准From = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCheckDepartment = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbEntrustOrg = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtp委托To = new System.Windows.Forms.DateTimePicker();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.chkCustomWhere = new System.Windows.Forms.CheckBox();
            this.groupCustomWhere = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectCheckClass = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txbCheckClass = new System.Windows.Forms.TextBox();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrint)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer2);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.ckb_select_all);
            this.panel1.Controls.Add(this.winFormPager1);
            this.panel1.Controls.Add(this.dgvData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(920, 505);
            this.panel1.TabIndex = 55;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.Lavender;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer2.Location = new System.Drawing.Point(0, 285);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgvPrint);
            this.splitContainer2.Size = new System.Drawing.Size(920, 220);
            this.splitContainer2.SplitterDistance = 31;
            this.splitContainer2.TabIndex = 120;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Size = new System.Drawing.Size(920, 31);
            this.splitContainer3.SplitterDistance = 777;
            this.splitContainer3.SplitterWidth = 3;
            this.splitContainer3.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackColor = System.Drawing.Color.Lavender;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.btnReportArchived,
            this.btnReportArchivedPrinted,
            this.btnSignPrinted,
            this.btnViewRepor,
            this.tbtnDownload,
            this.toolStripSeparator1,
            this.btnRemoveAll,
            this.btnRemove,
            this.btnDown,
            this.btnUp});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.ShowItemToolTips = false;
            this.toolStrip2.Size = new System.Drawing.Size(920, 31);
            this.toolStrip2.TabIndex = 116;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(95, 28);
            this.toolStripLabel2.Text = "报告待处理列表:";
            // 
            // btnReportArchived
            // 
            this.btnReportArchived.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnReportArchived.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportArchived.Name = "btnReportArchived";
            this.btnReportArchived.Size = new System.Drawing.Size(60, 28);
            this.btnReportArchived.Text = "报告归档";
            this.btnReportArchived.Click += new System.EventHandler(this.btnReportArchived_Click);
            // 
            // btnReportArchivedPrinted
            // 
            this.btnReportArchivedPrinted.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnReportArchivedPrinted.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportArchivedPrinted.Name = "btnReportArchivedPrinted";
            this.btnReportArchivedPrinted.Size = new System.Drawing.Size(60, 28);
            this.btnReportArchivedPrinted.Text = "归档打印";
            this.btnReportArchivedPrinted.Click += new System.EventHandler(this.btnReportArchivedPrinted_Click);
            // 
            // btnSignPrinted
            // 
            this.btnSignPrinted.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSignPrinted.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSignPrinted.Name = "btnSignPrinted";
            this.btnSignPrinted.Size = new System.Drawing.Size(84, 28);
            this.btnSignPrinted.Text = "标记为已打印";
            this.btnSignPrinted.Click += new System.EventHandler(this.btnSignPrinted_Click);
            // 
            // btnViewRepor
            // 
            this.btnViewRepor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnViewRepor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewRepor.Name = "btnViewRepor";
            this.btnViewRepor.Size = new System.Drawing.Size(60, 28);
            this.btnViewRepor.Text = "报告打印";
            this.btnViewRepor.Click += new System.EventHandler(this.btnViewReport_Click);
            // 
            // tbtnDownload
            // 
            this.tbtnDownload.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbtnDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnDownload.Name = "tbtnDownload";
            this.tbtnDownload.Size = new System.Drawing.Size(36, 28);
            this.tbtnDownload.Text = "下载";
            this.tbtnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAll.Image")));
            this.btnRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(76, 28);
            this.btnRemoveAll.Text = "移除所有";
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(52, 28);
            this.btnRemove.Text = "移除";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnDown
            // 
            this.btnDown.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(52, 28);
            this.btnDown.Text = "下移";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(52, 28);
            this.btnUp.Text = "上移";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // dgvPrint
            // 
            this.dgvPrint.AllowUserToAddRows = false;
            this.dgvPrint.AllowUserToDeleteRows = false;
            this.dgvPrint.AllowUserToResizeRows = false;
            this.dgvPrint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.样品名称,
            this.识别码,
            this.ZRCode,
            this.委托编号,
            this.报告编号,
            this.报告天数,
            this.经历天数,
            this.打印状态,
            this.归档状态});
            this.dgvPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPrint.GridColor = System.Drawing.Color.LightGray;
            this.dgvPrint.Location = new System.Drawing.Point(0, 0);
            this.dgvPrint.Margin = new System.Windows.Forms.Padding(2);
            this.dgvPrint.MultiSelect = false;
            this.dgvPrint.Name = "dgvPrint";
            this.dgvPrint.ReadOnly = true;
            this.dgvPrint.RowHeadersVisible = false;
            this.dgvPrint.RowTemplate.Height = 23;
            this.dgvPrint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrint.Size = new System.Drawing.Size(920, 185);
            this.dgvPrint.TabIndex = 117;
            // 
            // 样品名称
            // 
            this.样品名称.HeaderText = "样品名称";
            this.样品名称.Name = "样品名称";
            this.样品名称.ReadOnly = true;
            // 
            // 识别码
            // 
            this.识别码.HeaderText = "识别码";
            this.识别码.Name = "识别码";
            this.识别码.ReadOnly = true;
            this.识别码.Visible = false;
            // 
            // ZRCode
            // 
            this.ZRCode.HeaderText = "ZRCode";
            this.ZRCode.Name = "ZRCode";
            this.ZRCode.ReadOnly = true;
            this.ZRCode.Visible = false;
            // 
            // 委托编号
            // 
            this.委托编号.HeaderText = "委托编号";
            this.委托编号.Name = "委托编号";
            this.委托编号.ReadOnly = true;
            // 
            // 报告编号
            // 
            this.报告编号.HeaderText = "报告编号";
            this.报告编号.Name = "报告编号";
            this.报告编号.ReadOnly = true;
            // 
            // 报告天数
            // 
            this.报告天数.HeaderText = "报告天数";
            this.报告天数.Name = "报告天数";
            this.报告天数.ReadOnly = true;
            // 
            // 经历天数
            // 
            this.经历天数.HeaderText = "经历天数";
            this.经历天数.Name = "经历天数";
            this.经历天数.ReadOnly = true;
            // 
            // 打印状态
            // 
            this.打印状态.HeaderText = "打印状态";
            this.打印状态.Name = "打印状态";
            this.打印状态.ReadOnly = true;
            // 
            // 归档状态
            // 
            this.归档状态.HeaderText = "归档状态";
            this.归档状态.Name = "归档状态";
            this.归档状态.ReadOnly = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Lavender;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(2, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.Size = new System.Drawing.Size(916, 33);
            this.toolStrip1.TabIndex = 118;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(95, 30);
            this.toolStripLabel1.Text = "报告待选择列表:";
            // 
            // ckb_select_all
            // 
            this.ckb_select_all.AutoSize = true;
            this.ckb_select_all.BackColor = System.Drawing.Color.Transparent;
            this.ckb_select_all.ForeColor = System.Drawing.Color.Black;
            this.ckb_select_all.Location = new System.Drawing.Point(554, 9);
            this.ckb_select_all.Name = "ckb_select_all";
            this.ckb_select_all.Size = new System.Drawing.Size(48, 16);
            this.ckb_select_all.TabIndex = 115;
            this.ckb_select_all.Text = "全选";
            this.ckb_select_all.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ckb_select_all.UseVisualStyleBackColor = false;
            this.ckb_select_all.CheckedChanged += new System.EventHandler(this.ckb_select_all_CheckedChanged);
            // 
            // winFormPager1
            // 
            this.winFormPager1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(2, 257);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(916, 27);
            this.winFormPager1.TabIndex = 0;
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
            this.dgvData.Location = new System.Drawing.Point(2, 34);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(916, 220);
            this.dgvData.TabIndex = 0;
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(17, 175);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 114;
            this.label2.Text = "打印状态";
            // 
            // cmbIsReportPrinted
            // 
            this.cmbIsReportPrinted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsReportPrinted.FormattingEnabled = true;
            this.cmbIsReportPrinted.Items.AddRange(new object[] {
            "全部",
            "已打印",
            "未打印"});
            this.cmbIsReportPrinted.Location = new System.Drawing.Point(74, 170);
            this.cmbIsReportPrinted.Name = "cmbIsReportPrinted";
            this.cmbIsReportPrinted.Size = new System.Drawing.Size(157, 20);
            this.cmbIsReportPrinted.TabIndex = 113;
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 34);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnSend,
            this.btnColumnsSort,
            this.btnView,
            this.btnViewReport,
            this.btnCreateReport,
            this.btnShowTrustFile,
            this.btnExport,
            this.btnReportModify,
            this.btnReportPrintRecord,
            this.btnExportShangbao,
            this.btnDataConform,
            this.btnDataConformTalmetor});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(920, 37);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSend
            // 
            this.btnSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(96, 34);
            this.btnSend.Text = "添加到处理列表";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnColumnsSort
            // 
            this.btnColumnsSort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColumnsSort.Name = "btnColumnsSort";
            this.btnColumnsSort.Size = new System.Drawing.Size(48, 34);
            this.btnColumnsSort.Text = "列排序";
            // 
            // btnView
            // 
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(60, 34);
            this.btnView.Text = "查看试验";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnViewReport
            // 
            this.btnViewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Size = new System.Drawing.Size(60, 34);
            this.btnViewReport.Text = "查看报告";
            this.btnViewReport.Click += new System.EventHandler(this.btnViewReport_Click_1);
            // 
            // btnCreateReport
            // 
            this.btnCreateReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateReport.Name = "btnCreateReport";
            this.btnCreateReport.Size = new System.Drawing.Size(84, 34);
            this.btnCreateReport.Text = "重新生成报告";
            this.btnCreateReport.Click += new System.EventHandler(this.btnCreateReport_Click);
            // 
            // btnShowTrustFile
            // 
            this.btnShowTrustFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowTrustFile.Name = "btnShowTrustFile";
            this.btnShowTrustFile.Size = new System.Drawing.Size(72, 34);
            this.btnShowTrustFile.Text = "查看委托书";
            this.btnShowTrustFile.Click += new System.EventHandler(this.btnShowTrustFile_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 34);
            this.btnExport.Text = "导出";
            // 
            // btnReportModify
            // 
            this.btnReportModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportModify.Name = "btnReportModify";
            this.btnReportModify.Size = new System.Drawing.Size(60, 34);
            this.btnReportModify.Text = "修改报告";
            this.btnReportModify.Click += new System.EventHandler(this.btnReportModify_Click);
            // 
            // btnReportPrintRecord
            // 
            this.btnReportPrintRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportPrintRecord.Name = "btnReportPrintRecord";
            this.btnReportPrintRecord.Size = new System.Drawing.Size(84, 34);
            this.btnReportPrintRecord.Text = "报告打印记录";
            this.btnReportPrintRecord.Click += new System.EventHandler(this.btnReportPrintRecord_Click);
            // 
            // btnExportShangbao
            // 
            this.btnExportShangbao.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportShangbao.Name = "btnExportShangbao";
            this.btnExportShangbao.Size = new System.Drawing.Size(84, 34);
            this.btnExportShangbao.Text = "导出上报数据";
            this.btnExportShangbao.ToolTipText = "导出上报数据-交通试验检测数据上报模板";
            this.btnExportShangbao.Click += new System.EventHandler(this.btnExportShangbao_Click);
            // 
            // btnDataConform
            // 
            this.btnDataConform.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDataConform.Name = "btnDataConform";
            this.btnDataConform.Size = new System.Drawing.Size(84, 34);
            this.btnDataConform.Text = "监管数据整合";
            this.btnDataConform.ToolTipText = "福建监管 - 监管数据整合";
            this.btnDataConform.Click += new System.EventHandler(this.btnDataConform_Click);
            // 
            // btnDataConformTalmetor
            // 
            this.btnDataConformTalmetor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDataConformTalmetor.Name = "btnDataConformTalmetor";
            this.btnDataConformTalmetor.Size = new System.Drawing.Size(132, 21);
            this.btnDataConformTalmetor.Text = "海迈报告填报数据整合";
            this.btnDataConformTalmetor.ToolTipText = "海迈报告填报数据整合";
            this.btnDataConformTalmetor.Click += new System.EventHandler(this.btnDataConformTalmetor_Click);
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
            this.splitContainer1.Panel1.Controls.Add(this.dtp归档To);
            this.splitContainer1.Panel1.Controls.Add(this.dtp归档From);
            this.splitContainer1.Panel1.Controls.Add(this.label13);
            this.splitContainer1.Panel1.Controls.Add(this.label14);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.cmbIsReportArchived);
            this.splitContainer1.Panel1.Controls.Add(this.dtp批准To);
            this.splitContainer1.Panel1.Controls.Add(this.dtp批准From);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            this.splitContainer1.Panel1.Controls.Add(this.cmbCheckDepartment);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.txbEntrustOrg);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txbProjectName);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托To);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托From);
            this.splitContainer1.Panel1.Controls.Add(this.chkCustomWhere);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.groupCustomWhere);
            this.splitContainer1.Panel1.Controls.Add(this.cmbIsReportPrinted);
            this.splitContainer1.Panel1.Controls.Add(this.btnClear);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.txbTrustID);
            this.splitContainer1.Panel1.Controls.Add(this.txbReportID);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1224, 542);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 2;
            // 
            // btnSelectProject
            // 
            this.btnSelectProject.Location = new System.Drawing.Point(234, 91);
            this.btnSelectProject.Name = "btnSelectProject";
            this.btnSelectProject.Size = new System.Drawing.Size(41, 23);
            this.btnSelectProject.TabIndex = 146;
            this.btnSelectProject.Text = "选择";
            this.btnSelectProject.UseVisualStyleBackColor = true;
            this.btnSelectProject.Click += new System.EventHandler(this.btnSelectProject_Click);
            // 
            // dtp归档To
            // 
            this.dtp归档To.Checked = false;
            this.dtp归档To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp归档To.Location = new System.Drawing.Point(192, 275);
            this.dtp归档To.Name = "dtp归档To";
            this.dtp归档To.ShowCheckBox = true;
            this.dtp归档To.Size = new System.Drawing.Size(98, 21);
            this.dtp归档To.TabIndex = 140;
            // 
            // dtp归档From
            // 
            this.dtp归档From.Checked = false;
            this.dtp归档From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp归档From.Location = new System.Drawing.Point(73, 275);
            this.dtp归档From.Name = "dtp归档From";
            this.dtp归档From.ShowCheckBox = true;
            this.dtp归档From.Size = new System.Drawing.Size(100, 21);
            this.dtp归档From.TabIndex = 141;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 280);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 138;
            this.label13.Text = "归档日期";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(173, 280);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 139;
            this.label14.Text = "—";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(17, 200);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 137;
            this.label12.Text = "归档状态";
            // 
            // cmbIsReportArchived
            // 
            this.cmbIsReportArchived.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsReportArchived.FormattingEnabled = true;
            this.cmbIsReportArchived.Items.AddRange(new object[] {
            "全部",
            "已归档",
            "未归档"});
            this.cmbIsReportArchived.Location = new System.Drawing.Point(74, 195);
            this.cmbIsReportArchived.Name = "cmbIsReportArchived";
            this.cmbIsReportArchived.Size = new System.Drawing.Size(157, 20);
            this.cmbIsReportArchived.TabIndex = 136;
            // 
            // dtp批准To
            // 
            this.dtp批准To.Checked = false;
            this.dtp批准To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp批准To.Location = new System.Drawing.Point(192, 248);
            this.dtp批准To.Name = "dtp批准To";
            this.dtp批准To.ShowCheckBox = true;
            this.dtp批准To.Size = new System.Drawing.Size(98, 21);
            this.dtp批准To.TabIndex = 134;
            // 
            // dtp批准From
            // 
            this.dtp批准From.Checked = false;
            this.dtp批准From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp批准From.Location = new System.Drawing.Point(73, 248);
            this.dtp批准From.Name = "dtp批准From";
            this.dtp批准From.ShowCheckBox = true;
            this.dtp批准From.Size = new System.Drawing.Size(100, 21);
            this.dtp批准From.TabIndex = 135;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 253);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 132;
            this.label10.Text = "批准日期";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(173, 253);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 133;
            this.label11.Text = "—";
            // 
            // cmbCheckDepartment
            // 
            this.cmbCheckDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckDepartment.FormattingEnabled = true;
            this.cmbCheckDepartment.Location = new System.Drawing.Point(74, 145);
            this.cmbCheckDepartment.Name = "cmbCheckDepartment";
            this.cmbCheckDepartment.Size = new System.Drawing.Size(156, 20);
            this.cmbCheckDepartment.TabIndex = 131;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(17, 149);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 130;
            this.label9.Text = "检测部门";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbEntrustOrg
            // 
            this.txbEntrustOrg.Location = new System.Drawing.Point(73, 118);
            this.txbEntrustOrg.Name = "txbEntrustOrg";
            this.txbEntrustOrg.Size = new System.Drawing.Size(157, 21);
            this.txbEntrustOrg.TabIndex = 119;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 120;
            this.label5.Text = "委托单位";
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(73, 91);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(157, 21);
            this.txbProjectName.TabIndex = 117;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 118;
            this.label1.Text = "工程名称";
            // 
            // dtp委托To
            // 
            this.dtp委托To.Checked = false;
            this.dtp委托To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托To.Location = new System.Drawing.Point(192, 221);
            this.dtp委托To.Name = "dtp委托To";
            this.dtp委托To.ShowCheckBox = true;
            this.dtp委托To.Size = new System.Drawing.Size(98, 21);
            this.dtp委托To.TabIndex = 115;
            // 
            // dtp委托From
            // 
            this.dtp委托From.Checked = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托From.Location = new System.Drawing.Point(73, 221);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.ShowCheckBox = true;
            this.dtp委托From.Size = new System.Drawing.Size(100, 21);
            this.dtp委托From.TabIndex = 116;
            // 
            // chkCustomWhere
            // 
            this.chkCustomWhere.AutoSize = true;
            this.chkCustomWhere.Checked = true;
            this.chkCustomWhere.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCustomWhere.Location = new System.Drawing.Point(44, 304);
            this.chkCustomWhere.Name = "chkCustomWhere";
            this.chkCustomWhere.Size = new System.Drawing.Size(84, 16);
            this.chkCustomWhere.TabIndex = 110;
            this.chkCustomWhere.Text = "自定义条件";
            this.chkCustomWhere.UseVisualStyleBackColor = true;
            this.chkCustomWhere.CheckedChanged += new System.EventHandler(this.chkCustomWhere_CheckedChanged);
            // 
            // groupCustomWhere
            // 
            this.groupCustomWhere.Location = new System.Drawing.Point(1, 305);
            this.groupCustomWhere.Name = "groupCustomWhere";
            this.groupCustomWhere.Size = new System.Drawing.Size(299, 81);
            this.groupCustomWhere.TabIndex = 111;
            this.groupCustomWhere.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(156, 392);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 109;
            this.btnClear.Text = "清空条件";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(75, 392);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 108;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 226);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 106;
            this.label7.Text = "委托日期";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(173, 226);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 107;
            this.label8.Text = "—";
            // 
            // btnSelectCheckClass
            // 
            this.btnSelectCheckClass.Location = new System.Drawing.Point(234, 7);
            this.btnSelectCheckClass.Name = "btnSelectCheckClass";
            this.btnSelectCheckClass.Size = new System.Drawing.Size(41, 23);
            this.btnSelectCheckClass.TabIndex = 52;
            this.btnSelectCheckClass.Text = "选择";
            this.btnSelectCheckClass.UseVisualStyleBackColor = true;
            this.btnSelectCheckClass.Click += new System.EventHandler(this.btnSelectCheckClass_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 51;
            this.label6.Text = "检测项目";
            // 
            // txbCheckClass
            // 
            this.txbCheckClass.Location = new System.Drawing.Point(73, 9);
            this.txbCheckClass.Name = "txbCheckClass";
            this.txbCheckClass.ReadOnly = true;
            this.txbCheckClass.Size = new System.Drawing.Size(157, 21);
            this.txbCheckClass.TabIndex = 50;
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(73, 37);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(157, 21);
            this.txbTrustID.TabIndex = 49;
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(73, 64);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(157, 21);
            this.txbReportID.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 45;
            this.label3.Text = "委托编号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "报告编号";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormReportPrintList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1224, 542);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormReportPrintList";
            this.Text = "报告打印列表";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrint)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ZrDbComponent.WinFormPager winFormPager1;
		private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
		private System.Windows.Forms.ToolStrip toolStripOperate;
		private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbIsReportPrinted;
        public System.Windows.Forms.CheckBox ckb_select_all;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnSelectCheckClass;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkCustomWhere;
        private System.Windows.Forms.GroupBox groupCustomWhere;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private ZrControl.DataGridViewDefault dgvPrint;
        private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton btnRemove;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnDown;
        private System.Windows.Forms.DateTimePicker dtp委托To;
        private System.Windows.Forms.DateTimePicker dtp委托From;
        private System.Windows.Forms.TextBox txbEntrustOrg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton btnColumnsSort;
        private System.Windows.Forms.ToolStripButton btnUp;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.ToolStripButton btnCreateReport;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripButton btnSend;
        private System.Windows.Forms.ToolStripButton btnViewRepor;
        private System.Windows.Forms.ToolStripButton btnSignPrinted;
        private System.Windows.Forms.ToolStripButton tbtnDownload;
        private System.Windows.Forms.ToolStripButton btnViewReport;
        private System.Windows.Forms.ToolStripButton btnShowTrustFile;
        private System.Windows.Forms.ComboBox cmbCheckDepartment;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripButton btnReportModify;
        private System.Windows.Forms.DateTimePicker dtp批准To;
        private System.Windows.Forms.DateTimePicker dtp批准From;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbIsReportArchived;
        private System.Windows.Forms.DateTimePicker dtp归档To;
        private System.Windows.Forms.DateTimePicker dtp归档From;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ToolStripButton btnReportPrintRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn 样品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 识别码;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZRCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn 委托编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 报告编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 报告天数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 经历天数;
        private System.Windows.Forms.DataGridViewTextBoxColumn 打印状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn 归档状态;
        private System.Windows.Forms.ToolStripButton btnRemoveAll;
        private System.Windows.Forms.ToolStripButton btnReportArchived;
        private System.Windows.Forms.ToolStripButton btnReportArchivedPrinted;
        private System.Windows.Forms.Button btnSelectProject;
        private System.Windows.Forms.ToolStripButton btnExportShangbao;
        private System.Windows.Forms.ToolStripButton btnDataConform;
        private System.Windows.Forms.ToolStripButton btnDataConformTalmetor;
    }
}
