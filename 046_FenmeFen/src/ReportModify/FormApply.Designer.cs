namespace FenmeFen.ReportModify {
    partial class FormApply {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnPost = new System.Windows.Forms.ToolStripButton();
            this.btnReGetBookMark = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txbZrCodeName = new System.Windows.Forms.TextBox();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbTrustOGR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbModifyReason = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnUploadAtta = new System.Windows.Forms.Button();
            this.lblAttaName = new System.Windows.Forms.Label();
            this.cmbReasonClassify = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbModifyMode = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label9 = new System.Windows.Forms.Label();
            this.ckbIsCharge = new System.Windows.Forms.CheckBox();
            this.txbAmount = new System.Windows.Forms.TextBox();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPost,
            this.btnReGetBookMark});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(900, 37);
            this.toolStripOperate.TabIndex = 55;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnPost
            // 
            this.btnPost.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(36, 34);
            this.btnPost.Text = "提交";
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnReGetBookMark
            // 
            this.btnReGetBookMark.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnReGetBookMark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReGetBookMark.Name = "btnReGetBookMark";
            this.btnReGetBookMark.Size = new System.Drawing.Size(144, 34);
            this.btnReGetBookMark.Text = "重新获取申请单模板书签";
            this.btnReGetBookMark.Click += new System.EventHandler(this.btnReGetBookMark_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 56;
            this.label1.Text = "检测项目";
            // 
            // txbZrCodeName
            // 
            this.txbZrCodeName.BackColor = System.Drawing.SystemColors.Info;
            this.txbZrCodeName.Location = new System.Drawing.Point(101, 50);
            this.txbZrCodeName.Name = "txbZrCodeName";
            this.txbZrCodeName.ReadOnly = true;
            this.txbZrCodeName.Size = new System.Drawing.Size(203, 21);
            this.txbZrCodeName.TabIndex = 57;
            // 
            // txbTrustID
            // 
            this.txbTrustID.BackColor = System.Drawing.SystemColors.Info;
            this.txbTrustID.Location = new System.Drawing.Point(101, 80);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.ReadOnly = true;
            this.txbTrustID.Size = new System.Drawing.Size(203, 21);
            this.txbTrustID.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 58;
            this.label2.Text = "委托编号";
            // 
            // txbReportID
            // 
            this.txbReportID.BackColor = System.Drawing.SystemColors.Info;
            this.txbReportID.Location = new System.Drawing.Point(403, 50);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.ReadOnly = true;
            this.txbReportID.Size = new System.Drawing.Size(203, 21);
            this.txbReportID.TabIndex = 61;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(344, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 60;
            this.label3.Text = "报告编号";
            // 
            // txbTrustOGR
            // 
            this.txbTrustOGR.BackColor = System.Drawing.SystemColors.Info;
            this.txbTrustOGR.Location = new System.Drawing.Point(101, 110);
            this.txbTrustOGR.Name = "txbTrustOGR";
            this.txbTrustOGR.ReadOnly = true;
            this.txbTrustOGR.Size = new System.Drawing.Size(505, 21);
            this.txbTrustOGR.TabIndex = 63;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 62;
            this.label4.Text = "委托单位";
            // 
            // txbModifyReason
            // 
            this.txbModifyReason.Location = new System.Drawing.Point(101, 199);
            this.txbModifyReason.Multiline = true;
            this.txbModifyReason.Name = "txbModifyReason";
            this.txbModifyReason.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbModifyReason.Size = new System.Drawing.Size(505, 173);
            this.txbModifyReason.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 64;
            this.label5.Text = "修改原因及内容";
            // 
            // btnUploadAtta
            // 
            this.btnUploadAtta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUploadAtta.Location = new System.Drawing.Point(103, 383);
            this.btnUploadAtta.Name = "btnUploadAtta";
            this.btnUploadAtta.Size = new System.Drawing.Size(75, 37);
            this.btnUploadAtta.TabIndex = 66;
            this.btnUploadAtta.Text = "上传附件";
            this.btnUploadAtta.UseVisualStyleBackColor = true;
            this.btnUploadAtta.Click += new System.EventHandler(this.btnUploadAtta_Click);
            // 
            // lblAttaName
            // 
            this.lblAttaName.AutoSize = true;
            this.lblAttaName.Location = new System.Drawing.Point(187, 394);
            this.lblAttaName.Name = "lblAttaName";
            this.lblAttaName.Size = new System.Drawing.Size(0, 12);
            this.lblAttaName.TabIndex = 67;
            // 
            // cmbReasonClassify
            // 
            this.cmbReasonClassify.FormattingEnabled = true;
            this.cmbReasonClassify.Location = new System.Drawing.Point(101, 141);
            this.cmbReasonClassify.Name = "cmbReasonClassify";
            this.cmbReasonClassify.Size = new System.Drawing.Size(203, 20);
            this.cmbReasonClassify.TabIndex = 68;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 69;
            this.label6.Text = "原因类别 ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(344, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 71;
            this.label7.Text = "修改模式";
            // 
            // cmbModifyMode
            // 
            this.cmbModifyMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModifyMode.FormattingEnabled = true;
            this.cmbModifyMode.Location = new System.Drawing.Point(403, 141);
            this.cmbModifyMode.Name = "cmbModifyMode";
            this.cmbModifyMode.Size = new System.Drawing.Size(203, 20);
            this.cmbModifyMode.TabIndex = 70;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dataGridView1.Location = new System.Drawing.Point(639, 37);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(261, 390);
            this.dataGridView1.TabIndex = 75;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "书签";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 130;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "书签内容";
            this.Column2.Name = "Column2";
            this.Column2.Width = 120;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.Info;
            this.label9.Dock = System.Windows.Forms.DockStyle.Right;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(616, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 390);
            this.label9.TabIndex = 76;
            this.label9.Text = "申\r\n\r\n请\r\n\r\n单\r\n\r\n数\r\n\r\n据\r\n";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckbIsCharge
            // 
            this.ckbIsCharge.AutoSize = true;
            this.ckbIsCharge.Checked = true;
            this.ckbIsCharge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbIsCharge.Location = new System.Drawing.Point(29, 171);
            this.ckbIsCharge.Name = "ckbIsCharge";
            this.ckbIsCharge.Size = new System.Drawing.Size(72, 16);
            this.ckbIsCharge.TabIndex = 77;
            this.ckbIsCharge.Text = "收费金额";
            this.ckbIsCharge.UseVisualStyleBackColor = true;
            this.ckbIsCharge.CheckedChanged += new System.EventHandler(this.ckbIsCharge_CheckedChanged);
            // 
            // txbAmount
            // 
            this.txbAmount.Location = new System.Drawing.Point(101, 169);
            this.txbAmount.Name = "txbAmount";
            this.txbAmount.Size = new System.Drawing.Size(203, 21);
            this.txbAmount.TabIndex = 79;
            // 
            // txbProjectName
            // 
            this.txbProjectName.BackColor = System.Drawing.SystemColors.Info;
            this.txbProjectName.Location = new System.Drawing.Point(403, 80);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.ReadOnly = true;
            this.txbProjectName.Size = new System.Drawing.Size(203, 21);
            this.txbProjectName.TabIndex = 81;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(344, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 80;
            this.label8.Text = "工程名称";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(307, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 82;
            this.label10.Text = "F11";
            // 
            // FormApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 427);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txbProjectName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txbAmount);
            this.Controls.Add(this.ckbIsCharge);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbModifyMode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbReasonClassify);
            this.Controls.Add(this.lblAttaName);
            this.Controls.Add(this.btnUploadAtta);
            this.Controls.Add(this.txbModifyReason);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbTrustOGR);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbReportID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbTrustID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbZrCodeName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormApply";
            this.Text = "修改报告 - 申请";
            this.Load += new System.EventHandler(this.FormApply_Load);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnPost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbZrCodeName;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbTrustOGR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbModifyReason;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnUploadAtta;
        private System.Windows.Forms.Label lblAttaName;
        private System.Windows.Forms.ComboBox cmbReasonClassify;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbModifyMode;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStripButton btnReGetBookMark;
        private System.Windows.Forms.CheckBox ckbIsCharge;
        private System.Windows.Forms.TextBox txbAmount;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
    }
}
