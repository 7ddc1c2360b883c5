namespace FenmeFen.ReportTotalWithOtherDB
{
    partial class FormReportList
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txbTrustOrg = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpReportCreateTo = new System.Windows.Forms.DateTimePicker();
            this.dtpReportCreateFrom = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp委托To = new System.Windows.Forms.DateTimePicker();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectCheckClass = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txbCheckClass = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.cmbSite = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnViewReport = new System.Windows.Forms.ToolStripButton();
            this.btnViewTrustFile = new System.Windows.Forms.ToolStripButton();
            this.btnViewTrustFileAtta = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            this.splitContainer1.Panel1.Controls.Add(this.txbTrustOrg);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.txbProjectName);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.dtpReportCreateTo);
            this.splitContainer1.Panel1.Controls.Add(this.dtpReportCreateFrom);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托To);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托From);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txbReportID);
            this.splitContainer1.Panel1.Controls.Add(this.cmbSite);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1199, 538);
            this.splitContainer1.SplitterDistance = 301;
            this.splitContainer1.TabIndex = 74;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(68, 272);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(120, 29);
            this.btnQuery.TabIndex = 132;
            this.btnQuery.Text = "获取站点报告数据";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txbTrustOrg
            // 
            this.txbTrustOrg.Location = new System.Drawing.Point(70, 124);
            this.txbTrustOrg.Name = "txbTrustOrg";
            this.txbTrustOrg.Size = new System.Drawing.Size(219, 21);
            this.txbTrustOrg.TabIndex = 131;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 127);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 130;
            this.label9.Text = "委托单位";
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(69, 89);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(219, 21);
            this.txbProjectName.TabIndex = 129;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 128;
            this.label5.Text = "工程名称";
            // 
            // dtpReportCreateTo
            // 
            this.dtpReportCreateTo.Checked = false;
            this.dtpReportCreateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReportCreateTo.Location = new System.Drawing.Point(190, 229);
            this.dtpReportCreateTo.Name = "dtpReportCreateTo";
            this.dtpReportCreateTo.ShowCheckBox = true;
            this.dtpReportCreateTo.Size = new System.Drawing.Size(98, 21);
            this.dtpReportCreateTo.TabIndex = 124;
            // 
            // dtpReportCreateFrom
            // 
            this.dtpReportCreateFrom.Checked = false;
            this.dtpReportCreateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReportCreateFrom.Location = new System.Drawing.Point(69, 229);
            this.dtpReportCreateFrom.Name = "dtpReportCreateFrom";
            this.dtpReportCreateFrom.ShowCheckBox = true;
            this.dtpReportCreateFrom.Size = new System.Drawing.Size(100, 21);
            this.dtpReportCreateFrom.TabIndex = 125;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(13, 225);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 32);
            this.label3.TabIndex = 126;
            this.label3.Text = "报告生成日期";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(171, 235);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 127;
            this.label4.Text = "—";
            // 
            // dtp委托To
            // 
            this.dtp委托To.Checked = false;
            this.dtp委托To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托To.Location = new System.Drawing.Point(190, 197);
            this.dtp委托To.Name = "dtp委托To";
            this.dtp委托To.ShowCheckBox = true;
            this.dtp委托To.Size = new System.Drawing.Size(98, 21);
            this.dtp委托To.TabIndex = 120;
            // 
            // dtp委托From
            // 
            this.dtp委托From.Checked = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp委托From.Location = new System.Drawing.Point(69, 194);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.ShowCheckBox = true;
            this.dtp委托From.Size = new System.Drawing.Size(100, 21);
            this.dtp委托From.TabIndex = 121;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 198);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 122;
            this.label7.Text = "委托日期";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(171, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 123;
            this.label8.Text = "—";
            // 
            // btnSelectCheckClass
            // 
            this.btnSelectCheckClass.Location = new System.Drawing.Point(246, 53);
            this.btnSelectCheckClass.Name = "btnSelectCheckClass";
            this.btnSelectCheckClass.Size = new System.Drawing.Size(41, 23);
            this.btnSelectCheckClass.TabIndex = 119;
            this.btnSelectCheckClass.Text = "选择";
            this.btnSelectCheckClass.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 118;
            this.label6.Text = "检测项目";
            // 
            // txbCheckClass
            // 
            this.txbCheckClass.Location = new System.Drawing.Point(69, 54);
            this.txbCheckClass.Name = "txbCheckClass";
            this.txbCheckClass.ReadOnly = true;
            this.txbCheckClass.Size = new System.Drawing.Size(158, 21);
            this.txbCheckClass.TabIndex = 117;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 116;
            this.label2.Text = "站点名称";
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(69, 159);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(219, 21);
            this.txbReportID.TabIndex = 0;
            // 
            // cmbSite
            // 
            this.cmbSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSite.FormattingEnabled = true;
            this.cmbSite.Location = new System.Drawing.Point(68, 20);
            this.cmbSite.Name = "cmbSite";
            this.cmbSite.Size = new System.Drawing.Size(219, 20);
            this.cmbSite.TabIndex = 115;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 163);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "报告编号";
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 40);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(894, 498);
            this.dgvData.TabIndex = 74;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnViewReport,
            this.btnViewTrustFile,
            this.btnViewTrustFileAtta});
            this.toolStripOperate.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(894, 40);
            this.toolStripOperate.TabIndex = 72;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnViewReport
            // 
            this.btnViewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Size = new System.Drawing.Size(76, 37);
            this.btnViewReport.Text = "查看报告";
            this.btnViewReport.Click += new System.EventHandler(this.btnViewReport_Click);
            // 
            // btnViewTrustFile
            // 
            this.btnViewTrustFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewTrustFile.Name = "btnViewTrustFile";
            this.btnViewTrustFile.Size = new System.Drawing.Size(92, 37);
            this.btnViewTrustFile.Text = "查看委托书";
            this.btnViewTrustFile.Click += new System.EventHandler(this.btnViewTrustFile_Click);
            // 
            // btnViewTrustFileAtta
            // 
            this.btnViewTrustFileAtta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewTrustFileAtta.Name = "btnViewTrustFileAtta";
            this.btnViewTrustFileAtta.Size = new System.Drawing.Size(124, 37);
            this.btnViewTrustFileAtta.Text = "查看委托书附件";
            this.btnViewTrustFileAtta.Click += new System.EventHandler(this.btnViewTrustFileAtta_Click);
            // 
            // FormReportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1199, 538);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormReportList";
            this.Text = "其他分站报告";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.ComboBox cmbSite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnViewReport;
        private System.Windows.Forms.ToolStripButton btnViewTrustFile;
        private System.Windows.Forms.ToolStripButton btnViewTrustFileAtta;
        private System.Windows.Forms.Button btnSelectCheckClass;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.DateTimePicker dtp委托To;
        private System.Windows.Forms.DateTimePicker dtp委托From;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpReportCreateTo;
        private System.Windows.Forms.DateTimePicker dtpReportCreateFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbTrustOrg;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnQuery;
    }
}
