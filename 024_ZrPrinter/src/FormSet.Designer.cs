namespace ZrPrinter
{
    partial class FormSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSet));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudReportPrintCount = new System.Windows.Forms.NumericUpDown();
            this.cmbPrintType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPrintName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBoxDouble = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.cmbPageSelect2 = new System.Windows.Forms.ComboBox();
            this.cmbPageMode2 = new System.Windows.Forms.ComboBox();
            this.nudToPage1 = new System.Windows.Forms.NumericUpDown();
            this.nudFromPage1 = new System.Windows.Forms.NumericUpDown();
            this.cmbPageSelect1 = new System.Windows.Forms.ComboBox();
            this.cmbPageMode1 = new System.Windows.Forms.ComboBox();
            this.chkDouble = new System.Windows.Forms.CheckBox();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReportPrintCount)).BeginInit();
            this.groupBoxDouble.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromPage1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnClose});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(720, 37);
            this.toolStripOperate.TabIndex = 51;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 34);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 34);
            this.btnClose.Text = "取消";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Location = new System.Drawing.Point(124, 109);
            this.cmbPrinter.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(559, 24);
            this.cmbPrinter.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(345, 153);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 56;
            this.label2.Text = "打印份数";
            // 
            // nudReportPrintCount
            // 
            this.nudReportPrintCount.Location = new System.Drawing.Point(423, 149);
            this.nudReportPrintCount.Margin = new System.Windows.Forms.Padding(4);
            this.nudReportPrintCount.Name = "nudReportPrintCount";
            this.nudReportPrintCount.Size = new System.Drawing.Size(73, 26);
            this.nudReportPrintCount.TabIndex = 57;
            this.nudReportPrintCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbPrintType
            // 
            this.cmbPrintType.FormattingEnabled = true;
            this.cmbPrintType.Location = new System.Drawing.Point(124, 149);
            this.cmbPrintType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPrintType.Name = "cmbPrintType";
            this.cmbPrintType.Size = new System.Drawing.Size(181, 24);
            this.cmbPrintType.TabIndex = 58;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 153);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 59;
            this.label1.Text = "打印方式";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 113);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 60;
            this.label3.Text = "打印机名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(49, 75);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 62;
            this.label4.Text = "打印类型";
            // 
            // cmbPrintName
            // 
            this.cmbPrintName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrintName.FormattingEnabled = true;
            this.cmbPrintName.Location = new System.Drawing.Point(124, 71);
            this.cmbPrintName.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPrintName.Name = "cmbPrintName";
            this.cmbPrintName.Size = new System.Drawing.Size(181, 24);
            this.cmbPrintName.TabIndex = 61;
            this.cmbPrintName.SelectedIndexChanged += new System.EventHandler(this.cmbPrintName_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(33, 292);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(232, 16);
            this.label5.TabIndex = 63;
            this.label5.Text = "逐份打印：按文件逐份进行打印";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(33, 315);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(280, 16);
            this.label6.TabIndex = 64;
            this.label6.Text = "顺序打印：按打印份数逐文件进行打印";
            // 
            // groupBoxDouble
            // 
            this.groupBoxDouble.Controls.Add(this.label9);
            this.groupBoxDouble.Controls.Add(this.label8);
            this.groupBoxDouble.Controls.Add(this.lblPage);
            this.groupBoxDouble.Controls.Add(this.cmbPageSelect2);
            this.groupBoxDouble.Controls.Add(this.cmbPageMode2);
            this.groupBoxDouble.Controls.Add(this.nudToPage1);
            this.groupBoxDouble.Controls.Add(this.nudFromPage1);
            this.groupBoxDouble.Controls.Add(this.cmbPageSelect1);
            this.groupBoxDouble.Controls.Add(this.cmbPageMode1);
            this.groupBoxDouble.Location = new System.Drawing.Point(52, 184);
            this.groupBoxDouble.Name = "groupBoxDouble";
            this.groupBoxDouble.Size = new System.Drawing.Size(631, 90);
            this.groupBoxDouble.TabIndex = 65;
            this.groupBoxDouble.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 62);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(16, 16);
            this.label9.TabIndex = 72;
            this.label9.Text = "2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(35, 29);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 16);
            this.label8.TabIndex = 66;
            this.label8.Text = "1";
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(422, 29);
            this.lblPage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(24, 16);
            this.lblPage.TabIndex = 66;
            this.lblPage.Text = "—";
            // 
            // cmbPageSelect2
            // 
            this.cmbPageSelect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageSelect2.FormattingEnabled = true;
            this.cmbPageSelect2.Items.AddRange(new object[] {
            "无",
            "剩余页"});
            this.cmbPageSelect2.Location = new System.Drawing.Point(202, 58);
            this.cmbPageSelect2.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPageSelect2.Name = "cmbPageSelect2";
            this.cmbPageSelect2.Size = new System.Drawing.Size(122, 24);
            this.cmbPageSelect2.TabIndex = 70;
            // 
            // cmbPageMode2
            // 
            this.cmbPageMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageMode2.FormattingEnabled = true;
            this.cmbPageMode2.Items.AddRange(new object[] {
            "无",
            "单面打印",
            "双面打印"});
            this.cmbPageMode2.Location = new System.Drawing.Point(72, 59);
            this.cmbPageMode2.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPageMode2.Name = "cmbPageMode2";
            this.cmbPageMode2.Size = new System.Drawing.Size(122, 24);
            this.cmbPageMode2.TabIndex = 69;
            // 
            // nudToPage1
            // 
            this.nudToPage1.Location = new System.Drawing.Point(451, 24);
            this.nudToPage1.Margin = new System.Windows.Forms.Padding(4);
            this.nudToPage1.Name = "nudToPage1";
            this.nudToPage1.Size = new System.Drawing.Size(73, 26);
            this.nudToPage1.TabIndex = 68;
            this.nudToPage1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudFromPage1
            // 
            this.nudFromPage1.Location = new System.Drawing.Point(347, 24);
            this.nudFromPage1.Margin = new System.Windows.Forms.Padding(4);
            this.nudFromPage1.Name = "nudFromPage1";
            this.nudFromPage1.Size = new System.Drawing.Size(73, 26);
            this.nudFromPage1.TabIndex = 66;
            this.nudFromPage1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbPageSelect1
            // 
            this.cmbPageSelect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageSelect1.FormattingEnabled = true;
            this.cmbPageSelect1.Items.AddRange(new object[] {
            "全部页",
            "指定页"});
            this.cmbPageSelect1.Location = new System.Drawing.Point(202, 26);
            this.cmbPageSelect1.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPageSelect1.Name = "cmbPageSelect1";
            this.cmbPageSelect1.Size = new System.Drawing.Size(122, 24);
            this.cmbPageSelect1.TabIndex = 67;
            this.cmbPageSelect1.TextChanged += new System.EventHandler(this.cmbPageSelect1_TextChanged);
            // 
            // cmbPageMode1
            // 
            this.cmbPageMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageMode1.FormattingEnabled = true;
            this.cmbPageMode1.Items.AddRange(new object[] {
            "单面打印",
            "双面打印"});
            this.cmbPageMode1.Location = new System.Drawing.Point(72, 26);
            this.cmbPageMode1.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPageMode1.Name = "cmbPageMode1";
            this.cmbPageMode1.Size = new System.Drawing.Size(122, 24);
            this.cmbPageMode1.TabIndex = 66;
            // 
            // chkDouble
            // 
            this.chkDouble.AutoSize = true;
            this.chkDouble.Location = new System.Drawing.Point(63, 184);
            this.chkDouble.Name = "chkDouble";
            this.chkDouble.Size = new System.Drawing.Size(91, 20);
            this.chkDouble.TabIndex = 71;
            this.chkDouble.Text = "双面打印";
            this.chkDouble.UseVisualStyleBackColor = true;
            this.chkDouble.Click += new System.EventHandler(this.chkDouble_Click);
            // 
            // FormSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 361);
            this.Controls.Add(this.chkDouble);
            this.Controls.Add(this.groupBoxDouble);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbPrintName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbPrinter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPrintType);
            this.Controls.Add(this.nudReportPrintCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSet";
            this.Text = "打印设置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReportPrintCount)).EndInit();
            this.groupBoxDouble.ResumeLayout(false);
            this.groupBoxDouble.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudToPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFromPage1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudReportPrintCount;
        private System.Windows.Forms.ComboBox cmbPrintType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbPrintName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBoxDouble;
        private System.Windows.Forms.CheckBox chkDouble;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.ComboBox cmbPageSelect2;
        private System.Windows.Forms.ComboBox cmbPageMode2;
        private System.Windows.Forms.NumericUpDown nudToPage1;
        private System.Windows.Forms.NumericUpDown nudFromPage1;
        private System.Windows.Forms.ComboBox cmbPageSelect1;
        private System.Windows.Forms.ComboBox cmbPageMode1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
    }
}
