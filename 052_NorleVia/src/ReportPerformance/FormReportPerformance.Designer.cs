namespace NorleVia.ReportPerformance
{
    partial class FormReportPerformance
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txbDept = new System.Windows.Forms.TextBox();
            this.btnSelectDept = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txbUnitPrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbCheckOtherPersonID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCheckOtherPerson = new System.Windows.Forms.TextBox();
            this.btnSelectOtherPerson = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp绩效汇总 = new System.Windows.Forms.TabPage();
            this.tp绩效明细 = new System.Windows.Forms.TabPage();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnMark = new System.Windows.Forms.ToolStripButton();
            this.dgvDataTotal = new RowMergeView();
            this.btnClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tp绩效汇总.SuspendLayout();
            this.tp绩效明细.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataTotal)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnClear);
            this.splitContainer2.Panel1.Controls.Add(this.txbDept);
            this.splitContainer2.Panel1.Controls.Add(this.btnSelectDept);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.txbUnitPrice);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.txbCheckOtherPersonID);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1.Controls.Add(this.txbCheckOtherPerson);
            this.splitContainer2.Panel1.Controls.Add(this.btnSelectOtherPerson);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.dtpFrom);
            this.splitContainer2.Panel1.Controls.Add(this.dtpTo);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.btnQuery);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer2.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer2.Size = new System.Drawing.Size(1203, 635);
            this.splitContainer2.SplitterDistance = 313;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 154;
            // 
            // txbDept
            // 
            this.txbDept.Location = new System.Drawing.Point(88, 44);
            this.txbDept.Name = "txbDept";
            this.txbDept.ReadOnly = true;
            this.txbDept.Size = new System.Drawing.Size(157, 21);
            this.txbDept.TabIndex = 908;
            // 
            // btnSelectDept
            // 
            this.btnSelectDept.Location = new System.Drawing.Point(249, 43);
            this.btnSelectDept.Name = "btnSelectDept";
            this.btnSelectDept.Size = new System.Drawing.Size(41, 23);
            this.btnSelectDept.TabIndex = 907;
            this.btnSelectDept.Text = "选择";
            this.btnSelectDept.UseVisualStyleBackColor = true;
            this.btnSelectDept.Click += new System.EventHandler(this.btnSelectDept_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 906;
            this.label4.Text = "统计部门";
            // 
            // txbUnitPrice
            // 
            this.txbUnitPrice.Location = new System.Drawing.Point(88, 73);
            this.txbUnitPrice.Name = "txbUnitPrice";
            this.txbUnitPrice.ReadOnly = true;
            this.txbUnitPrice.Size = new System.Drawing.Size(158, 21);
            this.txbUnitPrice.TabIndex = 905;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 904;
            this.label3.Text = "一份报告单价";
            // 
            // txbCheckOtherPersonID
            // 
            this.txbCheckOtherPersonID.Location = new System.Drawing.Point(87, 212);
            this.txbCheckOtherPersonID.Name = "txbCheckOtherPersonID";
            this.txbCheckOtherPersonID.ReadOnly = true;
            this.txbCheckOtherPersonID.Size = new System.Drawing.Size(63, 21);
            this.txbCheckOtherPersonID.TabIndex = 903;
            this.txbCheckOtherPersonID.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 902;
            this.label2.Text = "加班外出日期";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 901;
            this.label1.Text = "报告批准日期";
            // 
            // txbCheckOtherPerson
            // 
            this.txbCheckOtherPerson.Location = new System.Drawing.Point(88, 15);
            this.txbCheckOtherPerson.Name = "txbCheckOtherPerson";
            this.txbCheckOtherPerson.ReadOnly = true;
            this.txbCheckOtherPerson.Size = new System.Drawing.Size(157, 21);
            this.txbCheckOtherPerson.TabIndex = 181;
            // 
            // btnSelectOtherPerson
            // 
            this.btnSelectOtherPerson.Location = new System.Drawing.Point(249, 14);
            this.btnSelectOtherPerson.Name = "btnSelectOtherPerson";
            this.btnSelectOtherPerson.Size = new System.Drawing.Size(41, 23);
            this.btnSelectOtherPerson.TabIndex = 180;
            this.btnSelectOtherPerson.Text = "选择";
            this.btnSelectOtherPerson.UseVisualStyleBackColor = true;
            this.btnSelectOtherPerson.Click += new System.EventHandler(this.btnSelectOtherPerson_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 176;
            this.label8.Text = "试验人员";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(88, 110);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(81, 21);
            this.dtpFrom.TabIndex = 149;
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "yyyy-MM-dd";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(180, 110);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(81, 21);
            this.dtpTo.TabIndex = 150;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(169, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 152;
            this.label5.Text = "-";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(67, 152);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(81, 23);
            this.btnQuery.TabIndex = 148;
            this.btnQuery.Text = "统计";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tp绩效汇总);
            this.tabControl1.Controls.Add(this.tp绩效明细);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 37);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(888, 598);
            this.tabControl1.TabIndex = 143;
            // 
            // tp绩效汇总
            // 
            this.tp绩效汇总.Controls.Add(this.dgvDataTotal);
            this.tp绩效汇总.Location = new System.Drawing.Point(4, 22);
            this.tp绩效汇总.Name = "tp绩效汇总";
            this.tp绩效汇总.Padding = new System.Windows.Forms.Padding(3);
            this.tp绩效汇总.Size = new System.Drawing.Size(880, 572);
            this.tp绩效汇总.TabIndex = 0;
            this.tp绩效汇总.Text = "绩效汇总";
            this.tp绩效汇总.UseVisualStyleBackColor = true;
            // 
            // tp绩效明细
            // 
            this.tp绩效明细.Controls.Add(this.dgvData);
            this.tp绩效明细.Location = new System.Drawing.Point(4, 22);
            this.tp绩效明细.Name = "tp绩效明细";
            this.tp绩效明细.Padding = new System.Windows.Forms.Padding(3);
            this.tp绩效明细.Size = new System.Drawing.Size(880, 572);
            this.tp绩效明细.TabIndex = 1;
            this.tp绩效明细.Text = "绩效明细";
            this.tp绩效明细.UseVisualStyleBackColor = true;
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
            this.dgvData.Size = new System.Drawing.Size(874, 566);
            this.dgvData.TabIndex = 103;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExport,
            this.btnMark});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(888, 37);
            this.toolStripOperate.TabIndex = 142;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(44, 34);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnMark
            // 
            this.btnMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMark.Name = "btnMark";
            this.btnMark.Size = new System.Drawing.Size(108, 34);
            this.btnMark.Text = "标记为已统计";
            this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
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
            this.dgvDataTotal.Size = new System.Drawing.Size(874, 566);
            this.dgvDataTotal.TabIndex = 147;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(154, 152);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(107, 23);
            this.btnClear.TabIndex = 909;
            this.btnClear.Text = "清空部门人员";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // FormReportPerformance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1203, 635);
            this.Controls.Add(this.splitContainer2);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormReportPerformance";
            this.Text = "报告绩效汇总统计";
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tp绩效汇总.ResumeLayout(false);
            this.tp绩效明细.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataTotal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.DateTimePicker dtpTo;
        public System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbCheckOtherPerson;
        private System.Windows.Forms.Button btnSelectOtherPerson;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp绩效汇总;
        private System.Windows.Forms.TabPage tp绩效明细;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnExport;
        private RowMergeView dgvDataTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbCheckOtherPersonID;
        private System.Windows.Forms.ToolStripButton btnMark;
        private System.Windows.Forms.TextBox txbUnitPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbDept;
        private System.Windows.Forms.Button btnSelectDept;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClear;
    }
}
