namespace ZrProcess
{
    partial class FormProcessData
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbTopCount = new System.Windows.Forms.ToolStripComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblInspectID = new System.Windows.Forms.Label();
            this.txbInspectID = new System.Windows.Forms.TextBox();
            this.lblReportID = new System.Windows.Forms.Label();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.dtp检验To = new System.Windows.Forms.DateTimePicker();
            this.dtp检验From = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.cmb资质类型 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp委托To = new System.Windows.Forms.DateTimePicker();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnCheckLog = new System.Windows.Forms.ToolStripButton();
            this.btnTempReport = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1120, 548);
            this.splitContainer1.SplitterDistance = 282;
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
            this.lorvoVel1.Location = new System.Drawing.Point(0, 0);
            this.lorvoVel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(282, 548);
            this.lorvoVel1.TabIndex = 2;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 89);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(834, 434);
            this.dgvData.TabIndex = 122;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cmbTopCount});
            this.toolStrip1.Location = new System.Drawing.Point(0, 523);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(834, 25);
            this.toolStrip1.TabIndex = 121;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel1.Text = "显示条数";
            // 
            // cmbTopCount
            // 
            this.cmbTopCount.BackColor = System.Drawing.SystemColors.Control;
            this.cmbTopCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cmbTopCount.Items.AddRange(new object[] {
            "20",
            "200",
            "500",
            "1000",
            "2000"});
            this.cmbTopCount.Name = "cmbTopCount";
            this.cmbTopCount.Size = new System.Drawing.Size(121, 25);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblInspectID);
            this.panel1.Controls.Add(this.txbInspectID);
            this.panel1.Controls.Add(this.lblReportID);
            this.panel1.Controls.Add(this.txbReportID);
            this.panel1.Controls.Add(this.dtp检验To);
            this.panel1.Controls.Add(this.dtp检验From);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txbTrustID);
            this.panel1.Controls.Add(this.cmb资质类型);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtp委托To);
            this.panel1.Controls.Add(this.dtp委托From);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txbSampleID);
            this.panel1.Controls.Add(this.cmbStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 55);
            this.panel1.TabIndex = 118;
            // 
            // lblInspectID
            // 
            this.lblInspectID.AutoSize = true;
            this.lblInspectID.Location = new System.Drawing.Point(295, 35);
            this.lblInspectID.Name = "lblInspectID";
            this.lblInspectID.Size = new System.Drawing.Size(53, 12);
            this.lblInspectID.TabIndex = 134;
            this.lblInspectID.Text = "送检编号";
            this.lblInspectID.Visible = false;
            // 
            // txbInspectID
            // 
            this.txbInspectID.Location = new System.Drawing.Point(348, 31);
            this.txbInspectID.Name = "txbInspectID";
            this.txbInspectID.Size = new System.Drawing.Size(93, 21);
            this.txbInspectID.TabIndex = 133;
            this.txbInspectID.Visible = false;
            // 
            // lblReportID
            // 
            this.lblReportID.AutoSize = true;
            this.lblReportID.Location = new System.Drawing.Point(147, 35);
            this.lblReportID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReportID.Name = "lblReportID";
            this.lblReportID.Size = new System.Drawing.Size(53, 12);
            this.lblReportID.TabIndex = 130;
            this.lblReportID.Text = "报告编号";
            this.lblReportID.Visible = false;
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(203, 31);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(88, 21);
            this.txbReportID.TabIndex = 131;
            this.txbReportID.Visible = false;
            // 
            // dtp检验To
            // 
            this.dtp检验To.Checked = false;
            this.dtp检验To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp检验To.Location = new System.Drawing.Point(611, 30);
            this.dtp检验To.Name = "dtp检验To";
            this.dtp检验To.ShowCheckBox = true;
            this.dtp检验To.Size = new System.Drawing.Size(98, 21);
            this.dtp检验To.TabIndex = 126;
            // 
            // dtp检验From
            // 
            this.dtp检验From.Checked = false;
            this.dtp检验From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp检验From.Location = new System.Drawing.Point(493, 30);
            this.dtp检验From.Name = "dtp检验From";
            this.dtp检验From.ShowCheckBox = true;
            this.dtp检验From.Size = new System.Drawing.Size(100, 21);
            this.dtp检验From.TabIndex = 127;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(441, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 128;
            this.label5.Text = "检验日期";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(593, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 129;
            this.label6.Text = "—";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 34);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 124;
            this.label4.Text = "委托编号";
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(57, 30);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(87, 21);
            this.txbTrustID.TabIndex = 125;
            // 
            // cmb资质类型
            // 
            this.cmb资质类型.FormattingEnabled = true;
            this.cmb资质类型.Location = new System.Drawing.Point(348, 5);
            this.cmb资质类型.Name = "cmb资质类型";
            this.cmb资质类型.Size = new System.Drawing.Size(93, 20);
            this.cmb资质类型.TabIndex = 123;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(296, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 122;
            this.label3.Text = "资质类型";
            // 
            // dtp委托To
            // 
            this.dtp委托To.Checked = false;
            this.dtp委托To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托To.Location = new System.Drawing.Point(611, 5);
            this.dtp委托To.Name = "dtp委托To";
            this.dtp委托To.ShowCheckBox = true;
            this.dtp委托To.Size = new System.Drawing.Size(98, 21);
            this.dtp委托To.TabIndex = 118;
            // 
            // dtp委托From
            // 
            this.dtp委托From.Checked = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托From.Location = new System.Drawing.Point(493, 5);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.ShowCheckBox = true;
            this.dtp委托From.Size = new System.Drawing.Size(100, 21);
            this.dtp委托From.TabIndex = 119;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(441, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 120;
            this.label9.Text = "委托日期";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(593, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 121;
            this.label11.Text = "—";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(753, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(69, 29);
            this.btnSearch.TabIndex = 117;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 57;
            this.label2.Text = "样品编号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(147, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 116;
            this.label1.Text = "试验状态";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(57, 5);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(87, 21);
            this.txbSampleID.TabIndex = 58;
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(203, 5);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(88, 20);
            this.cmbStatus.TabIndex = 115;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnOpen,
            this.btnCheckLog,
            this.btnTempReport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(834, 34);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(44, 31);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(44, 31);
            this.btnOpen.Text = "处理";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCheckLog
            // 
            this.btnCheckLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckLog.Name = "btnCheckLog";
            this.btnCheckLog.Size = new System.Drawing.Size(76, 31);
            this.btnCheckLog.Text = "检测日志";
            this.btnCheckLog.Click += new System.EventHandler(this.btnCheckLog_Click);
            // 
            // btnTempReport
            // 
            this.btnTempReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTempReport.Name = "btnTempReport";
            this.btnTempReport.Size = new System.Drawing.Size(108, 31);
            this.btnTempReport.Text = "出具临时报告";
            this.btnTempReport.Visible = false;
            this.btnTempReport.Click += new System.EventHandler(this.btnTempReport_Click);
            // 
            // FormProcessData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 548);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormProcessData";
            this.Text = "待试验项目";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolStripButton btnTempReport;
        private System.Windows.Forms.ToolStripButton btnCheckLog;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtp委托To;
        private System.Windows.Forms.DateTimePicker dtp委托From;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb资质类型;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.DateTimePicker dtp检验To;
        private System.Windows.Forms.DateTimePicker dtp检验From;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cmbTopCount;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.Label lblReportID;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Label lblInspectID;
        private System.Windows.Forms.TextBox txbInspectID;
    }
}
