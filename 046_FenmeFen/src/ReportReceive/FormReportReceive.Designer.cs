namespace FenmeFen.ReportReceive
{
    partial class FormReportReceive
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportReceive));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnClear = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpApproveStart = new System.Windows.Forms.DateTimePicker();
            this.cmbReportIssuance = new System.Windows.Forms.ComboBox();
            this.dtpApproveEnd = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.txb委托人 = new System.Windows.Forms.TextBox();
            this.dtp暂存From = new System.Windows.Forms.DateTimePicker();
            this.label173 = new System.Windows.Forms.Label();
            this.dtp暂存Tooo = new System.Windows.Forms.DateTimePicker();
            this.txbButtCompanyName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSelectCheckClass = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.dtp报告From = new System.Windows.Forms.DateTimePicker();
            this.txbCheckClass = new System.Windows.Forms.TextBox();
            this.dtp报告Tooo = new System.Windows.Forms.DateTimePicker();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txb工程代码 = new System.Windows.Forms.TextBox();
            this.dtp领取From = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.dtp领取Tooo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txbReportReceiver = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dtp委托Tooo = new System.Windows.Forms.DateTimePicker();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.txb施工单位 = new System.Windows.Forms.TextBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txb工程名称 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txb见证单位 = new System.Windows.Forms.TextBox();
            this.txb委托单位 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnViewReport = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnViewReceive = new System.Windows.Forms.ToolStripButton();
            this.btnExportSign = new System.Windows.Forms.ToolStripDropDownButton();
            this.导出全部ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.导出选择的数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnApply = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnReportReceive = new System.Windows.Forms.ToolStripDropDownButton();
            this.领取保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.领取暂存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReportReceive_batch = new System.Windows.Forms.ToolStripDropDownButton();
            this.批量领取保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.批量领取暂存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.打印预览ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.btnClear);
            this.splitContainer1.Panel1.Controls.Add(this.label14);
            this.splitContainer1.Panel1.Controls.Add(this.label19);
            this.splitContainer1.Panel1.Controls.Add(this.label13);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.dtpApproveStart);
            this.splitContainer1.Panel1.Controls.Add(this.cmbReportIssuance);
            this.splitContainer1.Panel1.Controls.Add(this.dtpApproveEnd);
            this.splitContainer1.Panel1.Controls.Add(this.label15);
            this.splitContainer1.Panel1.Controls.Add(this.txb委托人);
            this.splitContainer1.Panel1.Controls.Add(this.dtp暂存From);
            this.splitContainer1.Panel1.Controls.Add(this.label173);
            this.splitContainer1.Panel1.Controls.Add(this.dtp暂存Tooo);
            this.splitContainer1.Panel1.Controls.Add(this.txbButtCompanyName);
            this.splitContainer1.Panel1.Controls.Add(this.label17);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.label18);
            this.splitContainer1.Panel1.Controls.Add(this.dtp报告From);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.dtp报告Tooo);
            this.splitContainer1.Panel1.Controls.Add(this.txbReportID);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.txb工程代码);
            this.splitContainer1.Panel1.Controls.Add(this.dtp领取From);
            this.splitContainer1.Panel1.Controls.Add(this.label12);
            this.splitContainer1.Panel1.Controls.Add(this.dtp领取Tooo);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txbReportReceiver);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托From);
            this.splitContainer1.Panel1.Controls.Add(this.btnSearch);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托Tooo);
            this.splitContainer1.Panel1.Controls.Add(this.txbTrustID);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.txbSampleID);
            this.splitContainer1.Panel1.Controls.Add(this.txb施工单位);
            this.splitContainer1.Panel1.Controls.Add(this.cmbStatus);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txb工程名称);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.txb见证单位);
            this.splitContainer1.Panel1.Controls.Add(this.txb委托单位);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1251, 578);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(172, 496);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 882;
            this.btnClear.Text = "清空条件";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(19, 461);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 147;
            this.label14.Text = "批准日期";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(19, 435);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 146;
            this.label19.Text = "暂存日期";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(19, 410);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 145;
            this.label13.Text = "领取日期";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(19, 384);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 144;
            this.label10.Text = "报告日期";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(19, 358);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 143;
            this.label9.Text = "委托日期";
            // 
            // dtpApproveStart
            // 
            this.dtpApproveStart.Checked = false;
            this.dtpApproveStart.CustomFormat = "yyyy-MM-dd";
            this.dtpApproveStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpApproveStart.Location = new System.Drawing.Point(78, 457);
            this.dtpApproveStart.Name = "dtpApproveStart";
            this.dtpApproveStart.ShowCheckBox = true;
            this.dtpApproveStart.Size = new System.Drawing.Size(101, 21);
            this.dtpApproveStart.TabIndex = 135;
            // 
            // cmbReportIssuance
            // 
            this.cmbReportIssuance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportIssuance.FormattingEnabled = true;
            this.cmbReportIssuance.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cmbReportIssuance.Location = new System.Drawing.Point(78, 328);
            this.cmbReportIssuance.Name = "cmbReportIssuance";
            this.cmbReportIssuance.Size = new System.Drawing.Size(177, 20);
            this.cmbReportIssuance.TabIndex = 138;
            // 
            // dtpApproveEnd
            // 
            this.dtpApproveEnd.Checked = false;
            this.dtpApproveEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpApproveEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpApproveEnd.Location = new System.Drawing.Point(183, 457);
            this.dtpApproveEnd.Name = "dtpApproveEnd";
            this.dtpApproveEnd.ShowCheckBox = true;
            this.dtpApproveEnd.Size = new System.Drawing.Size(101, 21);
            this.dtpApproveEnd.TabIndex = 136;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(19, 331);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 137;
            this.label15.Text = "允许领取";
            // 
            // txb委托人
            // 
            this.txb委托人.BackColor = System.Drawing.SystemColors.Window;
            this.txb委托人.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb委托人.Location = new System.Drawing.Point(78, 277);
            this.txb委托人.Name = "txb委托人";
            this.txb委托人.Size = new System.Drawing.Size(58, 21);
            this.txb委托人.TabIndex = 140;
            // 
            // dtp暂存From
            // 
            this.dtp暂存From.Checked = false;
            this.dtp暂存From.CustomFormat = "yyyy-MM-dd";
            this.dtp暂存From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp暂存From.Location = new System.Drawing.Point(78, 431);
            this.dtp暂存From.Name = "dtp暂存From";
            this.dtp暂存From.ShowCheckBox = true;
            this.dtp暂存From.Size = new System.Drawing.Size(101, 21);
            this.dtp暂存From.TabIndex = 131;
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.BackColor = System.Drawing.Color.Transparent;
            this.label173.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label173.Location = new System.Drawing.Point(19, 280);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(53, 12);
            this.label173.TabIndex = 139;
            this.label173.Text = "委托人员";
            // 
            // dtp暂存Tooo
            // 
            this.dtp暂存Tooo.Checked = false;
            this.dtp暂存Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp暂存Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp暂存Tooo.Location = new System.Drawing.Point(183, 431);
            this.dtp暂存Tooo.Name = "dtp暂存Tooo";
            this.dtp暂存Tooo.ShowCheckBox = true;
            this.dtp暂存Tooo.Size = new System.Drawing.Size(101, 21);
            this.dtp暂存Tooo.TabIndex = 132;
            // 
            // txbButtCompanyName
            // 
            this.txbButtCompanyName.BackColor = System.Drawing.SystemColors.Window;
            this.txbButtCompanyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbButtCompanyName.Location = new System.Drawing.Point(78, 251);
            this.txbButtCompanyName.Name = "txbButtCompanyName";
            this.txbButtCompanyName.Size = new System.Drawing.Size(177, 21);
            this.txbButtCompanyName.TabIndex = 142;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(19, 256);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 141;
            this.label17.Text = "对接单位";
            // 
            // btnSelectCheckClass
            // 
            this.btnSelectCheckClass.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSelectCheckClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectCheckClass.Location = new System.Drawing.Point(259, 15);
            this.btnSelectCheckClass.Name = "btnSelectCheckClass";
            this.btnSelectCheckClass.Size = new System.Drawing.Size(34, 23);
            this.btnSelectCheckClass.TabIndex = 132;
            this.btnSelectCheckClass.Text = "选择";
            this.btnSelectCheckClass.UseVisualStyleBackColor = true;
            this.btnSelectCheckClass.Click += new System.EventHandler(this.btnSelectCheckClass_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(19, 20);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 131;
            this.label18.Text = "检测项目";
            // 
            // dtp报告From
            // 
            this.dtp报告From.Checked = false;
            this.dtp报告From.CustomFormat = "yyyy-MM-dd";
            this.dtp报告From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp报告From.Location = new System.Drawing.Point(78, 379);
            this.dtp报告From.Name = "dtp报告From";
            this.dtp报告From.ShowCheckBox = true;
            this.dtp报告From.Size = new System.Drawing.Size(101, 21);
            this.dtp报告From.TabIndex = 123;
            // 
            // txbCheckClass
            // 
            this.txbCheckClass.Location = new System.Drawing.Point(78, 17);
            this.txbCheckClass.Name = "txbCheckClass";
            this.txbCheckClass.ReadOnly = true;
            this.txbCheckClass.Size = new System.Drawing.Size(177, 21);
            this.txbCheckClass.TabIndex = 130;
            // 
            // dtp报告Tooo
            // 
            this.dtp报告Tooo.Checked = false;
            this.dtp报告Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp报告Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp报告Tooo.Location = new System.Drawing.Point(183, 379);
            this.dtp报告Tooo.Name = "dtp报告Tooo";
            this.dtp报告Tooo.ShowCheckBox = true;
            this.dtp报告Tooo.Size = new System.Drawing.Size(101, 21);
            this.dtp报告Tooo.TabIndex = 124;
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(78, 95);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(177, 21);
            this.txbReportID.TabIndex = 99;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(19, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 100;
            this.label4.Text = "工程代码";
            // 
            // txb工程代码
            // 
            this.txb工程代码.BackColor = System.Drawing.SystemColors.Window;
            this.txb工程代码.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb工程代码.Location = new System.Drawing.Point(78, 121);
            this.txb工程代码.Name = "txb工程代码";
            this.txb工程代码.Size = new System.Drawing.Size(177, 21);
            this.txb工程代码.TabIndex = 104;
            // 
            // dtp领取From
            // 
            this.dtp领取From.Checked = false;
            this.dtp领取From.CustomFormat = "yyyy-MM-dd";
            this.dtp领取From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp领取From.Location = new System.Drawing.Point(78, 405);
            this.dtp领取From.Name = "dtp领取From";
            this.dtp领取From.ShowCheckBox = true;
            this.dtp领取From.Size = new System.Drawing.Size(101, 21);
            this.dtp领取From.TabIndex = 119;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(144, 281);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 127;
            this.label12.Text = "领取人员";
            // 
            // dtp领取Tooo
            // 
            this.dtp领取Tooo.Checked = false;
            this.dtp领取Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp领取Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp领取Tooo.Location = new System.Drawing.Point(183, 405);
            this.dtp领取Tooo.Name = "dtp领取Tooo";
            this.dtp领取Tooo.ShowCheckBox = true;
            this.dtp领取Tooo.Size = new System.Drawing.Size(101, 21);
            this.dtp领取Tooo.TabIndex = 120;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(19, 47);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 94;
            this.label1.Text = "委托编号";
            // 
            // txbReportReceiver
            // 
            this.txbReportReceiver.Location = new System.Drawing.Point(197, 277);
            this.txbReportReceiver.Name = "txbReportReceiver";
            this.txbReportReceiver.Size = new System.Drawing.Size(58, 21);
            this.txbReportReceiver.TabIndex = 128;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(19, 99);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 98;
            this.label3.Text = "报告编号";
            // 
            // dtp委托From
            // 
            this.dtp委托From.Checked = false;
            this.dtp委托From.CustomFormat = "yyyy-MM-dd";
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托From.Location = new System.Drawing.Point(78, 353);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.ShowCheckBox = true;
            this.dtp委托From.Size = new System.Drawing.Size(101, 21);
            this.dtp委托From.TabIndex = 110;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(54, 496);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 112;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtp委托Tooo
            // 
            this.dtp委托Tooo.Checked = false;
            this.dtp委托Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp委托Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托Tooo.Location = new System.Drawing.Point(183, 353);
            this.dtp委托Tooo.Name = "dtp委托Tooo";
            this.dtp委托Tooo.ShowCheckBox = true;
            this.dtp委托Tooo.Size = new System.Drawing.Size(101, 21);
            this.dtp委托Tooo.TabIndex = 111;
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(78, 43);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(177, 21);
            this.txbTrustID.TabIndex = 95;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(19, 73);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 115;
            this.label8.Text = "样品编号";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(78, 69);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(177, 21);
            this.txbSampleID.TabIndex = 116;
            // 
            // txb施工单位
            // 
            this.txb施工单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb施工单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb施工单位.Location = new System.Drawing.Point(78, 173);
            this.txb施工单位.Name = "txb施工单位";
            this.txb施工单位.Size = new System.Drawing.Size(177, 21);
            this.txb施工单位.TabIndex = 106;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "全部",
            "待领取",
            "已领取",
            "已暂存"});
            this.cmbStatus.Location = new System.Drawing.Point(78, 303);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(177, 20);
            this.cmbStatus.TabIndex = 114;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(19, 307);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 113;
            this.label2.Text = "领取状态";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(19, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 101;
            this.label5.Text = "工程名称";
            // 
            // txb工程名称
            // 
            this.txb工程名称.BackColor = System.Drawing.SystemColors.Window;
            this.txb工程名称.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb工程名称.Location = new System.Drawing.Point(78, 147);
            this.txb工程名称.Name = "txb工程名称";
            this.txb工程名称.Size = new System.Drawing.Size(177, 21);
            this.txb工程名称.TabIndex = 105;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(19, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 103;
            this.label7.Text = "施工单位";
            // 
            // txb见证单位
            // 
            this.txb见证单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb见证单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb见证单位.Location = new System.Drawing.Point(78, 225);
            this.txb见证单位.Name = "txb见证单位";
            this.txb见证单位.Size = new System.Drawing.Size(177, 21);
            this.txb见证单位.TabIndex = 126;
            // 
            // txb委托单位
            // 
            this.txb委托单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb委托单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb委托单位.Location = new System.Drawing.Point(78, 199);
            this.txb委托单位.Name = "txb委托单位";
            this.txb委托单位.Size = new System.Drawing.Size(177, 21);
            this.txb委托单位.TabIndex = 107;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(19, 229);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 125;
            this.label11.Text = "见证单位";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(19, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 102;
            this.label6.Text = "委托单位";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvData);
            this.panel1.Controls.Add(this.winFormPager1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(947, 541);
            this.panel1.TabIndex = 55;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(947, 514);
            this.dgvData.TabIndex = 1;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 514);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(947, 27);
            this.winFormPager1.TabIndex = 0;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnExport,
            this.btnViewReceive,
            this.btnExportSign,
            this.btnApply,
            this.toolStripSeparator1,
            this.btnReportReceive,
            this.btnReportReceive_batch,
            this.btnViewReport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(947, 37);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(44, 34);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnViewReport
            // 
            this.btnViewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Size = new System.Drawing.Size(76, 34);
            this.btnViewReport.Text = "查看报告";
            this.btnViewReport.Visible = false;
            this.btnViewReport.Click += new System.EventHandler(this.btnViewReport_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(44, 34);
            this.btnExport.Text = "导出";
            // 
            // btnViewReceive
            // 
            this.btnViewReceive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnViewReceive.Image = ((System.Drawing.Image)(resources.GetObject("btnViewReceive.Image")));
            this.btnViewReceive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewReceive.Name = "btnViewReceive";
            this.btnViewReceive.Size = new System.Drawing.Size(108, 34);
            this.btnViewReceive.Text = "查看领取信息";
            this.btnViewReceive.Click += new System.EventHandler(this.btnViewReceive_Click);
            // 
            // btnExportSign
            // 
            this.btnExportSign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出全部ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.导出选择的数据ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.打印预览ToolStripMenuItem});
            this.btnExportSign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportSign.Name = "btnExportSign";
            this.btnExportSign.Size = new System.Drawing.Size(85, 34);
            this.btnExportSign.Text = "导出签名";
            this.btnExportSign.ToolTipText = "导出excel打印后进行手写签名";
            // 
            // 导出全部ToolStripMenuItem
            // 
            this.导出全部ToolStripMenuItem.Name = "导出全部ToolStripMenuItem";
            this.导出全部ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.导出全部ToolStripMenuItem.Text = "导出全部数据";
            this.导出全部ToolStripMenuItem.Click += new System.EventHandler(this.导出全部数据ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(185, 6);
            // 
            // 导出选择的数据ToolStripMenuItem
            // 
            this.导出选择的数据ToolStripMenuItem.Name = "导出选择的数据ToolStripMenuItem";
            this.导出选择的数据ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.导出选择的数据ToolStripMenuItem.Text = "导出选择的数据";
            this.导出选择的数据ToolStripMenuItem.Click += new System.EventHandler(this.导出选择的数据ToolStripMenuItem_Click);
            // 
            // btnApply
            // 
            this.btnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(108, 34);
            this.btnApply.Text = "报告领取申请";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 37);
            // 
            // btnReportReceive
            // 
            this.btnReportReceive.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.领取保存ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.领取暂存ToolStripMenuItem});
            this.btnReportReceive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportReceive.Name = "btnReportReceive";
            this.btnReportReceive.Size = new System.Drawing.Size(85, 34);
            this.btnReportReceive.Text = "报告领取";
            // 
            // 领取保存ToolStripMenuItem
            // 
            this.领取保存ToolStripMenuItem.Name = "领取保存ToolStripMenuItem";
            this.领取保存ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.领取保存ToolStripMenuItem.Text = "领取保存";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(137, 6);
            // 
            // 领取暂存ToolStripMenuItem
            // 
            this.领取暂存ToolStripMenuItem.Name = "领取暂存ToolStripMenuItem";
            this.领取暂存ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.领取暂存ToolStripMenuItem.Text = "领取暂存";
            // 
            // btnReportReceive_batch
            // 
            this.btnReportReceive_batch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.批量领取保存ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.批量领取暂存ToolStripMenuItem});
            this.btnReportReceive_batch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportReceive_batch.Name = "btnReportReceive_batch";
            this.btnReportReceive_batch.Size = new System.Drawing.Size(117, 34);
            this.btnReportReceive_batch.Text = "扫描批量领取";
            // 
            // 批量领取保存ToolStripMenuItem
            // 
            this.批量领取保存ToolStripMenuItem.Name = "批量领取保存ToolStripMenuItem";
            this.批量领取保存ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.批量领取保存ToolStripMenuItem.Text = "批量领取保存";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(169, 6);
            // 
            // 批量领取暂存ToolStripMenuItem
            // 
            this.批量领取暂存ToolStripMenuItem.Name = "批量领取暂存ToolStripMenuItem";
            this.批量领取暂存ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.批量领取暂存ToolStripMenuItem.Text = "批量领取暂存";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // 打印预览ToolStripMenuItem
            // 
            this.打印预览ToolStripMenuItem.Name = "打印预览ToolStripMenuItem";
            this.打印预览ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.打印预览ToolStripMenuItem.Text = "打印预览";
            this.打印预览ToolStripMenuItem.Click += new System.EventHandler(this.打印预览ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(185, 6);
            // 
            // FormReportReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1251, 578);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormReportReceive";
            this.Text = "台账 - 报告领取列表";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnViewReport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbReportID;
        public System.Windows.Forms.DateTimePicker dtp委托From;
        public System.Windows.Forms.DateTimePicker dtp委托Tooo;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txb施工单位;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txb委托单位;
        public System.Windows.Forms.TextBox txb工程名称;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txb工程代码;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton btnViewReceive;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.Label label8;

        /// <summary>
        /// 报告领取日期
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtp领取From;

        /// <summary>
        /// 报告领取日期
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtp领取Tooo;

        /// <summary>
        /// 报告时间
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtp报告From;

        /// <summary>
        /// 报告时间
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtp报告Tooo;

        /// <summary>
        /// 见证单位
        /// </summary>
        public System.Windows.Forms.TextBox txb见证单位;

        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txbReportReceiver;

        /// <summary>
        /// 暂存时间
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtp暂存From;

        /// <summary>
        /// 暂存时间
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtp暂存Tooo;

        /// <summary>
        /// 批准日期
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtpApproveStart;

        /// <summary>
        /// 批准日期
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtpApproveEnd;

        private System.Windows.Forms.ComboBox cmbReportIssuance;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolStripButton btnApply;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// 委托人
        /// </summary>
        public System.Windows.Forms.TextBox txb委托人;

        private System.Windows.Forms.Label label173;

        /// <summary>
        /// 对接单位
        /// </summary>
        public System.Windows.Forms.TextBox txbButtCompanyName;

        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSelectCheckClass;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ToolStripDropDownButton btnReportReceive;
        private System.Windows.Forms.ToolStripMenuItem 领取保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 领取暂存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton btnReportReceive_batch;
        private System.Windows.Forms.ToolStripMenuItem 批量领取保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 批量领取暂存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton btnExportSign;
        private System.Windows.Forms.ToolStripMenuItem 导出全部ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 导出选择的数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印预览ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
    }
}
