namespace ZrTrialTaskManage.GroupLeaderAllot
{
    partial class FormTrustCommonInfo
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTrustCommonInfo));
            dataGridView1 = new System.Windows.Forms.DataGridView();
            label2 = new System.Windows.Forms.Label();
            btnQuery = new System.Windows.Forms.ToolStripButton();
            txbConstructDepartmentName = new System.Windows.Forms.TextBox();
            txbTrustID = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            dtpTrustDateStart = new System.Windows.Forms.DateTimePicker();
            toolStripOperate = new System.Windows.Forms.ToolStrip();
            btnChangeShow = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            btnAllot = new System.Windows.Forms.ToolStripButton();
            dtpTrustDateEnd = new System.Windows.Forms.DateTimePicker();
            winFormPager1 = new ZrDbComponent.WinFormPager();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser(components);
            panel1 = new System.Windows.Forms.Panel();
            cmbAllotStatus = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            txbSampleID = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            chb委托 = new System.Windows.Forms.CheckBox();
            label6 = new System.Windows.Forms.Label();
            txbTrustDepartmentName = new System.Windows.Forms.TextBox();
            txbProjectName = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            txbProjectCode = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txbReportID = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(0, 125);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 23;
            dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new System.Drawing.Size(931, 419);
            dataGridView1.TabIndex = 97;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label2.Location = new System.Drawing.Point(635, 37);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 12);
            label2.TabIndex = 127;
            label2.Text = "施工单位";
            // 
            // btnQuery
            // 
            btnQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(44, 32);
            btnQuery.Text = "查询";
            btnQuery.Click += btnQuery_Click;
            // 
            // txbConstructDepartmentName
            // 
            txbConstructDepartmentName.BackColor = System.Drawing.SystemColors.Window;
            txbConstructDepartmentName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            txbConstructDepartmentName.Location = new System.Drawing.Point(691, 34);
            txbConstructDepartmentName.Name = "txbConstructDepartmentName";
            txbConstructDepartmentName.Size = new System.Drawing.Size(220, 21);
            txbConstructDepartmentName.TabIndex = 128;
            // 
            // txbTrustID
            // 
            txbTrustID.Location = new System.Drawing.Point(62, 7);
            txbTrustID.Name = "txbTrustID";
            txbTrustID.Size = new System.Drawing.Size(120, 21);
            txbTrustID.TabIndex = 113;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 11);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 112;
            label1.Text = "委托编号";
            // 
            // dtpTrustDateStart
            // 
            dtpTrustDateStart.CustomFormat = "yyyy-MM-dd";
            dtpTrustDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpTrustDateStart.Location = new System.Drawing.Point(691, 8);
            dtpTrustDateStart.Name = "dtpTrustDateStart";
            dtpTrustDateStart.Size = new System.Drawing.Size(105, 21);
            dtpTrustDateStart.TabIndex = 125;
            // 
            // toolStripOperate
            // 
            toolStripOperate.AutoSize = false;
            toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnChangeShow, toolStripSeparator3, btnQuery, btnAllot });
            toolStripOperate.Location = new System.Drawing.Point(0, 0);
            toolStripOperate.Name = "toolStripOperate";
            toolStripOperate.Size = new System.Drawing.Size(931, 35);
            toolStripOperate.TabIndex = 92;
            toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnChangeShow.Name = "btnChangeShow";
            btnChangeShow.Size = new System.Drawing.Size(44, 32);
            btnChangeShow.Text = "隐藏";
            btnChangeShow.Click += btnChangeShow_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // btnAllot
            // 
            btnAllot.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnAllot.Name = "btnAllot";
            btnAllot.Size = new System.Drawing.Size(44, 32);
            btnAllot.Text = "分配";
            btnAllot.Click += btnAllot_Click;
            // 
            // dtpTrustDateEnd
            // 
            dtpTrustDateEnd.CustomFormat = "yyyy-MM-dd";
            dtpTrustDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpTrustDateEnd.Location = new System.Drawing.Point(806, 8);
            dtpTrustDateEnd.Name = "dtpTrustDateEnd";
            dtpTrustDateEnd.Size = new System.Drawing.Size(105, 21);
            dtpTrustDateEnd.TabIndex = 126;
            // 
            // winFormPager1
            // 
            winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            winFormPager1.BackgroundImage = (System.Drawing.Image)resources.GetObject("winFormPager1.BackgroundImage");
            winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            winFormPager1.Location = new System.Drawing.Point(0, 544);
            winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            winFormPager1.Name = "winFormPager1";
            winFormPager1.PageIndex = 0;
            winFormPager1.RecordCount = 0;
            winFormPager1.Size = new System.Drawing.Size(931, 27);
            winFormPager1.TabIndex = 96;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(checkClassTreeForUser1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(dataGridView1);
            splitContainer1.Panel2.Controls.Add(winFormPager1);
            splitContainer1.Panel2.Controls.Add(panel1);
            splitContainer1.Panel2.Controls.Add(toolStripOperate);
            splitContainer1.Size = new System.Drawing.Size(1268, 571);
            splitContainer1.SplitterDistance = 333;
            splitContainer1.TabIndex = 2;
            // 
            // checkClassTreeForUser1
            // 
            checkClassTreeForUser1.BackColor = System.Drawing.Color.White;
            checkClassTreeForUser1.Dock = System.Windows.Forms.DockStyle.Fill;
            checkClassTreeForUser1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            checkClassTreeForUser1.IsNotShowConditionPanel = false;
            checkClassTreeForUser1.IsShowConditionPanel = false;
            checkClassTreeForUser1.IsUserDefinitionClickEvent = false;
            checkClassTreeForUser1.Location = new System.Drawing.Point(0, 0);
            checkClassTreeForUser1.Margin = new System.Windows.Forms.Padding(2);
            checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            checkClassTreeForUser1.Size = new System.Drawing.Size(333, 571);
            checkClassTreeForUser1.TabIndex = 6;
            checkClassTreeForUser1.TupleZRCodePermission = null;
            // 
            // panel1
            // 
            panel1.Controls.Add(txbReportID);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(cmbAllotStatus);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(txbSampleID);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(txbConstructDepartmentName);
            panel1.Controls.Add(txbTrustID);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(dtpTrustDateStart);
            panel1.Controls.Add(dtpTrustDateEnd);
            panel1.Controls.Add(chb委托);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(txbTrustDepartmentName);
            panel1.Controls.Add(txbProjectName);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(txbProjectCode);
            panel1.Controls.Add(label4);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 35);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(931, 90);
            panel1.TabIndex = 94;
            // 
            // cmbAllotStatus
            // 
            cmbAllotStatus.BackColor = System.Drawing.SystemColors.Window;
            cmbAllotStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbAllotStatus.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            cmbAllotStatus.Items.AddRange(new object[] { "全部", "已分配", "未分配" });
            cmbAllotStatus.Location = new System.Drawing.Point(523, 34);
            cmbAllotStatus.Name = "cmbAllotStatus";
            cmbAllotStatus.Size = new System.Drawing.Size(75, 20);
            cmbAllotStatus.TabIndex = 132;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label7.Location = new System.Drawing.Point(468, 38);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(53, 12);
            label7.TabIndex = 131;
            label7.Text = "分配情况";
            // 
            // txbSampleID
            // 
            txbSampleID.BackColor = System.Drawing.SystemColors.Window;
            txbSampleID.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            txbSampleID.Location = new System.Drawing.Point(62, 34);
            txbSampleID.Name = "txbSampleID";
            txbSampleID.Size = new System.Drawing.Size(120, 21);
            txbSampleID.TabIndex = 130;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label3.Location = new System.Drawing.Point(7, 38);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(53, 12);
            label3.TabIndex = 129;
            label3.Text = "样品编号";
            // 
            // chb委托
            // 
            chb委托.AutoSize = true;
            chb委托.BackColor = System.Drawing.Color.Transparent;
            chb委托.ForeColor = System.Drawing.Color.Black;
            chb委托.Location = new System.Drawing.Point(618, 11);
            chb委托.Name = "chb委托";
            chb委托.Size = new System.Drawing.Size(72, 16);
            chb委托.TabIndex = 124;
            chb委托.Text = "委托日期";
            chb委托.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            chb委托.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label6.Location = new System.Drawing.Point(190, 38);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(53, 12);
            label6.TabIndex = 118;
            label6.Text = "委托单位";
            // 
            // txbTrustDepartmentName
            // 
            txbTrustDepartmentName.BackColor = System.Drawing.SystemColors.Window;
            txbTrustDepartmentName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            txbTrustDepartmentName.Location = new System.Drawing.Point(246, 34);
            txbTrustDepartmentName.Name = "txbTrustDepartmentName";
            txbTrustDepartmentName.Size = new System.Drawing.Size(202, 21);
            txbTrustDepartmentName.TabIndex = 123;
            // 
            // txbProjectName
            // 
            txbProjectName.BackColor = System.Drawing.SystemColors.Window;
            txbProjectName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            txbProjectName.Location = new System.Drawing.Point(246, 7);
            txbProjectName.Name = "txbProjectName";
            txbProjectName.Size = new System.Drawing.Size(202, 21);
            txbProjectName.TabIndex = 121;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label5.Location = new System.Drawing.Point(190, 11);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 12);
            label5.TabIndex = 117;
            label5.Text = "工程名称";
            // 
            // txbProjectCode
            // 
            txbProjectCode.BackColor = System.Drawing.SystemColors.Window;
            txbProjectCode.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            txbProjectCode.Location = new System.Drawing.Point(523, 7);
            txbProjectCode.Name = "txbProjectCode";
            txbProjectCode.Size = new System.Drawing.Size(75, 21);
            txbProjectCode.TabIndex = 120;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label4.Location = new System.Drawing.Point(468, 11);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(53, 12);
            label4.TabIndex = 116;
            label4.Text = "工程代码";
            // 
            // txbReportID
            // 
            txbReportID.BackColor = System.Drawing.SystemColors.Window;
            txbReportID.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            txbReportID.Location = new System.Drawing.Point(62, 61);
            txbReportID.Name = "txbReportID";
            txbReportID.Size = new System.Drawing.Size(120, 21);
            txbReportID.TabIndex = 134;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label8.Location = new System.Drawing.Point(7, 65);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(53, 12);
            label8.TabIndex = 133;
            label8.Text = "报告编号";
            // 
            // FormTrustCommonInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1268, 571);
            Controls.Add(splitContainer1);
            Location = new System.Drawing.Point(0, 0);
            Name = "FormTrustCommonInfo";
            Text = "任务分配";
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            toolStripOperate.ResumeLayout(false);
            toolStripOperate.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton btnQuery;
        public System.Windows.Forms.TextBox txbConstructDepartmentName;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtpTrustDateStart;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        public System.Windows.Forms.DateTimePicker dtpTrustDateEnd;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser checkClassTreeForUser1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.CheckBox chb委托;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txbTrustDepartmentName;
        public System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txbProjectCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnAllot;
        public System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cmbAllotStatus;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Label label8;
    }
}
