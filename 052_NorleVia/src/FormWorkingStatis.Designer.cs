namespace NorleVia
{
    partial class FormWorkingStatis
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWorkingStatis));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnErrorRateStatistics = new System.Windows.Forms.ToolStripButton();
            this.btnUntimelyRateStatistics = new System.Windows.Forms.ToolStripButton();
            this.dbtnEntryErrorAndOvertimeMrakEdit = new System.Windows.Forms.ToolStripDropDownButton();
            this.错误类型标记ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.超时原因填写ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dtpFrom校核 = new System.Windows.Forms.DateTimePicker();
            this.dtpTo校核 = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.chb校核 = new System.Windows.Forms.CheckBox();
            this.chkCustomWhere = new System.Windows.Forms.CheckBox();
            this.dtpFrom审核 = new System.Windows.Forms.DateTimePicker();
            this.dtpTo审核 = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.chb审核 = new System.Windows.Forms.CheckBox();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpFrom试验 = new System.Windows.Forms.DateTimePicker();
            this.dtpTo试验 = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.chb试验 = new System.Windows.Forms.CheckBox();
            this.groupCustomWhere = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbEntryErrorType = new System.Windows.Forms.ComboBox();
            this.cmbIsTimeout = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbCurrentStep = new System.Windows.Forms.ComboBox();
            this.txbCheckOtherPersonID = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbCheckOtherPerson = new System.Windows.Forms.TextBox();
            this.btnSelectOtherPerson = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectCheckClass = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txbCheckClass = new System.Windows.Forms.TextBox();
            this.cmbQualificationType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbCheckDepartment = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chb报告 = new System.Windows.Forms.CheckBox();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpTo报告 = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom报告 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.chb打印 = new System.Windows.Forms.CheckBox();
            this.chb委托 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFrom批准 = new System.Windows.Forms.DateTimePicker();
            this.dtpTo打印 = new System.Windows.Forms.DateTimePicker();
            this.dtpTo批准 = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom打印 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.chb批准 = new System.Windows.Forms.CheckBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab检测工时统计 = new System.Windows.Forms.TabPage();
            this.dgvData_Total = new RowMergeView();
            this.tab检测工时明细 = new System.Windows.Forms.TabPage();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab检测工时统计.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData_Total)).BeginInit();
            this.tab检测工时明细.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExport,
            this.btnErrorRateStatistics,
            this.btnUntimelyRateStatistics,
            this.dbtnEntryErrorAndOvertimeMrakEdit});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1203, 37);
            this.toolStripOperate.TabIndex = 141;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 34);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnErrorRateStatistics
            // 
            this.btnErrorRateStatistics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnErrorRateStatistics.Name = "btnErrorRateStatistics";
            this.btnErrorRateStatistics.Size = new System.Drawing.Size(72, 34);
            this.btnErrorRateStatistics.Text = "错误率统计";
            this.btnErrorRateStatistics.Click += new System.EventHandler(this.btnErrorRateStatistics_Click);
            // 
            // btnUntimelyRateStatistics
            // 
            this.btnUntimelyRateStatistics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUntimelyRateStatistics.Name = "btnUntimelyRateStatistics";
            this.btnUntimelyRateStatistics.Size = new System.Drawing.Size(84, 34);
            this.btnUntimelyRateStatistics.Text = "不及时率统计";
            this.btnUntimelyRateStatistics.Click += new System.EventHandler(this.btnUntimelyRateStatistics_Click);
            // 
            // dbtnEntryErrorAndOvertimeMrakEdit
            // 
            this.dbtnEntryErrorAndOvertimeMrakEdit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dbtnEntryErrorAndOvertimeMrakEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dbtnEntryErrorAndOvertimeMrakEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.错误类型标记ToolStripMenuItem,
            this.超时原因填写ToolStripMenuItem});
            this.dbtnEntryErrorAndOvertimeMrakEdit.Image = ((System.Drawing.Image)(resources.GetObject("dbtnEntryErrorAndOvertimeMrakEdit.Image")));
            this.dbtnEntryErrorAndOvertimeMrakEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbtnEntryErrorAndOvertimeMrakEdit.Name = "dbtnEntryErrorAndOvertimeMrakEdit";
            this.dbtnEntryErrorAndOvertimeMrakEdit.Size = new System.Drawing.Size(122, 34);
            this.dbtnEntryErrorAndOvertimeMrakEdit.Text = "错误标记/超时原因";
            // 
            // 错误类型标记ToolStripMenuItem
            // 
            this.错误类型标记ToolStripMenuItem.Name = "错误类型标记ToolStripMenuItem";
            this.错误类型标记ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.错误类型标记ToolStripMenuItem.Text = "错误类型标记";
            this.错误类型标记ToolStripMenuItem.Click += new System.EventHandler(this.btnEntryErrorEdit_Click);
            // 
            // 超时原因填写ToolStripMenuItem
            // 
            this.超时原因填写ToolStripMenuItem.Name = "超时原因填写ToolStripMenuItem";
            this.超时原因填写ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.超时原因填写ToolStripMenuItem.Text = "超时原因备注";
            this.超时原因填写ToolStripMenuItem.Click += new System.EventHandler(this.超时原因填写ToolStripMenuItem_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 37);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dtpFrom校核);
            this.splitContainer2.Panel1.Controls.Add(this.dtpTo校核);
            this.splitContainer2.Panel1.Controls.Add(this.label18);
            this.splitContainer2.Panel1.Controls.Add(this.chb校核);
            this.splitContainer2.Panel1.Controls.Add(this.chkCustomWhere);
            this.splitContainer2.Panel1.Controls.Add(this.dtpFrom审核);
            this.splitContainer2.Panel1.Controls.Add(this.dtpTo审核);
            this.splitContainer2.Panel1.Controls.Add(this.label17);
            this.splitContainer2.Panel1.Controls.Add(this.chb审核);
            this.splitContainer2.Panel1.Controls.Add(this.txbProjectName);
            this.splitContainer2.Panel1.Controls.Add(this.label16);
            this.splitContainer2.Panel1.Controls.Add(this.txbTrustID);
            this.splitContainer2.Panel1.Controls.Add(this.label13);
            this.splitContainer2.Panel1.Controls.Add(this.txbSampleID);
            this.splitContainer2.Panel1.Controls.Add(this.txbReportID);
            this.splitContainer2.Panel1.Controls.Add(this.label14);
            this.splitContainer2.Panel1.Controls.Add(this.label15);
            this.splitContainer2.Panel1.Controls.Add(this.dtpFrom试验);
            this.splitContainer2.Panel1.Controls.Add(this.dtpTo试验);
            this.splitContainer2.Panel1.Controls.Add(this.label12);
            this.splitContainer2.Panel1.Controls.Add(this.chb试验);
            this.splitContainer2.Panel1.Controls.Add(this.groupCustomWhere);
            this.splitContainer2.Panel1.Controls.Add(this.label9);
            this.splitContainer2.Panel1.Controls.Add(this.cmbEntryErrorType);
            this.splitContainer2.Panel1.Controls.Add(this.cmbIsTimeout);
            this.splitContainer2.Panel1.Controls.Add(this.label10);
            this.splitContainer2.Panel1.Controls.Add(this.label11);
            this.splitContainer2.Panel1.Controls.Add(this.cmbCurrentStep);
            this.splitContainer2.Panel1.Controls.Add(this.txbCheckOtherPersonID);
            this.splitContainer2.Panel1.Controls.Add(this.txbCheckOtherPerson);
            this.splitContainer2.Panel1.Controls.Add(this.btnSelectOtherPerson);
            this.splitContainer2.Panel1.Controls.Add(this.btnClear);
            this.splitContainer2.Panel1.Controls.Add(this.lorvoVel1);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.btnSelectCheckClass);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.txbCheckClass);
            this.splitContainer2.Panel1.Controls.Add(this.cmbQualificationType);
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Controls.Add(this.cmbCheckDepartment);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.chb报告);
            this.splitContainer2.Panel1.Controls.Add(this.dtpFrom);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.dtpTo);
            this.splitContainer2.Panel1.Controls.Add(this.dtpTo报告);
            this.splitContainer2.Panel1.Controls.Add(this.dtpFrom报告);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.chb打印);
            this.splitContainer2.Panel1.Controls.Add(this.chb委托);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.dtpFrom批准);
            this.splitContainer2.Panel1.Controls.Add(this.dtpTo打印);
            this.splitContainer2.Panel1.Controls.Add(this.dtpTo批准);
            this.splitContainer2.Panel1.Controls.Add(this.dtpFrom打印);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1.Controls.Add(this.chb批准);
            this.splitContainer2.Panel1.Controls.Add(this.btnQuery);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer2.Size = new System.Drawing.Size(1203, 598);
            this.splitContainer2.SplitterDistance = 313;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 154;
            // 
            // dtpFrom校核
            // 
            this.dtpFrom校核.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom校核.Enabled = false;
            this.dtpFrom校核.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom校核.Location = new System.Drawing.Point(93, 324);
            this.dtpFrom校核.Name = "dtpFrom校核";
            this.dtpFrom校核.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom校核.TabIndex = 893;
            // 
            // dtpTo校核
            // 
            this.dtpTo校核.CustomFormat = "yyyy-MM-dd";
            this.dtpTo校核.Enabled = false;
            this.dtpTo校核.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo校核.Location = new System.Drawing.Point(186, 324);
            this.dtpTo校核.Name = "dtpTo校核";
            this.dtpTo校核.Size = new System.Drawing.Size(81, 21);
            this.dtpTo校核.TabIndex = 894;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(175, 329);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 895;
            this.label18.Text = "-";
            // 
            // chb校核
            // 
            this.chb校核.AutoSize = true;
            this.chb校核.BackColor = System.Drawing.Color.Transparent;
            this.chb校核.ForeColor = System.Drawing.Color.Black;
            this.chb校核.Location = new System.Drawing.Point(20, 326);
            this.chb校核.Name = "chb校核";
            this.chb校核.Size = new System.Drawing.Size(72, 16);
            this.chb校核.TabIndex = 896;
            this.chb校核.Text = "校核日期";
            this.chb校核.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb校核.UseVisualStyleBackColor = false;
            this.chb校核.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // chkCustomWhere
            // 
            this.chkCustomWhere.AutoSize = true;
            this.chkCustomWhere.Location = new System.Drawing.Point(20, 444);
            this.chkCustomWhere.Name = "chkCustomWhere";
            this.chkCustomWhere.Size = new System.Drawing.Size(84, 16);
            this.chkCustomWhere.TabIndex = 125;
            this.chkCustomWhere.Text = "自定义条件";
            this.chkCustomWhere.UseVisualStyleBackColor = true;
            this.chkCustomWhere.CheckedChanged += new System.EventHandler(this.chkCustomWhere_CheckedChanged);
            // 
            // dtpFrom审核
            // 
            this.dtpFrom审核.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom审核.Enabled = false;
            this.dtpFrom审核.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom审核.Location = new System.Drawing.Point(93, 348);
            this.dtpFrom审核.Name = "dtpFrom审核";
            this.dtpFrom审核.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom审核.TabIndex = 889;
            // 
            // dtpTo审核
            // 
            this.dtpTo审核.CustomFormat = "yyyy-MM-dd";
            this.dtpTo审核.Enabled = false;
            this.dtpTo审核.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo审核.Location = new System.Drawing.Point(186, 348);
            this.dtpTo审核.Name = "dtpTo审核";
            this.dtpTo审核.Size = new System.Drawing.Size(81, 21);
            this.dtpTo审核.TabIndex = 890;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(175, 353);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 891;
            this.label17.Text = "-";
            // 
            // chb审核
            // 
            this.chb审核.AutoSize = true;
            this.chb审核.BackColor = System.Drawing.Color.Transparent;
            this.chb审核.ForeColor = System.Drawing.Color.Black;
            this.chb审核.Location = new System.Drawing.Point(20, 350);
            this.chb审核.Name = "chb审核";
            this.chb审核.Size = new System.Drawing.Size(72, 16);
            this.chb审核.TabIndex = 892;
            this.chb审核.Text = "审核日期";
            this.chb审核.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb审核.UseVisualStyleBackColor = false;
            this.chb审核.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(93, 105);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(157, 21);
            this.txbProjectName.TabIndex = 887;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(36, 109);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 888;
            this.label16.Text = "工程名称";
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(93, 55);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(157, 21);
            this.txbTrustID.TabIndex = 886;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(37, 34);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 885;
            this.label13.Text = "样品编号";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(93, 30);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(157, 21);
            this.txbSampleID.TabIndex = 884;
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(93, 80);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(157, 21);
            this.txbReportID.TabIndex = 881;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(37, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 882;
            this.label14.Text = "委托编号";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(37, 84);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 883;
            this.label15.Text = "报告编号";
            // 
            // dtpFrom试验
            // 
            this.dtpFrom试验.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom试验.Enabled = false;
            this.dtpFrom试验.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom试验.Location = new System.Drawing.Point(93, 300);
            this.dtpFrom试验.Name = "dtpFrom试验";
            this.dtpFrom试验.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom试验.TabIndex = 877;
            // 
            // dtpTo试验
            // 
            this.dtpTo试验.CustomFormat = "yyyy-MM-dd";
            this.dtpTo试验.Enabled = false;
            this.dtpTo试验.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo试验.Location = new System.Drawing.Point(186, 300);
            this.dtpTo试验.Name = "dtpTo试验";
            this.dtpTo试验.Size = new System.Drawing.Size(81, 21);
            this.dtpTo试验.TabIndex = 878;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(175, 305);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 879;
            this.label12.Text = "-";
            // 
            // chb试验
            // 
            this.chb试验.AutoSize = true;
            this.chb试验.BackColor = System.Drawing.Color.Transparent;
            this.chb试验.ForeColor = System.Drawing.Color.Black;
            this.chb试验.Location = new System.Drawing.Point(20, 302);
            this.chb试验.Name = "chb试验";
            this.chb试验.Size = new System.Drawing.Size(72, 16);
            this.chb试验.TabIndex = 880;
            this.chb试验.Text = "试验日期";
            this.chb试验.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb试验.UseVisualStyleBackColor = false;
            this.chb试验.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // groupCustomWhere
            // 
            this.groupCustomWhere.Location = new System.Drawing.Point(8, 442);
            this.groupCustomWhere.Name = "groupCustomWhere";
            this.groupCustomWhere.Size = new System.Drawing.Size(297, 79);
            this.groupCustomWhere.TabIndex = 876;
            this.groupCustomWhere.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(37, 230);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 875;
            this.label9.Text = "错误类型";
            // 
            // cmbEntryErrorType
            // 
            this.cmbEntryErrorType.FormattingEnabled = true;
            this.cmbEntryErrorType.Location = new System.Drawing.Point(93, 226);
            this.cmbEntryErrorType.Name = "cmbEntryErrorType";
            this.cmbEntryErrorType.Size = new System.Drawing.Size(157, 20);
            this.cmbEntryErrorType.TabIndex = 874;
            // 
            // cmbIsTimeout
            // 
            this.cmbIsTimeout.FormattingEnabled = true;
            this.cmbIsTimeout.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cmbIsTimeout.Location = new System.Drawing.Point(93, 202);
            this.cmbIsTimeout.Name = "cmbIsTimeout";
            this.cmbIsTimeout.Size = new System.Drawing.Size(157, 20);
            this.cmbIsTimeout.TabIndex = 873;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(37, 205);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 872;
            this.label10.Text = "是否超时";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(37, 181);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 871;
            this.label11.Text = "当前阶段";
            // 
            // cmbCurrentStep
            // 
            this.cmbCurrentStep.FormattingEnabled = true;
            this.cmbCurrentStep.Location = new System.Drawing.Point(93, 178);
            this.cmbCurrentStep.Name = "cmbCurrentStep";
            this.cmbCurrentStep.Size = new System.Drawing.Size(157, 20);
            this.cmbCurrentStep.TabIndex = 870;
            // 
            // txbCheckOtherPersonID
            // 
            this.txbCheckOtherPersonID.BorderColor = System.Drawing.Color.Red;
            this.txbCheckOtherPersonID.Location = new System.Drawing.Point(254, 208);
            this.txbCheckOtherPersonID.Name = "txbCheckOtherPersonID";
            this.txbCheckOtherPersonID.ReadOnly = true;
            this.txbCheckOtherPersonID.Size = new System.Drawing.Size(41, 21);
            this.txbCheckOtherPersonID.TabIndex = 869;
            this.txbCheckOtherPersonID.Visible = false;
            this.txbCheckOtherPersonID.ZrDescription = "其他试验人员ID";
            this.txbCheckOtherPersonID.ZrEnumType = 0;
            this.txbCheckOtherPersonID.ZrExplain = null;
            this.txbCheckOtherPersonID.ZrField = "CheckOtherPersonID@Day";
            this.txbCheckOtherPersonID.ZrFieldLength = 60;
            this.txbCheckOtherPersonID.ZrFormat = null;
            this.txbCheckOtherPersonID.ZrIsNotNull = false;
            this.txbCheckOtherPersonID.ZrIsReadOnly = true;
            this.txbCheckOtherPersonID.ZrShowLabelName = null;
            this.txbCheckOtherPersonID.ZrShowMode = 0;
            this.txbCheckOtherPersonID.ZrTable = "T_CK_CheckFlowInfo";
            this.txbCheckOtherPersonID.ZrVerify = null;
            // 
            // txbCheckOtherPerson
            // 
            this.txbCheckOtherPerson.Location = new System.Drawing.Point(93, 250);
            this.txbCheckOtherPerson.Name = "txbCheckOtherPerson";
            this.txbCheckOtherPerson.ReadOnly = true;
            this.txbCheckOtherPerson.Size = new System.Drawing.Size(157, 21);
            this.txbCheckOtherPerson.TabIndex = 181;
            // 
            // btnSelectOtherPerson
            // 
            this.btnSelectOtherPerson.Location = new System.Drawing.Point(254, 250);
            this.btnSelectOtherPerson.Name = "btnSelectOtherPerson";
            this.btnSelectOtherPerson.Size = new System.Drawing.Size(41, 23);
            this.btnSelectOtherPerson.TabIndex = 180;
            this.btnSelectOtherPerson.Text = "选择";
            this.btnSelectOtherPerson.UseVisualStyleBackColor = true;
            this.btnSelectOtherPerson.Click += new System.EventHandler(this.btnSelectOtherPerson_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(186, 525);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 179;
            this.btnClear.Text = "清空条件";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(52, 553);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(198, 71);
            this.lorvoVel1.TabIndex = 178;
            this.lorvoVel1.TupleZRCodePermission = null;
            this.lorvoVel1.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(37, 255);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 176;
            this.label8.Text = "试验人员";
            // 
            // btnSelectCheckClass
            // 
            this.btnSelectCheckClass.Location = new System.Drawing.Point(254, 5);
            this.btnSelectCheckClass.Name = "btnSelectCheckClass";
            this.btnSelectCheckClass.Size = new System.Drawing.Size(41, 23);
            this.btnSelectCheckClass.TabIndex = 175;
            this.btnSelectCheckClass.Text = "选择";
            this.btnSelectCheckClass.UseVisualStyleBackColor = true;
            this.btnSelectCheckClass.Click += new System.EventHandler(this.btnSelectCheckClass_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 174;
            this.label7.Text = "检测项目";
            // 
            // txbCheckClass
            // 
            this.txbCheckClass.Location = new System.Drawing.Point(93, 5);
            this.txbCheckClass.Name = "txbCheckClass";
            this.txbCheckClass.ReadOnly = true;
            this.txbCheckClass.Size = new System.Drawing.Size(157, 21);
            this.txbCheckClass.TabIndex = 173;
            // 
            // cmbQualificationType
            // 
            this.cmbQualificationType.FormattingEnabled = true;
            this.cmbQualificationType.Location = new System.Drawing.Point(93, 154);
            this.cmbQualificationType.Name = "cmbQualificationType";
            this.cmbQualificationType.Size = new System.Drawing.Size(157, 20);
            this.cmbQualificationType.TabIndex = 172;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 171;
            this.label6.Text = "资质类型";
            // 
            // cmbCheckDepartment
            // 
            this.cmbCheckDepartment.FormattingEnabled = true;
            this.cmbCheckDepartment.Location = new System.Drawing.Point(93, 130);
            this.cmbCheckDepartment.Name = "cmbCheckDepartment";
            this.cmbCheckDepartment.Size = new System.Drawing.Size(157, 20);
            this.cmbCheckDepartment.TabIndex = 170;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(37, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 169;
            this.label4.Text = "检测部门";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chb报告
            // 
            this.chb报告.AutoSize = true;
            this.chb报告.BackColor = System.Drawing.Color.Transparent;
            this.chb报告.ForeColor = System.Drawing.Color.Black;
            this.chb报告.Location = new System.Drawing.Point(20, 398);
            this.chb报告.Name = "chb报告";
            this.chb报告.Size = new System.Drawing.Size(72, 16);
            this.chb报告.TabIndex = 168;
            this.chb报告.Text = "报告日期";
            this.chb报告.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb报告.UseVisualStyleBackColor = false;
            this.chb报告.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom.Enabled = false;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(93, 276);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom.TabIndex = 149;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(175, 401);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 167;
            this.label3.Text = "-";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "yyyy-MM-dd";
            this.dtpTo.Enabled = false;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(186, 276);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(81, 21);
            this.dtpTo.TabIndex = 150;
            // 
            // dtpTo报告
            // 
            this.dtpTo报告.CustomFormat = "yyyy-MM-dd";
            this.dtpTo报告.Enabled = false;
            this.dtpTo报告.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo报告.Location = new System.Drawing.Point(186, 396);
            this.dtpTo报告.Name = "dtpTo报告";
            this.dtpTo报告.Size = new System.Drawing.Size(81, 21);
            this.dtpTo报告.TabIndex = 166;
            // 
            // dtpFrom报告
            // 
            this.dtpFrom报告.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom报告.Enabled = false;
            this.dtpFrom报告.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom报告.Location = new System.Drawing.Point(93, 396);
            this.dtpFrom报告.Name = "dtpFrom报告";
            this.dtpFrom报告.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom报告.TabIndex = 165;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(175, 281);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 152;
            this.label5.Text = "-";
            // 
            // chb打印
            // 
            this.chb打印.AutoSize = true;
            this.chb打印.BackColor = System.Drawing.Color.Transparent;
            this.chb打印.ForeColor = System.Drawing.Color.Black;
            this.chb打印.Location = new System.Drawing.Point(20, 422);
            this.chb打印.Name = "chb打印";
            this.chb打印.Size = new System.Drawing.Size(72, 16);
            this.chb打印.TabIndex = 164;
            this.chb打印.Text = "打印日期";
            this.chb打印.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb打印.UseVisualStyleBackColor = false;
            this.chb打印.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // chb委托
            // 
            this.chb委托.AutoSize = true;
            this.chb委托.BackColor = System.Drawing.Color.Transparent;
            this.chb委托.ForeColor = System.Drawing.Color.Black;
            this.chb委托.Location = new System.Drawing.Point(20, 278);
            this.chb委托.Name = "chb委托";
            this.chb委托.Size = new System.Drawing.Size(72, 16);
            this.chb委托.TabIndex = 154;
            this.chb委托.Text = "委托日期";
            this.chb委托.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb委托.UseVisualStyleBackColor = false;
            this.chb委托.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 425);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 163;
            this.label2.Text = "-";
            // 
            // dtpFrom批准
            // 
            this.dtpFrom批准.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom批准.Enabled = false;
            this.dtpFrom批准.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom批准.Location = new System.Drawing.Point(93, 372);
            this.dtpFrom批准.Name = "dtpFrom批准";
            this.dtpFrom批准.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom批准.TabIndex = 157;
            // 
            // dtpTo打印
            // 
            this.dtpTo打印.CustomFormat = "yyyy-MM-dd";
            this.dtpTo打印.Enabled = false;
            this.dtpTo打印.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo打印.Location = new System.Drawing.Point(186, 420);
            this.dtpTo打印.Name = "dtpTo打印";
            this.dtpTo打印.Size = new System.Drawing.Size(81, 21);
            this.dtpTo打印.TabIndex = 162;
            // 
            // dtpTo批准
            // 
            this.dtpTo批准.CustomFormat = "yyyy-MM-dd";
            this.dtpTo批准.Enabled = false;
            this.dtpTo批准.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo批准.Location = new System.Drawing.Point(186, 372);
            this.dtpTo批准.Name = "dtpTo批准";
            this.dtpTo批准.Size = new System.Drawing.Size(81, 21);
            this.dtpTo批准.TabIndex = 158;
            // 
            // dtpFrom打印
            // 
            this.dtpFrom打印.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom打印.Enabled = false;
            this.dtpFrom打印.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom打印.Location = new System.Drawing.Point(93, 420);
            this.dtpFrom打印.Name = "dtpFrom打印";
            this.dtpFrom打印.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom打印.TabIndex = 161;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(175, 377);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 159;
            this.label1.Text = "-";
            // 
            // chb批准
            // 
            this.chb批准.AutoSize = true;
            this.chb批准.BackColor = System.Drawing.Color.Transparent;
            this.chb批准.ForeColor = System.Drawing.Color.Black;
            this.chb批准.Location = new System.Drawing.Point(20, 374);
            this.chb批准.Name = "chb批准";
            this.chb批准.Size = new System.Drawing.Size(72, 16);
            this.chb批准.TabIndex = 160;
            this.chb批准.Text = "批准日期";
            this.chb批准.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb批准.UseVisualStyleBackColor = false;
            this.chb批准.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(93, 525);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(81, 23);
            this.btnQuery.TabIndex = 148;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab检测工时统计);
            this.tabControl1.Controls.Add(this.tab检测工时明细);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(888, 598);
            this.tabControl1.TabIndex = 0;
            // 
            // tab检测工时统计
            // 
            this.tab检测工时统计.Controls.Add(this.dgvData_Total);
            this.tab检测工时统计.Location = new System.Drawing.Point(4, 22);
            this.tab检测工时统计.Name = "tab检测工时统计";
            this.tab检测工时统计.Padding = new System.Windows.Forms.Padding(3);
            this.tab检测工时统计.Size = new System.Drawing.Size(880, 572);
            this.tab检测工时统计.TabIndex = 0;
            this.tab检测工时统计.Text = "检测工时统计";
            this.tab检测工时统计.UseVisualStyleBackColor = true;
            // 
            // dgvData_Total
            // 
            this.dgvData_Total.AllowUserToAddRows = false;
            this.dgvData_Total.AllowUserToDeleteRows = false;
            this.dgvData_Total.AllowUserToResizeRows = false;
            this.dgvData_Total.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData_Total.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData_Total.GridColor = System.Drawing.Color.LightGray;
            this.dgvData_Total.Location = new System.Drawing.Point(3, 3);
            this.dgvData_Total.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData_Total.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvData_Total.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvData_Total.MergeColumnNames")));
            this.dgvData_Total.MergeColumnNamesFromFirst = false;
            this.dgvData_Total.MultiSelect = false;
            this.dgvData_Total.Name = "dgvData_Total";
            this.dgvData_Total.ReadOnly = true;
            this.dgvData_Total.RowHeadersVisible = false;
            this.dgvData_Total.RowTemplate.Height = 23;
            this.dgvData_Total.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData_Total.Size = new System.Drawing.Size(874, 566);
            this.dgvData_Total.TabIndex = 145;
            // 
            // tab检测工时明细
            // 
            this.tab检测工时明细.Controls.Add(this.dgvData);
            this.tab检测工时明细.Controls.Add(this.winFormPager1);
            this.tab检测工时明细.Location = new System.Drawing.Point(4, 22);
            this.tab检测工时明细.Name = "tab检测工时明细";
            this.tab检测工时明细.Padding = new System.Windows.Forms.Padding(3);
            this.tab检测工时明细.Size = new System.Drawing.Size(880, 572);
            this.tab检测工时明细.TabIndex = 1;
            this.tab检测工时明细.Text = "检测工时明细";
            this.tab检测工时明细.UseVisualStyleBackColor = true;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(3, 3);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(874, 535);
            this.dgvData.TabIndex = 101;
            this.dgvData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_ColumnHeaderMouseClick);
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(3, 538);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(874, 31);
            this.winFormPager1.TabIndex = 102;
            // 
            // FormWorkingStatis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1203, 635);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormWorkingStatis";
            this.Text = "工时汇总统计";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab检测工时统计.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData_Total)).EndInit();
            this.tab检测工时明细.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker dtpTo;
        private RowMergeView dgvData_Total;
        public System.Windows.Forms.CheckBox chb委托;
        public System.Windows.Forms.DateTimePicker dtpFrom;
        public System.Windows.Forms.CheckBox chb打印;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dtpTo打印;
        public System.Windows.Forms.DateTimePicker dtpFrom打印;
        public System.Windows.Forms.CheckBox chb批准;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtpTo批准;
        public System.Windows.Forms.DateTimePicker dtpFrom批准;
        public System.Windows.Forms.CheckBox chb报告;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker dtpTo报告;
        public System.Windows.Forms.DateTimePicker dtpFrom报告;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab检测工时统计;
        private System.Windows.Forms.TabPage tab检测工时明细;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ComboBox cmbCheckDepartment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbQualificationType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSelectCheckClass;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridView dgvData;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txbCheckOtherPerson;
        private System.Windows.Forms.Button btnSelectOtherPerson;
        private ZrControl.ZrDynamicTextBox txbCheckOtherPersonID;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbCurrentStep;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbEntryErrorType;
        private System.Windows.Forms.ComboBox cmbIsTimeout;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripButton btnErrorRateStatistics;
        private System.Windows.Forms.ToolStripButton btnUntimelyRateStatistics;
        private System.Windows.Forms.GroupBox groupCustomWhere;
        private System.Windows.Forms.CheckBox chkCustomWhere;
        public System.Windows.Forms.DateTimePicker dtpFrom试验;
        public System.Windows.Forms.DateTimePicker dtpTo试验;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.CheckBox chb试验;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.DateTimePicker dtpFrom审核;
        public System.Windows.Forms.DateTimePicker dtpTo审核;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.CheckBox chb审核;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.DateTimePicker dtpFrom校核;
        public System.Windows.Forms.DateTimePicker dtpTo校核;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.CheckBox chb校核;
        private System.Windows.Forms.ToolStripDropDownButton dbtnEntryErrorAndOvertimeMrakEdit;
        private System.Windows.Forms.ToolStripMenuItem 错误类型标记ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 超时原因填写ToolStripMenuItem;
    }
}
