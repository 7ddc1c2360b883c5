namespace ZrAudit
{
    partial class FormRemoteAudit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRemoteAudit));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRefreshSite = new System.Windows.Forms.Button();
            this.cmbSite = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.样品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrustID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReportID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReportDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.检验状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckResultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckResultContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.btnPass = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnCheckLog = new System.Windows.Forms.ToolStripButton();
            this.btnCreateReport = new System.Windows.Forms.ToolStripButton();
            this.btnShowTrustFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.查看委托书ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.查看委托书与报告ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtSampleID = new System.Windows.Forms.ToolStripTextBox();
            this.btnQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.apiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.api1050ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.本地生成报告时间测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.本地获取报告时间测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.本地获取委托书ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webApi获取委托书ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.本地获取记录表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webApi获取记录表ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.本地获取试验流转单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webApi获取试验流转单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panPdf = new System.Windows.Forms.Panel();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiZm页宽 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiZm25 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm75 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm90 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiZm100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm110 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm125 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm150 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm200 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm300 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm500 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1324, 549);
            this.splitContainer1.SplitterDistance = 293;
            this.splitContainer1.TabIndex = 0;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lorvoVel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(0, 71);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(293, 478);
            this.lorvoVel1.TabIndex = 7;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRefreshSite);
            this.panel1.Controls.Add(this.cmbSite);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(293, 71);
            this.panel1.TabIndex = 6;
            // 
            // btnRefreshSite
            // 
            this.btnRefreshSite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefreshSite.Location = new System.Drawing.Point(58, 35);
            this.btnRefreshSite.Name = "btnRefreshSite";
            this.btnRefreshSite.Size = new System.Drawing.Size(75, 27);
            this.btnRefreshSite.TabIndex = 2;
            this.btnRefreshSite.Text = "刷新";
            this.btnRefreshSite.UseVisualStyleBackColor = true;
            this.btnRefreshSite.Click += new System.EventHandler(this.btnRefreshSite_Click);
            // 
            // cmbSite
            // 
            this.cmbSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSite.FormattingEnabled = true;
            this.cmbSite.Location = new System.Drawing.Point(58, 9);
            this.cmbSite.Name = "cmbSite";
            this.cmbSite.Size = new System.Drawing.Size(224, 20);
            this.cmbSite.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Info;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 71);
            this.label1.TabIndex = 0;
            this.label1.Text = "站点";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvData);
            this.splitContainer2.Panel1.Controls.Add(this.toolStripOperate);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panPdf);
            this.splitContainer2.Panel2.Controls.Add(this.tsMain);
            this.splitContainer2.Size = new System.Drawing.Size(1027, 549);
            this.splitContainer2.SplitterDistance = 186;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 664;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.选择,
            this.样品名称,
            this.SampleID,
            this.TrustID,
            this.ReportID,
            this.AllFlow,
            this.ReportDate,
            this.CurrentFlow,
            this.检验状态,
            this.ProjectCode,
            this.ProjectName,
            this.CheckResultValue,
            this.CheckResultContent,
            this.ZrCode});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 30);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1027, 156);
            this.dgvData.TabIndex = 661;
            this.dgvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellClick);
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // 选择
            // 
            this.选择.FillWeight = 50.76143F;
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.ReadOnly = true;
            // 
            // 样品名称
            // 
            this.样品名称.HeaderText = "样品名称";
            this.样品名称.Name = "样品名称";
            this.样品名称.ReadOnly = true;
            // 
            // SampleID
            // 
            this.SampleID.FillWeight = 105.471F;
            this.SampleID.HeaderText = "样品编号";
            this.SampleID.Name = "SampleID";
            this.SampleID.ReadOnly = true;
            // 
            // TrustID
            // 
            this.TrustID.FillWeight = 105.471F;
            this.TrustID.HeaderText = "委托编号";
            this.TrustID.Name = "TrustID";
            this.TrustID.ReadOnly = true;
            // 
            // ReportID
            // 
            this.ReportID.FillWeight = 105.471F;
            this.ReportID.HeaderText = "报告编号";
            this.ReportID.Name = "ReportID";
            this.ReportID.ReadOnly = true;
            // 
            // AllFlow
            // 
            this.AllFlow.HeaderText = "所有流程";
            this.AllFlow.Name = "AllFlow";
            this.AllFlow.ReadOnly = true;
            this.AllFlow.Visible = false;
            // 
            // ReportDate
            // 
            this.ReportDate.HeaderText = "报告日期";
            this.ReportDate.Name = "ReportDate";
            this.ReportDate.ReadOnly = true;
            // 
            // CurrentFlow
            // 
            this.CurrentFlow.FillWeight = 105.471F;
            this.CurrentFlow.HeaderText = "当前天数";
            this.CurrentFlow.Name = "CurrentFlow";
            this.CurrentFlow.ReadOnly = true;
            // 
            // 检验状态
            // 
            this.检验状态.FillWeight = 105.471F;
            this.检验状态.HeaderText = "检验状态";
            this.检验状态.Name = "检验状态";
            this.检验状态.ReadOnly = true;
            // 
            // ProjectCode
            // 
            this.ProjectCode.FillWeight = 105.471F;
            this.ProjectCode.HeaderText = "工程代码";
            this.ProjectCode.Name = "ProjectCode";
            this.ProjectCode.ReadOnly = true;
            // 
            // ProjectName
            // 
            this.ProjectName.FillWeight = 105.471F;
            this.ProjectName.HeaderText = "工程名称";
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            // 
            // CheckResultValue
            // 
            this.CheckResultValue.FillWeight = 105.471F;
            this.CheckResultValue.HeaderText = "检测结果";
            this.CheckResultValue.Name = "CheckResultValue";
            this.CheckResultValue.ReadOnly = true;
            // 
            // CheckResultContent
            // 
            this.CheckResultContent.FillWeight = 105.471F;
            this.CheckResultContent.HeaderText = "检测结论";
            this.CheckResultContent.Name = "CheckResultContent";
            this.CheckResultContent.ReadOnly = true;
            // 
            // ZrCode
            // 
            this.ZrCode.DataPropertyName = "ZrCode";
            this.ZrCode.HeaderText = "ZrCode";
            this.ZrCode.Name = "ZrCode";
            this.ZrCode.ReadOnly = true;
            this.ZrCode.Visible = false;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnBack,
            this.btnPass,
            this.btnView,
            this.btnEdit,
            this.btnCheckLog,
            this.btnCreateReport,
            this.btnShowTrustFile,
            this.btnShowRecord,
            this.toolStripLabel1,
            this.txtSampleID,
            this.btnQuery,
            this.toolStripDropDownButton1});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1027, 30);
            this.toolStripOperate.TabIndex = 660;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(33, 27);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnBack
            // 
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(33, 27);
            this.btnBack.Text = "退回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPass
            // 
            this.btnPass.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(33, 27);
            this.btnPass.Text = "通过";
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // btnView
            // 
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(33, 27);
            this.btnView.Text = "查看";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(33, 27);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnCheckLog
            // 
            this.btnCheckLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckLog.Name = "btnCheckLog";
            this.btnCheckLog.Size = new System.Drawing.Size(57, 27);
            this.btnCheckLog.Text = "检测日志";
            this.btnCheckLog.Click += new System.EventHandler(this.btnCheckLog_Click);
            // 
            // btnCreateReport
            // 
            this.btnCreateReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreateReport.Name = "btnCreateReport";
            this.btnCreateReport.Size = new System.Drawing.Size(81, 27);
            this.btnCreateReport.Text = "重新生成报告";
            this.btnCreateReport.Click += new System.EventHandler(this.btnCreateReport_Click);
            // 
            // btnShowTrustFile
            // 
            this.btnShowTrustFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看委托书ToolStripMenuItem,
            this.toolStripMenuItem6,
            this.查看委托书与报告ToolStripMenuItem});
            this.btnShowTrustFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowTrustFile.Name = "btnShowTrustFile";
            this.btnShowTrustFile.Size = new System.Drawing.Size(54, 27);
            this.btnShowTrustFile.Text = "委托书";
            this.btnShowTrustFile.Click += new System.EventHandler(this.btnShowTrustFile_Click);
            // 
            // 查看委托书ToolStripMenuItem
            // 
            this.查看委托书ToolStripMenuItem.Name = "查看委托书ToolStripMenuItem";
            this.查看委托书ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.查看委托书ToolStripMenuItem.Text = "查看委托书";
            this.查看委托书ToolStripMenuItem.Click += new System.EventHandler(this.查看委托书ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(163, 6);
            // 
            // 查看委托书与报告ToolStripMenuItem
            // 
            this.查看委托书与报告ToolStripMenuItem.Name = "查看委托书与报告ToolStripMenuItem";
            this.查看委托书与报告ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.查看委托书与报告ToolStripMenuItem.Text = "查看委托书与报告";
            this.查看委托书与报告ToolStripMenuItem.Click += new System.EventHandler(this.查看委托书与报告ToolStripMenuItem_Click);
            // 
            // btnShowRecord
            // 
            this.btnShowRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowRecord.Name = "btnShowRecord";
            this.btnShowRecord.Size = new System.Drawing.Size(69, 27);
            this.btnShowRecord.Text = "查看记录表";
            this.btnShowRecord.Click += new System.EventHandler(this.btnShowRecord_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 27);
            this.toolStripLabel1.Text = "样品编号：";
            // 
            // txtSampleID
            // 
            this.txtSampleID.Name = "txtSampleID";
            this.txtSampleID.Size = new System.Drawing.Size(100, 30);
            this.txtSampleID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSampleID_KeyPress);
            // 
            // btnQuery
            // 
            this.btnQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(33, 27);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.apiToolStripMenuItem,
            this.api1050ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.本地生成报告时间测试ToolStripMenuItem,
            this.本地获取报告时间测试ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.本地获取委托书ToolStripMenuItem,
            this.webApi获取委托书ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.本地获取记录表ToolStripMenuItem,
            this.webApi获取记录表ToolStripMenuItem1,
            this.toolStripMenuItem5,
            this.本地获取试验流转单ToolStripMenuItem,
            this.webApi获取试验流转单ToolStripMenuItem});
            this.toolStripDropDownButton1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripDropDownButton1.ForeColor = System.Drawing.Color.Blue;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(42, 27);
            this.toolStripDropDownButton1.Text = "测试";
            // 
            // apiToolStripMenuItem
            // 
            this.apiToolStripMenuItem.Name = "apiToolStripMenuItem";
            this.apiToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.apiToolStripMenuItem.Text = "WebApi重新生成报告";
            this.apiToolStripMenuItem.Click += new System.EventHandler(this.apiToolStripMenuItem_Click);
            // 
            // api1050ToolStripMenuItem
            // 
            this.api1050ToolStripMenuItem.Name = "api1050ToolStripMenuItem";
            this.api1050ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.api1050ToolStripMenuItem.Text = "WebApi重新生成报告 10*50";
            this.api1050ToolStripMenuItem.Click += new System.EventHandler(this.api1050ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(211, 6);
            // 
            // 本地生成报告时间测试ToolStripMenuItem
            // 
            this.本地生成报告时间测试ToolStripMenuItem.Name = "本地生成报告时间测试ToolStripMenuItem";
            this.本地生成报告时间测试ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.本地生成报告时间测试ToolStripMenuItem.Text = "本地生成报告时间测试";
            this.本地生成报告时间测试ToolStripMenuItem.Click += new System.EventHandler(this.本地生成报告时间测试ToolStripMenuItem_Click);
            // 
            // 本地获取报告时间测试ToolStripMenuItem
            // 
            this.本地获取报告时间测试ToolStripMenuItem.Name = "本地获取报告时间测试ToolStripMenuItem";
            this.本地获取报告时间测试ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.本地获取报告时间测试ToolStripMenuItem.Text = "本地获取报告时间测试";
            this.本地获取报告时间测试ToolStripMenuItem.Click += new System.EventHandler(this.本地获取报告时间测试ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(211, 6);
            // 
            // 本地获取委托书ToolStripMenuItem
            // 
            this.本地获取委托书ToolStripMenuItem.Name = "本地获取委托书ToolStripMenuItem";
            this.本地获取委托书ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.本地获取委托书ToolStripMenuItem.Text = "本地获取委托书附件";
            this.本地获取委托书ToolStripMenuItem.Click += new System.EventHandler(this.本地获取委托书ToolStripMenuItem_Click);
            // 
            // webApi获取委托书ToolStripMenuItem
            // 
            this.webApi获取委托书ToolStripMenuItem.Name = "webApi获取委托书ToolStripMenuItem";
            this.webApi获取委托书ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.webApi获取委托书ToolStripMenuItem.Text = "WebApi获取委托书附件";
            this.webApi获取委托书ToolStripMenuItem.Click += new System.EventHandler(this.webApi获取委托书ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(211, 6);
            // 
            // 本地获取记录表ToolStripMenuItem
            // 
            this.本地获取记录表ToolStripMenuItem.Name = "本地获取记录表ToolStripMenuItem";
            this.本地获取记录表ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.本地获取记录表ToolStripMenuItem.Text = "本地获取记录表";
            this.本地获取记录表ToolStripMenuItem.Click += new System.EventHandler(this.本地获取记录表ToolStripMenuItem_Click);
            // 
            // webApi获取记录表ToolStripMenuItem1
            // 
            this.webApi获取记录表ToolStripMenuItem1.Name = "webApi获取记录表ToolStripMenuItem1";
            this.webApi获取记录表ToolStripMenuItem1.Size = new System.Drawing.Size(214, 22);
            this.webApi获取记录表ToolStripMenuItem1.Text = "WebApi获取记录表";
            this.webApi获取记录表ToolStripMenuItem1.Click += new System.EventHandler(this.webApi获取记录表ToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(211, 6);
            // 
            // 本地获取试验流转单ToolStripMenuItem
            // 
            this.本地获取试验流转单ToolStripMenuItem.Name = "本地获取试验流转单ToolStripMenuItem";
            this.本地获取试验流转单ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.本地获取试验流转单ToolStripMenuItem.Text = "本地获取试验流转单";
            this.本地获取试验流转单ToolStripMenuItem.Click += new System.EventHandler(this.本地获取试验流转单ToolStripMenuItem_Click);
            // 
            // webApi获取试验流转单ToolStripMenuItem
            // 
            this.webApi获取试验流转单ToolStripMenuItem.Name = "webApi获取试验流转单ToolStripMenuItem";
            this.webApi获取试验流转单ToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.webApi获取试验流转单ToolStripMenuItem.Text = "WebApi获取试验流转单";
            this.webApi获取试验流转单ToolStripMenuItem.Click += new System.EventHandler(this.webApi获取试验流转单ToolStripMenuItem_Click);
            // 
            // panPdf
            // 
            this.panPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPdf.Location = new System.Drawing.Point(0, 25);
            this.panPdf.Name = "panPdf";
            this.panPdf.Size = new System.Drawing.Size(1027, 335);
            this.panPdf.TabIndex = 664;
            this.panPdf.Click += new System.EventHandler(this.panPdf_Click);
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.Color.Lavender;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbZoom});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMain.ShowItemToolTips = false;
            this.tsMain.Size = new System.Drawing.Size(1027, 25);
            this.tsMain.TabIndex = 663;
            // 
            // tsbZoom
            // 
            this.tsbZoom.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZm页宽,
            this.toolStripSeparator1,
            this.tsmiZm25,
            this.tsmiZm50,
            this.tsmiZm75,
            this.tsmiZm90,
            this.toolStripMenuItem2,
            this.tsmiZm100,
            this.tsmiZm110,
            this.tsmiZm125,
            this.tsmiZm150,
            this.tsmiZm200,
            this.tsmiZm300,
            this.tsmiZm500});
            this.tsbZoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tsbZoom.Image = ((System.Drawing.Image)(resources.GetObject("tsbZoom.Image")));
            this.tsbZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoom.Name = "tsbZoom";
            this.tsbZoom.Size = new System.Drawing.Size(61, 22);
            this.tsbZoom.Text = "页宽";
            this.tsbZoom.ToolTipText = "缩放";
            // 
            // tsmiZm页宽
            // 
            this.tsmiZm页宽.Name = "tsmiZm页宽";
            this.tsmiZm页宽.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm页宽.Text = "页宽";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(105, 6);
            // 
            // tsmiZm25
            // 
            this.tsmiZm25.Name = "tsmiZm25";
            this.tsmiZm25.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm25.Text = "25%";
            // 
            // tsmiZm50
            // 
            this.tsmiZm50.Name = "tsmiZm50";
            this.tsmiZm50.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm50.Text = "50%";
            // 
            // tsmiZm75
            // 
            this.tsmiZm75.Name = "tsmiZm75";
            this.tsmiZm75.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm75.Text = "75%";
            // 
            // tsmiZm90
            // 
            this.tsmiZm90.Name = "tsmiZm90";
            this.tsmiZm90.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm90.Text = "90%";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(105, 6);
            // 
            // tsmiZm100
            // 
            this.tsmiZm100.Name = "tsmiZm100";
            this.tsmiZm100.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm100.Text = "100%";
            // 
            // tsmiZm110
            // 
            this.tsmiZm110.Name = "tsmiZm110";
            this.tsmiZm110.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm110.Text = "110%";
            // 
            // tsmiZm125
            // 
            this.tsmiZm125.Name = "tsmiZm125";
            this.tsmiZm125.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm125.Text = "125%";
            // 
            // tsmiZm150
            // 
            this.tsmiZm150.Name = "tsmiZm150";
            this.tsmiZm150.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm150.Text = "150%";
            // 
            // tsmiZm200
            // 
            this.tsmiZm200.Name = "tsmiZm200";
            this.tsmiZm200.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm200.Text = "200%";
            // 
            // tsmiZm300
            // 
            this.tsmiZm300.Name = "tsmiZm300";
            this.tsmiZm300.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm300.Text = "300%";
            // 
            // tsmiZm500
            // 
            this.tsmiZm500.Name = "tsmiZm500";
            this.tsmiZm500.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm500.Text = "500%";
            // 
            // FormRemoteAudit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1324, 587);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormRemoteAudit";
            this.Text = "校核,审核,批准";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormRemoteAudit_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnBack;
        private System.Windows.Forms.ToolStripButton btnPass;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripDropDownButton tsbZoom;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm页宽;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm25;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm50;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm75;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm90;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm100;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm110;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm125;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm150;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm200;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm300;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm500;
        private System.Windows.Forms.ToolStripButton btnCreateReport;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.Panel panPdf;
        private System.Windows.Forms.ToolStripButton btnCheckLog;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn 样品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrustID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReportID;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllFlow;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReportDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentFlow;
        private System.Windows.Forms.DataGridViewTextBoxColumn 检验状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckResultValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckResultContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZrCode;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtSampleID;
        private System.Windows.Forms.ToolStripButton btnQuery;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem apiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem api1050ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 本地生成报告时间测试ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 本地获取报告时间测试ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 本地获取委托书ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webApi获取委托书ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 本地获取记录表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webApi获取记录表ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton btnShowRecord;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem 本地获取试验流转单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webApi获取试验流转单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton btnShowTrustFile;
        private System.Windows.Forms.ToolStripMenuItem 查看委托书与报告ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看委托书ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRefreshSite;
        private System.Windows.Forms.ComboBox cmbSite;
        private System.Windows.Forms.Label label1;
    }
}
