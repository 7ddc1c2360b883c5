namespace NorleVia.CheckWorkTimeOut
{
    partial class FormCheckWorkTimeOutApplyEdit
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
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnPost = new System.Windows.Forms.ToolStripButton();
            this.label10 = new System.Windows.Forms.Label();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbReasonClassify = new System.Windows.Forms.ComboBox();
            this.txbModifyReason = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbTrustOGR = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbZrCodeName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbReportAge = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpDueDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDelayDate = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPost});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(755, 37);
            this.toolStripOperate.TabIndex = 56;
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
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(320, 149);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 97;
            this.label10.Text = "F11";
            // 
            // txbProjectName
            // 
            this.txbProjectName.BackColor = System.Drawing.SystemColors.Info;
            this.txbProjectName.Location = new System.Drawing.Point(416, 85);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.ReadOnly = true;
            this.txbProjectName.Size = new System.Drawing.Size(203, 21);
            this.txbProjectName.TabIndex = 96;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(357, 89);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 95;
            this.label8.Text = "工程名称";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(55, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 94;
            this.label6.Text = "原因类别 ";
            // 
            // cmbReasonClassify
            // 
            this.cmbReasonClassify.FormattingEnabled = true;
            this.cmbReasonClassify.Location = new System.Drawing.Point(114, 146);
            this.cmbReasonClassify.Name = "cmbReasonClassify";
            this.cmbReasonClassify.Size = new System.Drawing.Size(203, 20);
            this.cmbReasonClassify.TabIndex = 93;
            // 
            // txbModifyReason
            // 
            this.txbModifyReason.Location = new System.Drawing.Point(114, 215);
            this.txbModifyReason.Multiline = true;
            this.txbModifyReason.Name = "txbModifyReason";
            this.txbModifyReason.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbModifyReason.Size = new System.Drawing.Size(505, 173);
            this.txbModifyReason.TabIndex = 83;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(55, 216);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 92;
            this.label5.Text = "延迟原因";
            // 
            // txbTrustOGR
            // 
            this.txbTrustOGR.BackColor = System.Drawing.SystemColors.Info;
            this.txbTrustOGR.Location = new System.Drawing.Point(114, 115);
            this.txbTrustOGR.Name = "txbTrustOGR";
            this.txbTrustOGR.ReadOnly = true;
            this.txbTrustOGR.Size = new System.Drawing.Size(505, 21);
            this.txbTrustOGR.TabIndex = 91;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(55, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 90;
            this.label4.Text = "委托单位";
            // 
            // txbReportID
            // 
            this.txbReportID.BackColor = System.Drawing.SystemColors.Info;
            this.txbReportID.Location = new System.Drawing.Point(416, 55);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.ReadOnly = true;
            this.txbReportID.Size = new System.Drawing.Size(203, 21);
            this.txbReportID.TabIndex = 89;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(357, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 88;
            this.label3.Text = "报告编号";
            // 
            // txbTrustID
            // 
            this.txbTrustID.BackColor = System.Drawing.SystemColors.Info;
            this.txbTrustID.Location = new System.Drawing.Point(114, 85);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.ReadOnly = true;
            this.txbTrustID.Size = new System.Drawing.Size(203, 21);
            this.txbTrustID.TabIndex = 87;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(55, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 86;
            this.label2.Text = "委托编号";
            // 
            // txbZrCodeName
            // 
            this.txbZrCodeName.BackColor = System.Drawing.SystemColors.Info;
            this.txbZrCodeName.Location = new System.Drawing.Point(114, 55);
            this.txbZrCodeName.Name = "txbZrCodeName";
            this.txbZrCodeName.ReadOnly = true;
            this.txbZrCodeName.Size = new System.Drawing.Size(203, 21);
            this.txbZrCodeName.TabIndex = 85;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 84;
            this.label1.Text = "检测项目";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(357, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 99;
            this.label7.Text = "报告龄期";
            // 
            // cmbReportAge
            // 
            this.cmbReportAge.FormattingEnabled = true;
            this.cmbReportAge.Location = new System.Drawing.Point(416, 146);
            this.cmbReportAge.Name = "cmbReportAge";
            this.cmbReportAge.Size = new System.Drawing.Size(203, 20);
            this.cmbReportAge.TabIndex = 98;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(55, 182);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 100;
            this.label9.Text = "到期日期";
            // 
            // dtpDueDate
            // 
            this.dtpDueDate.Enabled = false;
            this.dtpDueDate.Location = new System.Drawing.Point(114, 178);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new System.Drawing.Size(203, 21);
            this.dtpDueDate.TabIndex = 101;
            // 
            // dtpDelayDate
            // 
            this.dtpDelayDate.Location = new System.Drawing.Point(416, 178);
            this.dtpDelayDate.Name = "dtpDelayDate";
            this.dtpDelayDate.Size = new System.Drawing.Size(203, 21);
            this.dtpDelayDate.TabIndex = 103;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(357, 182);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 102;
            this.label11.Text = "延迟日期";
            // 
            // FormCheckWorkTimeOutApplyEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(755, 425);
            this.Controls.Add(this.dtpDelayDate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dtpDueDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbReportAge);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txbProjectName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbReasonClassify);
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
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormCheckWorkTimeOutApplyEdit";
            this.Text = "报告延迟 - 申请";
            this.Load += new System.EventHandler(this.FormCheckWorkTimeOutApplyEdit_Load);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnPost;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbReasonClassify;
        private System.Windows.Forms.TextBox txbModifyReason;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbTrustOGR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbZrCodeName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbReportAge;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private System.Windows.Forms.DateTimePicker dtpDelayDate;
        private System.Windows.Forms.Label label11;
    }
}
