namespace ZrCheckClassSetting
{
    partial class UCItemEdit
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panSerial = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.nudSerialStart = new System.Windows.Forms.NumericUpDown();
            this.ckbRestartSerialNo = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudSerialLength = new System.Windows.Forms.NumericUpDown();
            this.cmbSerialMode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panFormat = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.labFormatValue = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbItems = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudSort = new System.Windows.Forms.NumericUpDown();
            this.ckbCelectedStatus = new System.Windows.Forms.CheckBox();
            this.panConst = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txbConst = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialLength)).BeginInit();
            this.panFormat.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSort)).BeginInit();
            this.panConst.SuspendLayout();
            this.SuspendLayout();
            // 
            // panSerial
            // 
            this.panSerial.Controls.Add(this.label10);
            this.panSerial.Controls.Add(this.nudSerialStart);
            this.panSerial.Controls.Add(this.ckbRestartSerialNo);
            this.panSerial.Controls.Add(this.label5);
            this.panSerial.Controls.Add(this.nudSerialLength);
            this.panSerial.Controls.Add(this.cmbSerialMode);
            this.panSerial.Controls.Add(this.label4);
            this.panSerial.Dock = System.Windows.Forms.DockStyle.Left;
            this.panSerial.Location = new System.Drawing.Point(498, 0);
            this.panSerial.Name = "panSerial";
            this.panSerial.Size = new System.Drawing.Size(489, 40);
            this.panSerial.TabIndex = 671;
            this.panSerial.Visible = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Silver;
            this.label10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label10.Location = new System.Drawing.Point(0, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(489, 1);
            this.label10.TabIndex = 675;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudSerialStart
            // 
            this.nudSerialStart.Location = new System.Drawing.Point(401, 7);
            this.nudSerialStart.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudSerialStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSerialStart.Name = "nudSerialStart";
            this.nudSerialStart.Size = new System.Drawing.Size(77, 26);
            this.nudSerialStart.TabIndex = 672;
            this.nudSerialStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ckbRestartSerialNo
            // 
            this.ckbRestartSerialNo.AutoSize = true;
            this.ckbRestartSerialNo.Location = new System.Drawing.Point(321, 10);
            this.ckbRestartSerialNo.Name = "ckbRestartSerialNo";
            this.ckbRestartSerialNo.Size = new System.Drawing.Size(75, 20);
            this.ckbRestartSerialNo.TabIndex = 671;
            this.ckbRestartSerialNo.Text = "初始值";
            this.ckbRestartSerialNo.UseVisualStyleBackColor = true;
            this.ckbRestartSerialNo.CheckedChanged += new System.EventHandler(this.ckbRestartSerialNo_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(215, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.TabIndex = 670;
            this.label5.Text = "位数";
            // 
            // nudSerialLength
            // 
            this.nudSerialLength.Location = new System.Drawing.Point(261, 7);
            this.nudSerialLength.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudSerialLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSerialLength.Name = "nudSerialLength";
            this.nudSerialLength.Size = new System.Drawing.Size(46, 26);
            this.nudSerialLength.TabIndex = 669;
            this.nudSerialLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbSerialMode
            // 
            this.cmbSerialMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialMode.FormattingEnabled = true;
            this.cmbSerialMode.Location = new System.Drawing.Point(80, 8);
            this.cmbSerialMode.Name = "cmbSerialMode";
            this.cmbSerialMode.Size = new System.Drawing.Size(132, 24);
            this.cmbSerialMode.TabIndex = 668;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 667;
            this.label4.Text = "流水模式";
            // 
            // panFormat
            // 
            this.panFormat.Controls.Add(this.label11);
            this.panFormat.Controls.Add(this.cmbFormat);
            this.panFormat.Controls.Add(this.labFormatValue);
            this.panFormat.Dock = System.Windows.Forms.DockStyle.Left;
            this.panFormat.Location = new System.Drawing.Point(321, 0);
            this.panFormat.Name = "panFormat";
            this.panFormat.Size = new System.Drawing.Size(177, 40);
            this.panFormat.TabIndex = 670;
            this.panFormat.Visible = false;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Silver;
            this.label11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label11.Location = new System.Drawing.Point(0, 39);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(177, 1);
            this.label11.TabIndex = 675;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Location = new System.Drawing.Point(80, 8);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(80, 24);
            this.cmbFormat.TabIndex = 668;
            // 
            // labFormatValue
            // 
            this.labFormatValue.AutoSize = true;
            this.labFormatValue.Location = new System.Drawing.Point(6, 12);
            this.labFormatValue.Name = "labFormatValue";
            this.labFormatValue.Size = new System.Drawing.Size(72, 16);
            this.labFormatValue.TabIndex = 667;
            this.labFormatValue.Text = "格式设置";
            this.labFormatValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.cmbItems);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.nudSort);
            this.panel1.Controls.Add(this.ckbCelectedStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(321, 40);
            this.panel1.TabIndex = 669;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Silver;
            this.label12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label12.Location = new System.Drawing.Point(0, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(321, 1);
            this.label12.TabIndex = 675;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbItems
            // 
            this.cmbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItems.FormattingEnabled = true;
            this.cmbItems.Location = new System.Drawing.Point(173, 8);
            this.cmbItems.Name = "cmbItems";
            this.cmbItems.Size = new System.Drawing.Size(139, 24);
            this.cmbItems.TabIndex = 667;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(112, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 666;
            this.label2.Text = "配置项";
            // 
            // nudSort
            // 
            this.nudSort.Location = new System.Drawing.Point(62, 7);
            this.nudSort.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudSort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSort.Name = "nudSort";
            this.nudSort.Size = new System.Drawing.Size(44, 26);
            this.nudSort.TabIndex = 665;
            this.nudSort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ckbCelectedStatus
            // 
            this.ckbCelectedStatus.AutoSize = true;
            this.ckbCelectedStatus.Location = new System.Drawing.Point(9, 10);
            this.ckbCelectedStatus.Name = "ckbCelectedStatus";
            this.ckbCelectedStatus.Size = new System.Drawing.Size(59, 20);
            this.ckbCelectedStatus.TabIndex = 676;
            this.ckbCelectedStatus.Text = "序号";
            this.ckbCelectedStatus.UseVisualStyleBackColor = true;
            this.ckbCelectedStatus.CheckedChanged += new System.EventHandler(this.ckbCelectedStatus_CheckedChanged);
            this.ckbCelectedStatus.CheckStateChanged += new System.EventHandler(this.ckbCelectedStatus_CheckStateChanged);
            // 
            // panConst
            // 
            this.panConst.Controls.Add(this.label8);
            this.panConst.Controls.Add(this.txbConst);
            this.panConst.Controls.Add(this.label6);
            this.panConst.Dock = System.Windows.Forms.DockStyle.Left;
            this.panConst.Location = new System.Drawing.Point(987, 0);
            this.panConst.Name = "panConst";
            this.panConst.Size = new System.Drawing.Size(168, 40);
            this.panConst.TabIndex = 673;
            this.panConst.Visible = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Silver;
            this.label8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label8.Location = new System.Drawing.Point(0, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(168, 1);
            this.label8.TabIndex = 675;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbConst
            // 
            this.txbConst.Location = new System.Drawing.Point(80, 7);
            this.txbConst.MaxLength = 10;
            this.txbConst.Name = "txbConst";
            this.txbConst.Size = new System.Drawing.Size(80, 26);
            this.txbConst.TabIndex = 668;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 667;
            this.label6.Text = "配置项值";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Silver;
            this.label7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label7.Location = new System.Drawing.Point(1155, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(221, 1);
            this.label7.TabIndex = 674;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UCItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panConst);
            this.Controls.Add(this.panSerial);
            this.Controls.Add(this.panFormat);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCItemEdit";
            this.Size = new System.Drawing.Size(1376, 40);
            this.panSerial.ResumeLayout(false);
            this.panSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialLength)).EndInit();
            this.panFormat.ResumeLayout(false);
            this.panFormat.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSort)).EndInit();
            this.panConst.ResumeLayout(false);
            this.panConst.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panSerial;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudSerialLength;
        private System.Windows.Forms.ComboBox cmbSerialMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panFormat;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Label labFormatValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbItems;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudSort;
        private System.Windows.Forms.Panel panConst;
        private System.Windows.Forms.TextBox txbConst;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudSerialStart;
        private System.Windows.Forms.CheckBox ckbRestartSerialNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox ckbCelectedStatus;
    }
}
