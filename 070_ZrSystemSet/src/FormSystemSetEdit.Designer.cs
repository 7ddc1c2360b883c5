namespace ZrSystemSet
{
    partial class FormSystemSetEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txbConfigKey = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbConfigValue = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbRemark = new ZrControl.ZrDynamicTextBox(this.components);
            this.cmbClassify = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbTag = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSelectKey = new System.Windows.Forms.Button();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(85, 184);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 97;
            this.label3.Text = "备注";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(69, 103);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 95;
            this.label2.Text = "配置值";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(53, 62);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 94;
            this.label1.Text = "配置名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnCancel,
            this.toolStripLabel1});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(621, 47);
            this.toolStripOperate.TabIndex = 100;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 44);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(44, 44);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Maroon;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(248, 44);
            this.toolStripLabel1.Text = "如需添加分隔符，请统一用下划线";
            // 
            // txbConfigKey
            // 
            this.txbConfigKey.BorderColor = System.Drawing.Color.Red;
            this.txbConfigKey.Location = new System.Drawing.Point(129, 59);
            this.txbConfigKey.Margin = new System.Windows.Forms.Padding(4);
            this.txbConfigKey.Name = "txbConfigKey";
            this.txbConfigKey.Size = new System.Drawing.Size(399, 26);
            this.txbConfigKey.TabIndex = 101;
            this.txbConfigKey.ZrDescription = null;
            this.txbConfigKey.ZrEnumType = 0;
            this.txbConfigKey.ZrExplain = null;
            this.txbConfigKey.ZrField = null;
            this.txbConfigKey.ZrFieldLength = 0;
            this.txbConfigKey.ZrFormat = null;
            this.txbConfigKey.ZrIsNotNull = false;
            this.txbConfigKey.ZrIsReadOnly = false;
            this.txbConfigKey.ZrShowLabelName = null;
            this.txbConfigKey.ZrShowMode = 0;
            this.txbConfigKey.ZrTable = null;
            this.txbConfigKey.ZrVerify = null;
            // 
            // txbConfigValue
            // 
            this.txbConfigValue.BorderColor = System.Drawing.Color.Red;
            this.txbConfigValue.Location = new System.Drawing.Point(128, 100);
            this.txbConfigValue.Margin = new System.Windows.Forms.Padding(4);
            this.txbConfigValue.Multiline = true;
            this.txbConfigValue.Name = "txbConfigValue";
            this.txbConfigValue.Size = new System.Drawing.Size(400, 65);
            this.txbConfigValue.TabIndex = 104;
            this.txbConfigValue.ZrDescription = null;
            this.txbConfigValue.ZrEnumType = 0;
            this.txbConfigValue.ZrExplain = null;
            this.txbConfigValue.ZrField = null;
            this.txbConfigValue.ZrFieldLength = 0;
            this.txbConfigValue.ZrFormat = null;
            this.txbConfigValue.ZrIsNotNull = false;
            this.txbConfigValue.ZrIsReadOnly = false;
            this.txbConfigValue.ZrShowLabelName = null;
            this.txbConfigValue.ZrShowMode = 0;
            this.txbConfigValue.ZrTable = null;
            this.txbConfigValue.ZrVerify = null;
            // 
            // txbRemark
            // 
            this.txbRemark.BorderColor = System.Drawing.Color.Red;
            this.txbRemark.Location = new System.Drawing.Point(128, 180);
            this.txbRemark.Margin = new System.Windows.Forms.Padding(4);
            this.txbRemark.Multiline = true;
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new System.Drawing.Size(400, 65);
            this.txbRemark.TabIndex = 105;
            this.txbRemark.ZrDescription = null;
            this.txbRemark.ZrEnumType = 0;
            this.txbRemark.ZrExplain = null;
            this.txbRemark.ZrField = null;
            this.txbRemark.ZrFieldLength = 0;
            this.txbRemark.ZrFormat = null;
            this.txbRemark.ZrIsNotNull = false;
            this.txbRemark.ZrIsReadOnly = false;
            this.txbRemark.ZrShowLabelName = null;
            this.txbRemark.ZrShowMode = 0;
            this.txbRemark.ZrTable = null;
            this.txbRemark.ZrVerify = null;
            // 
            // cmbClassify
            // 
            this.cmbClassify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClassify.FormattingEnabled = true;
            this.cmbClassify.Location = new System.Drawing.Point(384, 262);
            this.cmbClassify.Margin = new System.Windows.Forms.Padding(4);
            this.cmbClassify.Name = "cmbClassify";
            this.cmbClassify.Size = new System.Drawing.Size(144, 24);
            this.cmbClassify.TabIndex = 106;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(309, 265);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 107;
            this.label4.Text = "操作级别";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(85, 265);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.TabIndex = 109;
            this.label5.Text = "类别";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTag
            // 
            this.cmbTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTag.FormattingEnabled = true;
            this.cmbTag.Location = new System.Drawing.Point(128, 262);
            this.cmbTag.Margin = new System.Windows.Forms.Padding(4);
            this.cmbTag.Name = "cmbTag";
            this.cmbTag.Size = new System.Drawing.Size(144, 24);
            this.cmbTag.TabIndex = 108;
            this.cmbTag.SelectedValueChanged += new System.EventHandler(this.cmbTag_SelectedValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(263, 103);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 110;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(350, 115);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 29);
            this.button1.TabIndex = 111;
            this.button1.Text = "清空图片";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSelectKey
            // 
            this.btnSelectKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectKey.Location = new System.Drawing.Point(535, 59);
            this.btnSelectKey.Name = "btnSelectKey";
            this.btnSelectKey.Size = new System.Drawing.Size(51, 26);
            this.btnSelectKey.TabIndex = 112;
            this.btnSelectKey.Text = "...";
            this.btnSelectKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSelectKey.UseVisualStyleBackColor = true;
            this.btnSelectKey.Click += new System.EventHandler(this.btnSelectKey_Click);
            // 
            // FormSystemSetEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 333);
            this.Controls.Add(this.btnSelectKey);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbTag);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbClassify);
            this.Controls.Add(this.txbRemark);
            this.Controls.Add(this.txbConfigValue);
            this.Controls.Add(this.txbConfigKey);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSystemSetEdit";
            this.Text = "系统配置编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private ZrControl.ZrDynamicTextBox txbConfigKey;
        private ZrControl.ZrDynamicTextBox txbConfigValue;
        private ZrControl.ZrDynamicTextBox txbRemark;
        private System.Windows.Forms.ComboBox cmbClassify;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbTag;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSelectKey;
    }
}
