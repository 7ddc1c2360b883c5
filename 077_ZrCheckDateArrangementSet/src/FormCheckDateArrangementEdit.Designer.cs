namespace ZrCheckDateArrangementSet
{
    partial class FormCheckDateArrangementEdit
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCheckDateArrangementEdit));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblZRCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txbTriggerCondition = new System.Windows.Forms.TextBox();
            this.txbSampleName = new System.Windows.Forms.TextBox();
            this.cmbDisabled = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbTriggerType = new System.Windows.Forms.ComboBox();
            this.txbTriggerDescription = new System.Windows.Forms.TextBox();
            this.txbTriggerControlOrField = new System.Windows.Forms.TextBox();
            this.txbCalculatedControlOrField = new System.Windows.Forms.TextBox();
            this.numTimeValue = new System.Windows.Forms.NumericUpDown();
            this.btnTriggerControlOrField = new System.Windows.Forms.Button();
            this.btnCalculatedControlOrField = new System.Windows.Forms.Button();
            this.txbTriggerControlOrFieldScript = new System.Windows.Forms.TextBox();
            this.cmbCurrentStep = new System.Windows.Forms.ComboBox();
            this.cmbAgeDay = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCalculationFormula = new System.Windows.Forms.ComboBox();
            this.btnTriggerCondition = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txbTriggerScriptTableNames = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txbUsedToComputeControlOrField = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeValue)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(591, 28);
            this.toolStripOperate.TabIndex = 61;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(11, 136);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 14);
            this.label4.TabIndex = 868;
            this.label4.Text = "时间安排触发说明";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(18, 202);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 14);
            this.label1.TabIndex = 867;
            this.label1.Text = "被计算控件/字段";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblZRCode
            // 
            this.lblZRCode.AutoSize = true;
            this.lblZRCode.Font = new System.Drawing.Font("宋体", 10F);
            this.lblZRCode.Location = new System.Drawing.Point(67, 70);
            this.lblZRCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZRCode.Name = "lblZRCode";
            this.lblZRCode.Size = new System.Drawing.Size(63, 14);
            this.lblZRCode.TabIndex = 866;
            this.lblZRCode.Text = "触发类型";
            this.lblZRCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F);
            this.label2.Location = new System.Drawing.Point(4, 235);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 14);
            this.label2.TabIndex = 869;
            this.label2.Text = "触发计算控件/字段";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.Location = new System.Drawing.Point(316, 107);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 870;
            this.label3.Text = "阶段条件";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10F);
            this.label5.Location = new System.Drawing.Point(67, 301);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 871;
            this.label5.Text = "天数条件";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F);
            this.label6.Location = new System.Drawing.Point(67, 334);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 872;
            this.label6.Text = "计算天数";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10F);
            this.label7.Location = new System.Drawing.Point(67, 367);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 873;
            this.label7.Text = "使用条件";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10F);
            this.label8.Location = new System.Drawing.Point(67, 37);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 874;
            this.label8.Text = "项目名称";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbTriggerCondition
            // 
            this.txbTriggerCondition.AllowDrop = true;
            this.txbTriggerCondition.BackColor = System.Drawing.Color.White;
            this.txbTriggerCondition.Font = new System.Drawing.Font("宋体", 10F);
            this.txbTriggerCondition.Location = new System.Drawing.Point(138, 367);
            this.txbTriggerCondition.Margin = new System.Windows.Forms.Padding(4);
            this.txbTriggerCondition.Multiline = true;
            this.txbTriggerCondition.Name = "txbTriggerCondition";
            this.txbTriggerCondition.Size = new System.Drawing.Size(383, 113);
            this.txbTriggerCondition.TabIndex = 875;
            this.txbTriggerCondition.TextChanged += new System.EventHandler(this.txbTriggerControlOrField_TextChanged);
            // 
            // txbSampleName
            // 
            this.txbSampleName.BackColor = System.Drawing.Color.White;
            this.txbSampleName.Font = new System.Drawing.Font("宋体", 10F);
            this.txbSampleName.Location = new System.Drawing.Point(138, 35);
            this.txbSampleName.Margin = new System.Windows.Forms.Padding(4);
            this.txbSampleName.Name = "txbSampleName";
            this.txbSampleName.ReadOnly = true;
            this.txbSampleName.Size = new System.Drawing.Size(383, 23);
            this.txbSampleName.TabIndex = 876;
            // 
            // cmbDisabled
            // 
            this.cmbDisabled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisabled.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbDisabled.FormattingEnabled = true;
            this.cmbDisabled.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cmbDisabled.Location = new System.Drawing.Point(138, 101);
            this.cmbDisabled.Name = "cmbDisabled";
            this.cmbDisabled.Size = new System.Drawing.Size(175, 21);
            this.cmbDisabled.TabIndex = 877;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10F);
            this.label9.Location = new System.Drawing.Point(67, 103);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 878;
            this.label9.Text = "是否停用";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTriggerType
            // 
            this.cmbTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerType.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbTriggerType.FormattingEnabled = true;
            this.cmbTriggerType.Items.AddRange(new object[] {
            "控件触发",
            "中间件触发"});
            this.cmbTriggerType.Location = new System.Drawing.Point(138, 69);
            this.cmbTriggerType.Name = "cmbTriggerType";
            this.cmbTriggerType.Size = new System.Drawing.Size(175, 21);
            this.cmbTriggerType.TabIndex = 879;
            // 
            // txbTriggerDescription
            // 
            this.txbTriggerDescription.AllowDrop = true;
            this.txbTriggerDescription.BackColor = System.Drawing.Color.White;
            this.txbTriggerDescription.Font = new System.Drawing.Font("宋体", 10F);
            this.txbTriggerDescription.Location = new System.Drawing.Point(138, 133);
            this.txbTriggerDescription.Margin = new System.Windows.Forms.Padding(4);
            this.txbTriggerDescription.Name = "txbTriggerDescription";
            this.txbTriggerDescription.Size = new System.Drawing.Size(383, 23);
            this.txbTriggerDescription.TabIndex = 880;
            // 
            // txbTriggerControlOrField
            // 
            this.txbTriggerControlOrField.AllowDrop = true;
            this.txbTriggerControlOrField.BackColor = System.Drawing.Color.White;
            this.txbTriggerControlOrField.Font = new System.Drawing.Font("宋体", 10F);
            this.txbTriggerControlOrField.Location = new System.Drawing.Point(138, 233);
            this.txbTriggerControlOrField.Margin = new System.Windows.Forms.Padding(4);
            this.txbTriggerControlOrField.Name = "txbTriggerControlOrField";
            this.txbTriggerControlOrField.Size = new System.Drawing.Size(383, 23);
            this.txbTriggerControlOrField.TabIndex = 881;
            this.txbTriggerControlOrField.TextChanged += new System.EventHandler(this.txbTriggerControlOrField_TextChanged);
            // 
            // txbCalculatedControlOrField
            // 
            this.txbCalculatedControlOrField.AllowDrop = true;
            this.txbCalculatedControlOrField.BackColor = System.Drawing.Color.White;
            this.txbCalculatedControlOrField.Font = new System.Drawing.Font("宋体", 10F);
            this.txbCalculatedControlOrField.Location = new System.Drawing.Point(138, 199);
            this.txbCalculatedControlOrField.Margin = new System.Windows.Forms.Padding(4);
            this.txbCalculatedControlOrField.Name = "txbCalculatedControlOrField";
            this.txbCalculatedControlOrField.Size = new System.Drawing.Size(383, 23);
            this.txbCalculatedControlOrField.TabIndex = 882;
            this.txbCalculatedControlOrField.TextChanged += new System.EventHandler(this.txbTriggerControlOrField_TextChanged);
            // 
            // numTimeValue
            // 
            this.numTimeValue.Font = new System.Drawing.Font("宋体", 10F);
            this.numTimeValue.Location = new System.Drawing.Point(138, 333);
            this.numTimeValue.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numTimeValue.Name = "numTimeValue";
            this.numTimeValue.Size = new System.Drawing.Size(175, 23);
            this.numTimeValue.TabIndex = 885;
            this.numTimeValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnTriggerControlOrField
            // 
            this.btnTriggerControlOrField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTriggerControlOrField.FlatAppearance.BorderSize = 0;
            this.btnTriggerControlOrField.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnTriggerControlOrField.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnTriggerControlOrField.Location = new System.Drawing.Point(525, 233);
            this.btnTriggerControlOrField.Name = "btnTriggerControlOrField";
            this.btnTriggerControlOrField.Size = new System.Drawing.Size(42, 23);
            this.btnTriggerControlOrField.TabIndex = 886;
            this.btnTriggerControlOrField.Text = "选择";
            this.btnTriggerControlOrField.UseVisualStyleBackColor = true;
            this.btnTriggerControlOrField.Click += new System.EventHandler(this.btnTriggerControlOrField_Click);
            // 
            // btnCalculatedControlOrField
            // 
            this.btnCalculatedControlOrField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalculatedControlOrField.FlatAppearance.BorderSize = 0;
            this.btnCalculatedControlOrField.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnCalculatedControlOrField.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCalculatedControlOrField.Location = new System.Drawing.Point(525, 199);
            this.btnCalculatedControlOrField.Name = "btnCalculatedControlOrField";
            this.btnCalculatedControlOrField.Size = new System.Drawing.Size(42, 23);
            this.btnCalculatedControlOrField.TabIndex = 887;
            this.btnCalculatedControlOrField.Text = "选择";
            this.btnCalculatedControlOrField.UseVisualStyleBackColor = true;
            this.btnCalculatedControlOrField.Click += new System.EventHandler(this.btnTriggerControlOrField_Click);
            // 
            // txbTriggerControlOrFieldScript
            // 
            this.txbTriggerControlOrFieldScript.BackColor = System.Drawing.Color.White;
            this.txbTriggerControlOrFieldScript.Font = new System.Drawing.Font("宋体", 10F);
            this.txbTriggerControlOrFieldScript.Location = new System.Drawing.Point(325, 69);
            this.txbTriggerControlOrFieldScript.Margin = new System.Windows.Forms.Padding(4);
            this.txbTriggerControlOrFieldScript.Multiline = true;
            this.txbTriggerControlOrFieldScript.Name = "txbTriggerControlOrFieldScript";
            this.txbTriggerControlOrFieldScript.Size = new System.Drawing.Size(242, 23);
            this.txbTriggerControlOrFieldScript.TabIndex = 888;
            this.txbTriggerControlOrFieldScript.Visible = false;
            // 
            // cmbCurrentStep
            // 
            this.cmbCurrentStep.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbCurrentStep.FormattingEnabled = true;
            this.cmbCurrentStep.Location = new System.Drawing.Point(387, 105);
            this.cmbCurrentStep.Name = "cmbCurrentStep";
            this.cmbCurrentStep.Size = new System.Drawing.Size(134, 21);
            this.cmbCurrentStep.TabIndex = 890;
            this.cmbCurrentStep.Visible = false;
            // 
            // cmbAgeDay
            // 
            this.cmbAgeDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAgeDay.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbAgeDay.FormattingEnabled = true;
            this.cmbAgeDay.Location = new System.Drawing.Point(138, 301);
            this.cmbAgeDay.Name = "cmbAgeDay";
            this.cmbAgeDay.Size = new System.Drawing.Size(175, 21);
            this.cmbAgeDay.TabIndex = 889;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label12.Location = new System.Drawing.Point(7, 539);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(576, 78);
            this.label12.TabIndex = 893;
            this.label12.Text = resources.GetString("label12.Text");
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 10F);
            this.label13.Location = new System.Drawing.Point(67, 169);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 14);
            this.label13.TabIndex = 894;
            this.label13.Text = "计算公式";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCalculationFormula
            // 
            this.cmbCalculationFormula.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalculationFormula.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbCalculationFormula.FormattingEnabled = true;
            this.cmbCalculationFormula.Items.AddRange(new object[] {
            "被计算控件=触发计算控件+计算天数",
            "被计算控件=触发计算控件-计算控件",
            "被计算控件=计算天数",
            "被计算控件=触发计算控件"});
            this.cmbCalculationFormula.Location = new System.Drawing.Point(138, 167);
            this.cmbCalculationFormula.Name = "cmbCalculationFormula";
            this.cmbCalculationFormula.Size = new System.Drawing.Size(383, 21);
            this.cmbCalculationFormula.TabIndex = 895;
            // 
            // btnTriggerCondition
            // 
            this.btnTriggerCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTriggerCondition.FlatAppearance.BorderSize = 0;
            this.btnTriggerCondition.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnTriggerCondition.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnTriggerCondition.Location = new System.Drawing.Point(525, 367);
            this.btnTriggerCondition.Name = "btnTriggerCondition";
            this.btnTriggerCondition.Size = new System.Drawing.Size(42, 23);
            this.btnTriggerCondition.TabIndex = 899;
            this.btnTriggerCondition.Text = "选择";
            this.btnTriggerCondition.UseVisualStyleBackColor = true;
            this.btnTriggerCondition.Click += new System.EventHandler(this.btnTriggerControlOrField_Click);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("宋体", 9F);
            this.label15.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(7, 481);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(584, 59);
            this.label15.TabIndex = 900;
            this.label15.Text = "说明：\r\n(1)触发计算控件/字段、条件字段需要为时间类型；\r\n(2)计算公式为：被计算控件=触发计算控件-条件字段，结果取绝对值，只以天作为单位显示；\r\n(3)计算公式为：被计算控件=计算天数，需要添加一个触发计算控件(非被计算控件)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbTriggerScriptTableNames
            // 
            this.txbTriggerScriptTableNames.BackColor = System.Drawing.Color.White;
            this.txbTriggerScriptTableNames.Font = new System.Drawing.Font("宋体", 10F);
            this.txbTriggerScriptTableNames.Location = new System.Drawing.Point(320, 301);
            this.txbTriggerScriptTableNames.Margin = new System.Windows.Forms.Padding(4);
            this.txbTriggerScriptTableNames.Multiline = true;
            this.txbTriggerScriptTableNames.Name = "txbTriggerScriptTableNames";
            this.txbTriggerScriptTableNames.Size = new System.Drawing.Size(242, 59);
            this.txbTriggerScriptTableNames.TabIndex = 901;
            this.txbTriggerScriptTableNames.Visible = false;
            // 
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(525, 267);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(42, 23);
            this.button1.TabIndex = 904;
            this.button1.Text = "选择";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnTriggerControlOrField_Click);
            // 
            // txbUsedToComputeControlOrField
            // 
            this.txbUsedToComputeControlOrField.AllowDrop = true;
            this.txbUsedToComputeControlOrField.BackColor = System.Drawing.Color.White;
            this.txbUsedToComputeControlOrField.Font = new System.Drawing.Font("宋体", 10F);
            this.txbUsedToComputeControlOrField.Location = new System.Drawing.Point(138, 267);
            this.txbUsedToComputeControlOrField.Margin = new System.Windows.Forms.Padding(4);
            this.txbUsedToComputeControlOrField.Name = "txbUsedToComputeControlOrField";
            this.txbUsedToComputeControlOrField.Size = new System.Drawing.Size(383, 23);
            this.txbUsedToComputeControlOrField.TabIndex = 903;
            this.txbUsedToComputeControlOrField.TextChanged += new System.EventHandler(this.txbTriggerControlOrField_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10F);
            this.label10.Location = new System.Drawing.Point(32, 268);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 14);
            this.label10.TabIndex = 902;
            this.label10.Text = "计算控件/字段";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormCheckDateArrangementEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 619);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txbUsedToComputeControlOrField);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txbTriggerScriptTableNames);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnTriggerCondition);
            this.Controls.Add(this.cmbCalculationFormula);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbCurrentStep);
            this.Controls.Add(this.cmbAgeDay);
            this.Controls.Add(this.txbTriggerControlOrFieldScript);
            this.Controls.Add(this.btnCalculatedControlOrField);
            this.Controls.Add(this.btnTriggerControlOrField);
            this.Controls.Add(this.numTimeValue);
            this.Controls.Add(this.txbCalculatedControlOrField);
            this.Controls.Add(this.txbTriggerControlOrField);
            this.Controls.Add(this.txbTriggerDescription);
            this.Controls.Add(this.cmbTriggerType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbDisabled);
            this.Controls.Add(this.txbSampleName);
            this.Controls.Add(this.txbTriggerCondition);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblZRCode);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormCheckDateArrangementEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "收样时间安排设置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblZRCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbTriggerCondition;
        private System.Windows.Forms.TextBox txbSampleName;
        private System.Windows.Forms.ComboBox cmbDisabled;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbTriggerType;
        private System.Windows.Forms.TextBox txbTriggerDescription;
        private System.Windows.Forms.TextBox txbTriggerControlOrField;
        private System.Windows.Forms.TextBox txbCalculatedControlOrField;
        private System.Windows.Forms.NumericUpDown numTimeValue;
        private System.Windows.Forms.Button btnTriggerControlOrField;
        private System.Windows.Forms.Button btnCalculatedControlOrField;
        private System.Windows.Forms.TextBox txbTriggerControlOrFieldScript;
        private System.Windows.Forms.ComboBox cmbCurrentStep;
        private System.Windows.Forms.ComboBox cmbAgeDay;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbCalculationFormula;
        private System.Windows.Forms.Button btnTriggerCondition;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbTriggerScriptTableNames;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txbUsedToComputeControlOrField;
        private System.Windows.Forms.Label label10;
    }
}
