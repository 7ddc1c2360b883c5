namespace ZrWitnessManage
{
    partial class FormWitnessEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public ZrControl.ZrDynamicTextBox txbWitnessNO;
        private ZrControl.ZrDynamicTextBox txbWitnessName;
        private ZrControl.ZrDynamicTextBox txbWitnessUnit;
        private ZrControl.ZrDynamicTextBox txbWitnessTel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbUserType;
        private ZrControl.ZrDynamicTextBox txbZipCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTips;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbWitnessNO = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbWitnessName = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbWitnessUnit = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbWitnessTel = new ZrControl.ZrDynamicTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.cmbUserType = new System.Windows.Forms.ComboBox();
            this.txbZipCode = new ZrControl.ZrDynamicTextBox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.lblTips = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnCancel});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(434, 30);
            this.toolStripOperate.TabIndex = 52;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 27);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(36, 27);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 174);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 92;
            this.label4.Text = "联系电话";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(42, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 91;
            this.label3.Text = "人员单位";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 89;
            this.label2.Text = "人员姓名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 88;
            this.label1.Text = "人员编号";
            // 
            // txbWitnessNO
            // 
            this.txbWitnessNO.BorderColor = System.Drawing.Color.Red;
            this.txbWitnessNO.Location = new System.Drawing.Point(101, 73);
            this.txbWitnessNO.Name = "txbWitnessNO";
            this.txbWitnessNO.Size = new System.Drawing.Size(152, 21);
            this.txbWitnessNO.TabIndex = 93;
            this.txbWitnessNO.ZrDescription = null;
            this.txbWitnessNO.ZrEnumType = 0;
            this.txbWitnessNO.ZrExplain = null;
            this.txbWitnessNO.ZrField = null;
            this.txbWitnessNO.ZrFieldLength = 0;
            this.txbWitnessNO.ZrFormat = null;
            this.txbWitnessNO.ZrIsNotNull = false;
            this.txbWitnessNO.ZrIsReadOnly = false;
            this.txbWitnessNO.ZrShowLabelName = null;
            this.txbWitnessNO.ZrShowMode = 0;
            this.txbWitnessNO.ZrTable = null;
            this.txbWitnessNO.ZrVerify = null;
            // 
            // txbWitnessName
            // 
            this.txbWitnessName.BorderColor = System.Drawing.Color.Red;
            this.txbWitnessName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbWitnessName.Location = new System.Drawing.Point(101, 105);
            this.txbWitnessName.Name = "txbWitnessName";
            this.txbWitnessName.Size = new System.Drawing.Size(152, 21);
            this.txbWitnessName.TabIndex = 94;
            this.txbWitnessName.ZrDescription = null;
            this.txbWitnessName.ZrEnumType = 0;
            this.txbWitnessName.ZrExplain = null;
            this.txbWitnessName.ZrField = null;
            this.txbWitnessName.ZrFieldLength = 0;
            this.txbWitnessName.ZrFormat = null;
            this.txbWitnessName.ZrIsNotNull = true;
            this.txbWitnessName.ZrIsReadOnly = false;
            this.txbWitnessName.ZrShowLabelName = null;
            this.txbWitnessName.ZrShowMode = 0;
            this.txbWitnessName.ZrTable = null;
            this.txbWitnessName.ZrVerify = null;
            // 
            // txbWitnessUnit
            // 
            this.txbWitnessUnit.BorderColor = System.Drawing.Color.Red;
            this.txbWitnessUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbWitnessUnit.Location = new System.Drawing.Point(101, 138);
            this.txbWitnessUnit.Name = "txbWitnessUnit";
            this.txbWitnessUnit.Size = new System.Drawing.Size(309, 21);
            this.txbWitnessUnit.TabIndex = 95;
            this.txbWitnessUnit.ZrDescription = null;
            this.txbWitnessUnit.ZrEnumType = 0;
            this.txbWitnessUnit.ZrExplain = null;
            this.txbWitnessUnit.ZrField = null;
            this.txbWitnessUnit.ZrFieldLength = 0;
            this.txbWitnessUnit.ZrFormat = null;
            this.txbWitnessUnit.ZrIsNotNull = true;
            this.txbWitnessUnit.ZrIsReadOnly = false;
            this.txbWitnessUnit.ZrShowLabelName = null;
            this.txbWitnessUnit.ZrShowMode = 0;
            this.txbWitnessUnit.ZrTable = null;
            this.txbWitnessUnit.ZrVerify = null;
            // 
            // txbWitnessTel
            // 
            this.txbWitnessTel.BorderColor = System.Drawing.Color.Red;
            this.txbWitnessTel.Location = new System.Drawing.Point(101, 171);
            this.txbWitnessTel.Name = "txbWitnessTel";
            this.txbWitnessTel.Size = new System.Drawing.Size(152, 21);
            this.txbWitnessTel.TabIndex = 96;
            this.txbWitnessTel.ZrDescription = null;
            this.txbWitnessTel.ZrEnumType = 0;
            this.txbWitnessTel.ZrExplain = null;
            this.txbWitnessTel.ZrField = null;
            this.txbWitnessTel.ZrFieldLength = 0;
            this.txbWitnessTel.ZrFormat = null;
            this.txbWitnessTel.ZrIsNotNull = false;
            this.txbWitnessTel.ZrIsReadOnly = false;
            this.txbWitnessTel.ZrShowLabelName = null;
            this.txbWitnessTel.ZrShowMode = 0;
            this.txbWitnessTel.ZrTable = null;
            this.txbWitnessTel.ZrVerify = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 97;
            this.label5.Text = "人员类型";
            // 
            // cmbUserType
            // 
            this.cmbUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserType.FormattingEnabled = true;
            this.cmbUserType.Location = new System.Drawing.Point(101, 43);
            this.cmbUserType.Name = "cmbUserType";
            this.cmbUserType.Size = new System.Drawing.Size(152, 20);
            this.cmbUserType.TabIndex = 99;
            // 
            // txbZipCode
            // 
            this.txbZipCode.BorderColor = System.Drawing.Color.Red;
            this.txbZipCode.Location = new System.Drawing.Point(101, 203);
            this.txbZipCode.Name = "txbZipCode";
            this.txbZipCode.Size = new System.Drawing.Size(152, 21);
            this.txbZipCode.TabIndex = 101;
            this.txbZipCode.ZrDescription = null;
            this.txbZipCode.ZrEnumType = 0;
            this.txbZipCode.ZrExplain = null;
            this.txbZipCode.ZrField = null;
            this.txbZipCode.ZrFieldLength = 0;
            this.txbZipCode.ZrFormat = null;
            this.txbZipCode.ZrIsNotNull = false;
            this.txbZipCode.ZrIsReadOnly = false;
            this.txbZipCode.ZrShowLabelName = null;
            this.txbZipCode.ZrShowMode = 0;
            this.txbZipCode.ZrTable = null;
            this.txbZipCode.ZrVerify = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 206);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 100;
            this.label6.Text = "邮编编码";
            // 
            // lblTips
            // 
            this.lblTips.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(0, 237);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(434, 22);
            this.lblTips.TabIndex = 102;
            this.lblTips.Text = " 注：当前配置了按姓名搜人员，因此姓名不能为空";
            this.lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormWitnessEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 259);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.txbZipCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbUserType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbWitnessTel);
            this.Controls.Add(this.txbWitnessUnit);
            this.Controls.Add(this.txbWitnessName);
            this.Controls.Add(this.txbWitnessNO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormWitnessEdit";
            this.Text = "辅助人员编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
