namespace NorleVia.TaskPerformanceAmount
{
    partial class FormTaskPerformanceAmountV2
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnCalc = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpPerformanceMonth = new System.Windows.Forms.DateTimePicker();
            this.ckbArchivedDate = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtpArchivedDateEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpArchivedDateStart = new System.Windows.Forms.DateTimePicker();
            this.txbDepartmentName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbConstructName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txbCheckOtherPersonID = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbCheckOtherPerson = new System.Windows.Forms.TextBox();
            this.btnSelectOtherPerson = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectCheckClass = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txbCheckClass = new System.Windows.Forms.TextBox();
            this.cmbCheckDepartment = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.chb委托 = new System.Windows.Forms.CheckBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab分配任务绩效统计 = new System.Windows.Forms.TabPage();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslAmount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslAmountDiscount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tab分配任务绩效明细 = new System.Windows.Forms.TabPage();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnStatistics = new System.Windows.Forms.ToolStripLabel();
            this.dgvDataTotal = new RowMergeView();
            this.btnClearPerformance = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab分配任务绩效统计.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tab分配任务绩效明细.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataTotal)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.btnCalc);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.dtpPerformanceMonth);
            this.splitContainer1.Panel1.Controls.Add(this.ckbArchivedDate);
            this.splitContainer1.Panel1.Controls.Add(this.label19);
            this.splitContainer1.Panel1.Controls.Add(this.dtpArchivedDateEnd);
            this.splitContainer1.Panel1.Controls.Add(this.dtpArchivedDateStart);
            this.splitContainer1.Panel1.Controls.Add(this.txbDepartmentName);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.txbConstructName);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.txbProjectName);
            this.splitContainer1.Panel1.Controls.Add(this.label16);
            this.splitContainer1.Panel1.Controls.Add(this.txbTrustID);
            this.splitContainer1.Panel1.Controls.Add(this.label13);
            this.splitContainer1.Panel1.Controls.Add(this.txbSampleID);
            this.splitContainer1.Panel1.Controls.Add(this.txbReportID);
            this.splitContainer1.Panel1.Controls.Add(this.label14);
            this.splitContainer1.Panel1.Controls.Add(this.label15);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckOtherPersonID);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckOtherPerson);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectOtherPerson);
            this.splitContainer1.Panel1.Controls.Add(this.btnClear);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.cmbCheckDepartment);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.dtpFrom);
            this.splitContainer1.Panel1.Controls.Add(this.dtpTo);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.chb委托);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1203, 635);
            this.splitContainer1.SplitterDistance = 314;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 154;
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(186, 259);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(81, 23);
            this.btnCalc.TabIndex = 908;
            this.btnCalc.Text = "计算绩效";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 907;
            this.label1.Text = "绩效月份";
            // 
            // dtpPerformanceMonth
            // 
            this.dtpPerformanceMonth.CustomFormat = "yyyy-MM";
            this.dtpPerformanceMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPerformanceMonth.Location = new System.Drawing.Point(93, 259);
            this.dtpPerformanceMonth.MinDate = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            this.dtpPerformanceMonth.Name = "dtpPerformanceMonth";
            this.dtpPerformanceMonth.ShowCheckBox = true;
            this.dtpPerformanceMonth.Size = new System.Drawing.Size(81, 21);
            this.dtpPerformanceMonth.TabIndex = 905;
            // 
            // ckbArchivedDate
            // 
            this.ckbArchivedDate.AutoSize = true;
            this.ckbArchivedDate.BackColor = System.Drawing.Color.Transparent;
            this.ckbArchivedDate.ForeColor = System.Drawing.Color.Black;
            this.ckbArchivedDate.Location = new System.Drawing.Point(20, 319);
            this.ckbArchivedDate.Name = "ckbArchivedDate";
            this.ckbArchivedDate.Size = new System.Drawing.Size(72, 16);
            this.ckbArchivedDate.TabIndex = 904;
            this.ckbArchivedDate.Text = "归档日期";
            this.ckbArchivedDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ckbArchivedDate.UseVisualStyleBackColor = false;
            this.ckbArchivedDate.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(175, 322);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 903;
            this.label19.Text = "-";
            // 
            // dtpArchivedDateEnd
            // 
            this.dtpArchivedDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpArchivedDateEnd.Enabled = false;
            this.dtpArchivedDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArchivedDateEnd.Location = new System.Drawing.Point(186, 317);
            this.dtpArchivedDateEnd.Name = "dtpArchivedDateEnd";
            this.dtpArchivedDateEnd.Size = new System.Drawing.Size(81, 21);
            this.dtpArchivedDateEnd.TabIndex = 902;
            // 
            // dtpArchivedDateStart
            // 
            this.dtpArchivedDateStart.CustomFormat = "yyyy-MM-dd";
            this.dtpArchivedDateStart.Enabled = false;
            this.dtpArchivedDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArchivedDateStart.Location = new System.Drawing.Point(93, 317);
            this.dtpArchivedDateStart.Name = "dtpArchivedDateStart";
            this.dtpArchivedDateStart.Size = new System.Drawing.Size(81, 21);
            this.dtpArchivedDateStart.TabIndex = 901;
            // 
            // txbDepartmentName
            // 
            this.txbDepartmentName.Location = new System.Drawing.Point(93, 181);
            this.txbDepartmentName.Name = "txbDepartmentName";
            this.txbDepartmentName.Size = new System.Drawing.Size(157, 21);
            this.txbDepartmentName.TabIndex = 895;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(37, 183);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 896;
            this.label9.Text = "委托单位";
            // 
            // txbConstructName
            // 
            this.txbConstructName.Location = new System.Drawing.Point(93, 155);
            this.txbConstructName.Name = "txbConstructName";
            this.txbConstructName.Size = new System.Drawing.Size(157, 21);
            this.txbConstructName.TabIndex = 893;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 894;
            this.label6.Text = "施工单位";
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(93, 129);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(157, 21);
            this.txbProjectName.TabIndex = 887;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(37, 131);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 888;
            this.label16.Text = "工程名称";
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(93, 77);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(157, 21);
            this.txbTrustID.TabIndex = 886;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(37, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 885;
            this.label13.Text = "样品编号";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(93, 51);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(157, 21);
            this.txbSampleID.TabIndex = 884;
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(93, 103);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(157, 21);
            this.txbReportID.TabIndex = 881;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(37, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 882;
            this.label14.Text = "委托编号";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(37, 105);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 883;
            this.label15.Text = "报告编号";
            // 
            // txbCheckOtherPersonID
            // 
            this.txbCheckOtherPersonID.BorderColor = System.Drawing.Color.Red;
            this.txbCheckOtherPersonID.Location = new System.Drawing.Point(254, 203);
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
            this.txbCheckOtherPerson.Location = new System.Drawing.Point(93, 232);
            this.txbCheckOtherPerson.Name = "txbCheckOtherPerson";
            this.txbCheckOtherPerson.ReadOnly = true;
            this.txbCheckOtherPerson.Size = new System.Drawing.Size(157, 21);
            this.txbCheckOtherPerson.TabIndex = 181;
            // 
            // btnSelectOtherPerson
            // 
            this.btnSelectOtherPerson.Location = new System.Drawing.Point(254, 231);
            this.btnSelectOtherPerson.Name = "btnSelectOtherPerson";
            this.btnSelectOtherPerson.Size = new System.Drawing.Size(41, 23);
            this.btnSelectOtherPerson.TabIndex = 180;
            this.btnSelectOtherPerson.Text = "选择";
            this.btnSelectOtherPerson.UseVisualStyleBackColor = true;
            this.btnSelectOtherPerson.Click += new System.EventHandler(this.btnSelectOtherPerson_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(186, 349);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 179;
            this.btnClear.Text = "清空条件";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(37, 238);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 176;
            this.label8.Text = "试验人员";
            // 
            // btnSelectCheckClass
            // 
            this.btnSelectCheckClass.Location = new System.Drawing.Point(254, 24);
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
            this.label7.Location = new System.Drawing.Point(37, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 174;
            this.label7.Text = "检测项目";
            // 
            // txbCheckClass
            // 
            this.txbCheckClass.Location = new System.Drawing.Point(93, 25);
            this.txbCheckClass.Name = "txbCheckClass";
            this.txbCheckClass.ReadOnly = true;
            this.txbCheckClass.Size = new System.Drawing.Size(157, 21);
            this.txbCheckClass.TabIndex = 173;
            // 
            // cmbCheckDepartment
            // 
            this.cmbCheckDepartment.FormattingEnabled = true;
            this.cmbCheckDepartment.Location = new System.Drawing.Point(93, 207);
            this.cmbCheckDepartment.Name = "cmbCheckDepartment";
            this.cmbCheckDepartment.Size = new System.Drawing.Size(157, 20);
            this.cmbCheckDepartment.TabIndex = 170;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(37, 209);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 169;
            this.label4.Text = "检测部门";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom.Enabled = false;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(93, 288);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom.TabIndex = 149;
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "yyyy-MM-dd";
            this.dtpTo.Enabled = false;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(186, 288);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(81, 21);
            this.dtpTo.TabIndex = 150;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(175, 293);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 152;
            this.label5.Text = "-";
            // 
            // chb委托
            // 
            this.chb委托.AutoSize = true;
            this.chb委托.BackColor = System.Drawing.Color.Transparent;
            this.chb委托.ForeColor = System.Drawing.Color.Black;
            this.chb委托.Location = new System.Drawing.Point(20, 290);
            this.chb委托.Name = "chb委托";
            this.chb委托.Size = new System.Drawing.Size(72, 16);
            this.chb委托.TabIndex = 154;
            this.chb委托.Text = "委托日期";
            this.chb委托.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb委托.UseVisualStyleBackColor = false;
            this.chb委托.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(93, 349);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(81, 23);
            this.btnQuery.TabIndex = 148;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab分配任务绩效统计);
            this.tabControl1.Controls.Add(this.tab分配任务绩效明细);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 37);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(887, 598);
            this.tabControl1.TabIndex = 143;
            // 
            // tab分配任务绩效统计
            // 
            this.tab分配任务绩效统计.Controls.Add(this.dgvDataTotal);
            this.tab分配任务绩效统计.Controls.Add(this.statusStrip1);
            this.tab分配任务绩效统计.Location = new System.Drawing.Point(4, 22);
            this.tab分配任务绩效统计.Name = "tab分配任务绩效统计";
            this.tab分配任务绩效统计.Padding = new System.Windows.Forms.Padding(3);
            this.tab分配任务绩效统计.Size = new System.Drawing.Size(879, 572);
            this.tab分配任务绩效统计.TabIndex = 0;
            this.tab分配任务绩效统计.Text = "分配任务绩效统计";
            this.tab分配任务绩效统计.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tslAmount,
            this.toolStripStatusLabel3,
            this.tslAmountDiscount});
            this.statusStrip1.Location = new System.Drawing.Point(3, 547);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(873, 22);
            this.statusStrip1.TabIndex = 146;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(136, 17);
            this.toolStripStatusLabel1.Text = "占比金额合计(折前)总额";
            // 
            // tslAmount
            // 
            this.tslAmount.Name = "tslAmount";
            this.tslAmount.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(136, 17);
            this.toolStripStatusLabel3.Text = "占比金额合计(折后)总额";
            // 
            // tslAmountDiscount
            // 
            this.tslAmountDiscount.Name = "tslAmountDiscount";
            this.tslAmountDiscount.Size = new System.Drawing.Size(0, 17);
            // 
            // tab分配任务绩效明细
            // 
            this.tab分配任务绩效明细.Controls.Add(this.dgvData);
            this.tab分配任务绩效明细.Controls.Add(this.winFormPager1);
            this.tab分配任务绩效明细.Location = new System.Drawing.Point(4, 22);
            this.tab分配任务绩效明细.Name = "tab分配任务绩效明细";
            this.tab分配任务绩效明细.Padding = new System.Windows.Forms.Padding(3);
            this.tab分配任务绩效明细.Size = new System.Drawing.Size(879, 572);
            this.tab分配任务绩效明细.TabIndex = 1;
            this.tab分配任务绩效明细.Text = "分配任务绩效明细";
            this.tab分配任务绩效明细.UseVisualStyleBackColor = true;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(3, 3);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(873, 535);
            this.dgvData.TabIndex = 103;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(3, 538);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(4);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(873, 31);
            this.winFormPager1.TabIndex = 102;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExport,
            this.btnStatistics,
            this.btnClearPerformance});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(887, 37);
            this.toolStripOperate.TabIndex = 142;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(33, 34);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnStatistics
            // 
            this.btnStatistics.Name = "btnStatistics";
            this.btnStatistics.Size = new System.Drawing.Size(53, 34);
            this.btnStatistics.Text = "统计标记";
            this.btnStatistics.Click += new System.EventHandler(this.btnStatistics_Click);
            // 
            // dgvDataTotal
            // 
            this.dgvDataTotal.AllowUserToAddRows = false;
            this.dgvDataTotal.AllowUserToDeleteRows = false;
            this.dgvDataTotal.AllowUserToResizeRows = false;
            this.dgvDataTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataTotal.GridColor = System.Drawing.Color.LightGray;
            this.dgvDataTotal.Location = new System.Drawing.Point(3, 3);
            this.dgvDataTotal.Margin = new System.Windows.Forms.Padding(2);
            this.dgvDataTotal.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvDataTotal.MergeColumnNames = new System.Collections.Generic.List<string>();
            this.dgvDataTotal.MergeColumnNamesFromFirst = false;
            this.dgvDataTotal.MultiSelect = false;
            this.dgvDataTotal.Name = "dgvDataTotal";
            this.dgvDataTotal.ReadOnly = true;
            this.dgvDataTotal.RowHeadersVisible = false;
            this.dgvDataTotal.RowTemplate.Height = 23;
            this.dgvDataTotal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataTotal.Size = new System.Drawing.Size(873, 544);
            this.dgvDataTotal.TabIndex = 147;
            // 
            // btnClearPerformance
            // 
            this.btnClearPerformance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearPerformance.Name = "btnClearPerformance";
            this.btnClearPerformance.Size = new System.Drawing.Size(81, 34);
            this.btnClearPerformance.Text = "清空绩效数据";
            this.btnClearPerformance.Click += new System.EventHandler(this.btnClearPerformance_Click);
            // 
            // FormTaskPerformanceAmountV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1203, 635);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormTaskPerformanceAmountV2";
            this.Text = "分配任务绩效汇总统计";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab分配任务绩效统计.ResumeLayout(false);
            this.tab分配任务绩效统计.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tab分配任务绩效明细.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataTotal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker dtpTo;
        public System.Windows.Forms.CheckBox chb委托;
        public System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ComboBox cmbCheckDepartment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSelectCheckClass;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txbCheckOtherPerson;
        private System.Windows.Forms.Button btnSelectOtherPerson;
        private ZrControl.ZrDynamicTextBox txbCheckOtherPersonID;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txbDepartmentName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbConstructName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab分配任务绩效统计;
        private System.Windows.Forms.TabPage tab分配任务绩效明细;
        private System.Windows.Forms.DataGridView dgvData;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnExport;
        public System.Windows.Forms.CheckBox ckbArchivedDate;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.DateTimePicker dtpArchivedDateEnd;
        public System.Windows.Forms.DateTimePicker dtpArchivedDateStart;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tslAmount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tslAmountDiscount;
        private RowMergeView dgvDataTotal;
        private System.Windows.Forms.ToolStripLabel btnStatistics;
        public System.Windows.Forms.DateTimePicker dtpPerformanceMonth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.ToolStripButton btnClearPerformance;
    }
}
