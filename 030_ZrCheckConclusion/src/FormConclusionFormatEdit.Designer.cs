namespace ZrCheckConclusion
{
    partial class FormConclusionFormatEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txbCustomWhere = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbResultFormat = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbResultName = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbCustomName = new ZrControl.ZrDynamicTextBox(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.labelSampleID = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate = new ZrControl.ToolStripEx(this.components);
            this.nudOrderNumber = new ZrControl.ZrDynamicNumericUpDown(this.components);
            this.cmbResultWhere = new ZrControl.ZrDynamicComboBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbFlowWhere = new ZrControl.ZrDynamicComboBox(this.components);
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOrderNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // txbCustomWhere
            // 
            this.txbCustomWhere.AllowDrop = true;
            this.txbCustomWhere.BorderColor = System.Drawing.Color.Red;
            this.txbCustomWhere.Location = new System.Drawing.Point(89, 190);
            this.txbCustomWhere.Multiline = true;
            this.txbCustomWhere.Name = "txbCustomWhere";
            this.txbCustomWhere.Size = new System.Drawing.Size(199, 54);
            this.txbCustomWhere.TabIndex = 75;
            this.txbCustomWhere.ZrDescription = null;
            this.txbCustomWhere.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.txbCustomWhere.ZrField = null;
            this.txbCustomWhere.ZrFieldLength = 0;
            this.txbCustomWhere.ZrFormat = null;
            this.txbCustomWhere.ZrIsNotNull = false;
            this.txbCustomWhere.ZrIsReadOnly = false;
            this.txbCustomWhere.ZrTable = "";
            this.txbCustomWhere.ZrVerify = null;
            // 
            // txbResultFormat
            // 
            this.txbResultFormat.AllowDrop = true;
            this.txbResultFormat.BorderColor = System.Drawing.Color.Red;
            this.txbResultFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbResultFormat.Location = new System.Drawing.Point(18, 270);
            this.txbResultFormat.Multiline = true;
            this.txbResultFormat.Name = "txbResultFormat";
            this.txbResultFormat.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbResultFormat.Size = new System.Drawing.Size(270, 106);
            this.txbResultFormat.TabIndex = 74;
            this.txbResultFormat.ZrDescription = null;
            this.txbResultFormat.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.txbResultFormat.ZrField = null;
            this.txbResultFormat.ZrFieldLength = 0;
            this.txbResultFormat.ZrFormat = null;
            this.txbResultFormat.ZrIsNotNull = true;
            this.txbResultFormat.ZrIsReadOnly = false;
            this.txbResultFormat.ZrTable = "";
            this.txbResultFormat.ZrVerify = null;
            // 
            // txbResultName
            // 
            this.txbResultName.BorderColor = System.Drawing.Color.Red;
            this.txbResultName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbResultName.Location = new System.Drawing.Point(89, 76);
            this.txbResultName.Name = "txbResultName";
            this.txbResultName.Size = new System.Drawing.Size(199, 21);
            this.txbResultName.TabIndex = 71;
            this.txbResultName.ZrDescription = null;
            this.txbResultName.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.txbResultName.ZrField = null;
            this.txbResultName.ZrFieldLength = 0;
            this.txbResultName.ZrFormat = null;
            this.txbResultName.ZrIsNotNull = true;
            this.txbResultName.ZrIsReadOnly = false;
            this.txbResultName.ZrTable = "";
            this.txbResultName.ZrVerify = null;
            // 
            // txbCustomName
            // 
            this.txbCustomName.BorderColor = System.Drawing.Color.Red;
            this.txbCustomName.Location = new System.Drawing.Point(89, 49);
            this.txbCustomName.Name = "txbCustomName";
            this.txbCustomName.Size = new System.Drawing.Size(199, 21);
            this.txbCustomName.TabIndex = 70;
            this.txbCustomName.ZrDescription = null;
            this.txbCustomName.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.txbCustomName.ZrField = null;
            this.txbCustomName.ZrFieldLength = 0;
            this.txbCustomName.ZrFormat = null;
            this.txbCustomName.ZrIsNotNull = false;
            this.txbCustomName.ZrIsReadOnly = false;
            this.txbCustomName.ZrTable = "";
            this.txbCustomName.ZrVerify = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 255);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 67;
            this.label7.Text = "结论格式";
            // 
            // labelSampleID
            // 
            this.labelSampleID.AutoSize = true;
            this.labelSampleID.Location = new System.Drawing.Point(5, 52);
            this.labelSampleID.Name = "labelSampleID";
            this.labelSampleID.Size = new System.Drawing.Size(77, 12);
            this.labelSampleID.TabIndex = 58;
            this.labelSampleID.Text = "检测项目名称";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 66;
            this.label6.Text = "自定义条件";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 59;
            this.label1.Text = "结论名称";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 65;
            this.label5.Text = "结果条件";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 60;
            this.label2.Text = "天数条件";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 76;
            this.label3.Text = "顺序码";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 27);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(300, 30);
            this.toolStripOperate.TabIndex = 69;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // nudOrderNumber
            // 
            this.nudOrderNumber.Location = new System.Drawing.Point(89, 103);
            this.nudOrderNumber.Maximum = new decimal(int.MaxValue);
            this.nudOrderNumber.Name = "nudOrderNumber";
            this.nudOrderNumber.Size = new System.Drawing.Size(199, 21);
            this.nudOrderNumber.TabIndex = 77;
            this.nudOrderNumber.ZrDescription = null;
            this.nudOrderNumber.ZrField = null;
            this.nudOrderNumber.ZrTable = "";
            // 
            // cmbResultWhere
            // 
            this.cmbResultWhere.BorderColor = System.Drawing.Color.Red;
            this.cmbResultWhere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultWhere.FormattingEnabled = true;
            this.cmbResultWhere.Items.AddRange(new object[] {
            "A：合格",
            "B：不合格",
            "C：不做判定",
            "D：低于强度等级",
            "E：需复检确认",
            "F：符合设计要求",
            "G：不符合设计要求",
            "H1：基桩Ⅰ级",
            "H2：基桩Ⅱ级",
            "H3：基桩Ⅲ级",
            "H4：基桩Ⅳ级",
            "I1：桥梁Ⅰ级",
            "I2：桥梁Ⅱ级",
            "I3：桥梁Ⅲ级",
            "I4：桥梁Ⅳ级",
            "I5：桥梁Ⅴ级"});
            this.cmbResultWhere.Location = new System.Drawing.Point(89, 164);
            this.cmbResultWhere.Name = "cmbResultWhere";
            this.cmbResultWhere.Size = new System.Drawing.Size(199, 20);
            this.cmbResultWhere.TabIndex = 78;
            this.cmbResultWhere.ZrDescription = null;
            this.cmbResultWhere.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.cmbResultWhere.ZrField = null;
            this.cmbResultWhere.ZrFieldLength = 0;
            this.cmbResultWhere.ZrFormat = null;
            this.cmbResultWhere.ZrIsNotNull = true;
            this.cmbResultWhere.ZrIsReadOnly = false;
            this.cmbResultWhere.ZrTable = "";
            this.cmbResultWhere.ZrVerify = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(55, 379);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(233, 48);
            this.label4.TabIndex = 79;
            this.label4.Text = "[合格项目][不合格项目][不做判定项目]\r\n[低于强度等级项目][需复检确认项目]\r\n[符合设计要求项目][不符合设计要求项目]\r\n[检测标准]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 379);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 24);
            this.label8.TabIndex = 80;
            this.label8.Text = "提示:\r\n系统变量";
            // 
            // cmbFlowWhere
            // 
            this.cmbFlowWhere.BorderColor = System.Drawing.Color.Red;
            this.cmbFlowWhere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlowWhere.FormattingEnabled = true;
            this.cmbFlowWhere.Items.AddRange(new object[] {
            "",
            "全部"});
            this.cmbFlowWhere.Location = new System.Drawing.Point(89, 132);
            this.cmbFlowWhere.Name = "cmbFlowWhere";
            this.cmbFlowWhere.Size = new System.Drawing.Size(199, 20);
            this.cmbFlowWhere.TabIndex = 81;
            this.cmbFlowWhere.ZrDescription = null;
            this.cmbFlowWhere.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.非枚举;
            this.cmbFlowWhere.ZrField = null;
            this.cmbFlowWhere.ZrFieldLength = 0;
            this.cmbFlowWhere.ZrFormat = null;
            this.cmbFlowWhere.ZrIsNotNull = true;
            this.cmbFlowWhere.ZrIsReadOnly = false;
            this.cmbFlowWhere.ZrTable = "";
            this.cmbFlowWhere.ZrVerify = null;
            // 
            // FormConclusionFormatEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 444);
            this.Controls.Add(this.cmbFlowWhere);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbResultWhere);
            this.Controls.Add(this.nudOrderNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbCustomWhere);
            this.Controls.Add(this.txbResultFormat);
            this.Controls.Add(this.txbResultName);
            this.Controls.Add(this.txbCustomName);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelSampleID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FormConclusionFormatEdit";
            this.Text = "检测结论格式编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOrderNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
