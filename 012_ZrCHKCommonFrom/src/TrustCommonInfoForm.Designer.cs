namespace ZrCHKCommonFrom
{
    partial class TrustCommonInfoForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbAccountNumber = new ZrControl.ZrDynamicComboBox(this.components);
            this.nudGroupCount = new ZrControl.ZrDynamicNumericUpDown(this.components);
            this.lblGroupCount = new System.Windows.Forms.Label();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.cmbReportCopies = new ZrControl.ZrDynamicComboBox(this.components);
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbIsPackageAdditional = new ZrControl.ZrDynamicCheckBox(this.components);
            this.lblPackage = new System.Windows.Forms.Label();
            this.cmbChargeSystem = new ZrControl.ZrDynamicComboBox(this.components);
            this.label34 = new System.Windows.Forms.Label();
            this.txbAmountRemark = new ZrControl.ZrDynamicTextBox(this.components);
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbAmountUnit = new ZrControl.ZrDynamicComboBox(this.components);
            this.btnChargeDetail = new System.Windows.Forms.Button();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txbAmount = new ZrControl.ZrDynamicTextBox(this.components);
            this.cmbAmountQty = new ZrControl.ZrDynamicComboBox(this.components);
            this.cmbDiscount = new ZrControl.ZrDynamicComboBox(this.components);
            this.cmbAmountCalcClassify = new ZrControl.ZrDynamicComboBox(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txbCheckPay = new ZrControl.ZrDynamicTextBox(this.components);
            this.label29 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txbUnitPrice = new ZrControl.ZrDynamicTextBox(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txbAmountOriginal = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbAdditionPay = new ZrControl.ZrDynamicTextBox(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbSamplingSite = new ZrControl.ZrDynamicTextBox(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.cmbCheckDepartment = new ZrControl.ZrDynamicComboBox(this.components);
            this.label26 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmb资质类型 = new ZrControl.ZrDynamicComboBox(this.components);
            this.txb其他需说明情况 = new ZrControl.ZrDynamicTextBox(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.txb设计单位 = new ZrControl.ZrDynamicTextBox(this.components);
            this.cmbIsPaid = new ZrControl.ZrDynamicComboBox(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txb委托人 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txb监理单位 = new ZrControl.ZrDynamicTextBox(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.txb报告发放 = new ZrControl.ZrDynamicComboBox(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.txb样品处置 = new ZrControl.ZrDynamicComboBox(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.cmb检测地点 = new ZrControl.ZrDynamicComboBox(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.txb样品描述 = new ZrControl.ZrDynamicTextBox(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.btnCheckItems = new System.Windows.Forms.Button();
            this.btnProject = new System.Windows.Forms.Button();
            this.txbRemark = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_Remark_vch = new System.Windows.Forms.Label();
            this.cmbCheckType = new ZrControl.ZrDynamicComboBox(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.txbCheckKind = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbFlows = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbCheckItems = new ZrControl.ZrDynamicTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbCheckStandard = new ZrControl.ZrDynamicComboBox(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpTrustDate = new ZrControl.ZrDateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbJZDep = new ZrControl.ZrDynamicComboBox(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txbJZName = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbJZNo = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbConstructDepartmentName = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbTrustDepartmentName = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbProjectName = new ZrControl.ZrDynamicTextBox(this.components);
            this.labelProjectName = new System.Windows.Forms.Label();
            this.labelDepartmentCode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelConstructDep = new System.Windows.Forms.Label();
            this.txbProjectCode = new ZrControl.ZrDynamicTextBox(this.components);
            this.panelCharge = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.nudGroupCount)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbAccountNumber
            // 
            this.cmbAccountNumber.BorderColor = System.Drawing.Color.Red;
            this.cmbAccountNumber.FormattingEnabled = true;
            this.cmbAccountNumber.Location = new System.Drawing.Point(960, 41);
            this.cmbAccountNumber.Name = "cmbAccountNumber";
            this.cmbAccountNumber.Size = new System.Drawing.Size(58, 20);
            this.cmbAccountNumber.TabIndex = 897;
            this.cmbAccountNumber.ZrDescription = "帐套号";
            this.cmbAccountNumber.ZrExplain = "帐套号";
            this.cmbAccountNumber.ZrField = "AccountNumber";
            this.cmbAccountNumber.ZrFieldLength = 5;
            this.cmbAccountNumber.ZrFormat = null;
            this.cmbAccountNumber.ZrIsNotNull = false;
            this.cmbAccountNumber.ZrIsReadOnly = false;
            this.cmbAccountNumber.ZrTable = null;
            this.cmbAccountNumber.ZrVerify = null;
            // 
            // nudGroupCount
            // 
            this.nudGroupCount.Location = new System.Drawing.Point(960, 13);
            this.nudGroupCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGroupCount.Name = "nudGroupCount";
            this.nudGroupCount.Size = new System.Drawing.Size(58, 21);
            this.nudGroupCount.TabIndex = 864;
            this.nudGroupCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGroupCount.ZrDescription = "组数";
            this.nudGroupCount.ZrField = "";
            this.nudGroupCount.ZrTable = "";
            // 
            // lblGroupCount
            // 
            this.lblGroupCount.AutoSize = true;
            this.lblGroupCount.ForeColor = System.Drawing.Color.Black;
            this.lblGroupCount.Location = new System.Drawing.Point(896, 17);
            this.lblGroupCount.Name = "lblGroupCount";
            this.lblGroupCount.Size = new System.Drawing.Size(65, 12);
            this.lblGroupCount.TabIndex = 896;
            this.lblGroupCount.Text = "同委托数量";
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.AutoSize = true;
            this.lblAccountNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccountNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccountNumber.ForeColor = System.Drawing.Color.Blue;
            this.lblAccountNumber.Location = new System.Drawing.Point(920, 45);
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.Size = new System.Drawing.Size(41, 12);
            this.lblAccountNumber.TabIndex = 895;
            this.lblAccountNumber.Text = "帐套号";
            this.lblAccountNumber.Click += new System.EventHandler(this.lblAccountNumber_Click);
            // 
            // cmbReportCopies
            // 
            this.cmbReportCopies.BorderColor = System.Drawing.Color.Red;
            this.cmbReportCopies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportCopies.FormattingEnabled = true;
            this.cmbReportCopies.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cmbReportCopies.Location = new System.Drawing.Point(410, 331);
            this.cmbReportCopies.Name = "cmbReportCopies";
            this.cmbReportCopies.Size = new System.Drawing.Size(44, 20);
            this.cmbReportCopies.TabIndex = 887;
            this.cmbReportCopies.ZrDescription = "报告份数";
            this.cmbReportCopies.ZrField = "ReportCopies";
            this.cmbReportCopies.ZrFieldLength = 100;
            this.cmbReportCopies.ZrFormat = null;
            this.cmbReportCopies.ZrIsNotNull = false;
            this.cmbReportCopies.ZrIsReadOnly = false;
            this.cmbReportCopies.ZrTable = null;
            this.cmbReportCopies.ZrVerify = null;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(351, 334);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 12);
            this.label35.TabIndex = 886;
            this.label35.Text = "报告份数";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbIsPackageAdditional);
            this.groupBox1.Controls.Add(this.lblPackage);
            this.groupBox1.Controls.Add(this.cmbChargeSystem);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.txbAmountRemark);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.cmbAmountUnit);
            this.groupBox1.Controls.Add(this.btnChargeDetail);
            this.groupBox1.Controls.Add(this.lblDiscount);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.txbAmount);
            this.groupBox1.Controls.Add(this.cmbAmountQty);
            this.groupBox1.Controls.Add(this.cmbDiscount);
            this.groupBox1.Controls.Add(this.cmbAmountCalcClassify);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.txbCheckPay);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.txbUnitPrice);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.txbAmountOriginal);
            this.groupBox1.Controls.Add(this.txbAdditionPay);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Location = new System.Drawing.Point(89, 204);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(798, 121);
            this.groupBox1.TabIndex = 879;
            this.groupBox1.TabStop = false;
            // 
            // ckbIsPackageAdditional
            // 
            this.ckbIsPackageAdditional.AutoSize = true;
            this.ckbIsPackageAdditional.Location = new System.Drawing.Point(10, 73);
            this.ckbIsPackageAdditional.Name = "ckbIsPackageAdditional";
            this.ckbIsPackageAdditional.Size = new System.Drawing.Size(72, 16);
            this.ckbIsPackageAdditional.TabIndex = 878;
            this.ckbIsPackageAdditional.Text = "独立计费";
            this.ckbIsPackageAdditional.UseVisualStyleBackColor = true;
            this.ckbIsPackageAdditional.ZrDescription = "报告项目独立计费";
            this.ckbIsPackageAdditional.ZrField = "IsPackageAdditional";
            this.ckbIsPackageAdditional.ZrFieldLength = 0;
            this.ckbIsPackageAdditional.ZrFormat = null;
            this.ckbIsPackageAdditional.ZrIsNotNull = false;
            this.ckbIsPackageAdditional.ZrIsReadOnly = false;
            this.ckbIsPackageAdditional.ZrTable = null;
            this.ckbIsPackageAdditional.ZrVerify = null;
            // 
            // lblPackage
            // 
            this.lblPackage.AutoSize = true;
            this.lblPackage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPackage.ForeColor = System.Drawing.Color.Red;
            this.lblPackage.Location = new System.Drawing.Point(132, 73);
            this.lblPackage.Name = "lblPackage";
            this.lblPackage.Size = new System.Drawing.Size(149, 12);
            this.lblPackage.TabIndex = 877;
            this.lblPackage.Text = "提示：该项目已包干收费。";
            this.lblPackage.Visible = false;
            // 
            // cmbChargeSystem
            // 
            this.cmbChargeSystem.BorderColor = System.Drawing.Color.Red;
            this.cmbChargeSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChargeSystem.Enabled = false;
            this.cmbChargeSystem.FormattingEnabled = true;
            this.cmbChargeSystem.Location = new System.Drawing.Point(65, 13);
            this.cmbChargeSystem.Name = "cmbChargeSystem";
            this.cmbChargeSystem.Size = new System.Drawing.Size(208, 20);
            this.cmbChargeSystem.TabIndex = 876;
            this.cmbChargeSystem.ZrDescription = "价格体系";
            this.cmbChargeSystem.ZrField = "ChargeSystem";
            this.cmbChargeSystem.ZrFieldLength = 10;
            this.cmbChargeSystem.ZrFormat = null;
            this.cmbChargeSystem.ZrIsNotNull = false;
            this.cmbChargeSystem.ZrIsReadOnly = true;
            this.cmbChargeSystem.ZrTable = null;
            this.cmbChargeSystem.ZrVerify = null;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(7, 16);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 875;
            this.label34.Text = "价格体系";
            // 
            // txbAmountRemark
            // 
            this.txbAmountRemark.BorderColor = System.Drawing.Color.Red;
            this.txbAmountRemark.Location = new System.Drawing.Point(65, 93);
            this.txbAmountRemark.Name = "txbAmountRemark";
            this.txbAmountRemark.Size = new System.Drawing.Size(722, 21);
            this.txbAmountRemark.TabIndex = 874;
            this.txbAmountRemark.ZrDescription = "费用备注";
            this.txbAmountRemark.ZrField = "AmountRemark";
            this.txbAmountRemark.ZrFieldLength = 500;
            this.txbAmountRemark.ZrFormat = "";
            this.txbAmountRemark.ZrIsNotNull = false;
            this.txbAmountRemark.ZrIsReadOnly = false;
            this.txbAmountRemark.ZrShowLabelName = null;
            this.txbAmountRemark.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbAmountRemark.ZrTable = "";
            this.txbAmountRemark.ZrVerify = null;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label33.Location = new System.Drawing.Point(7, 97);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 12);
            this.label33.TabIndex = 873;
            this.label33.Text = "费用备注";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label32.Location = new System.Drawing.Point(574, 17);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 871;
            this.label32.Text = "计费单位";
            // 
            // cmbAmountUnit
            // 
            this.cmbAmountUnit.BorderColor = System.Drawing.Color.Red;
            this.cmbAmountUnit.FormattingEnabled = true;
            this.cmbAmountUnit.Location = new System.Drawing.Point(630, 13);
            this.cmbAmountUnit.Name = "cmbAmountUnit";
            this.cmbAmountUnit.Size = new System.Drawing.Size(70, 20);
            this.cmbAmountUnit.TabIndex = 872;
            this.cmbAmountUnit.ZrDescription = "单位";
            this.cmbAmountUnit.ZrField = "Unit";
            this.cmbAmountUnit.ZrFieldLength = 30;
            this.cmbAmountUnit.ZrFormat = "";
            this.cmbAmountUnit.ZrIsNotNull = false;
            this.cmbAmountUnit.ZrIsReadOnly = false;
            this.cmbAmountUnit.ZrTable = null;
            this.cmbAmountUnit.ZrVerify = "";
            // 
            // btnChargeDetail
            // 
            this.btnChargeDetail.Location = new System.Drawing.Point(725, 40);
            this.btnChargeDetail.Name = "btnChargeDetail";
            this.btnChargeDetail.Size = new System.Drawing.Size(67, 22);
            this.btnChargeDetail.TabIndex = 387;
            this.btnChargeDetail.Text = "价格详情";
            this.btnChargeDetail.UseVisualStyleBackColor = true;
            this.btnChargeDetail.Click += new System.EventHandler(this.btnChargeDetail_Click);
            // 
            // lblDiscount
            // 
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.ForeColor = System.Drawing.Color.Red;
            this.lblDiscount.Location = new System.Drawing.Point(287, 73);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(137, 12);
            this.lblDiscount.TabIndex = 862;
            this.lblDiscount.Text = "提示：该项目默认**折扣";
            this.lblDiscount.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label31.Location = new System.Drawing.Point(147, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 869;
            this.label31.Text = "计费数量";
            // 
            // txbAmount
            // 
            this.txbAmount.BorderColor = System.Drawing.Color.Red;
            this.txbAmount.Location = new System.Drawing.Point(630, 68);
            this.txbAmount.Name = "txbAmount";
            this.txbAmount.Size = new System.Drawing.Size(70, 21);
            this.txbAmount.TabIndex = 386;
            this.txbAmount.ZrDescription = "折后价格";
            this.txbAmount.ZrField = "Amount";
            this.txbAmount.ZrFieldLength = 20;
            this.txbAmount.ZrFormat = "0.01d";
            this.txbAmount.ZrIsNotNull = false;
            this.txbAmount.ZrIsReadOnly = false;
            this.txbAmount.ZrShowLabelName = null;
            this.txbAmount.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbAmount.ZrTable = "";
            this.txbAmount.ZrVerify = "正小数";
            // 
            // cmbAmountQty
            // 
            this.cmbAmountQty.BorderColor = System.Drawing.Color.Red;
            this.cmbAmountQty.FormattingEnabled = true;
            this.cmbAmountQty.Location = new System.Drawing.Point(203, 40);
            this.cmbAmountQty.Name = "cmbAmountQty";
            this.cmbAmountQty.Size = new System.Drawing.Size(70, 20);
            this.cmbAmountQty.TabIndex = 870;
            this.cmbAmountQty.ZrDescription = "计费数量";
            this.cmbAmountQty.ZrField = "Qty";
            this.cmbAmountQty.ZrFieldLength = 7;
            this.cmbAmountQty.ZrFormat = "1d";
            this.cmbAmountQty.ZrIsNotNull = false;
            this.cmbAmountQty.ZrIsReadOnly = false;
            this.cmbAmountQty.ZrTable = null;
            this.cmbAmountQty.ZrVerify = "整数";
            // 
            // cmbDiscount
            // 
            this.cmbDiscount.BorderColor = System.Drawing.Color.Red;
            this.cmbDiscount.FormattingEnabled = true;
            this.cmbDiscount.Items.AddRange(new object[] {
            "100",
            "90",
            "85",
            "80",
            "70",
            "60",
            "50",
            "40",
            "30",
            "20",
            "10"});
            this.cmbDiscount.Location = new System.Drawing.Point(488, 68);
            this.cmbDiscount.Name = "cmbDiscount";
            this.cmbDiscount.Size = new System.Drawing.Size(70, 20);
            this.cmbDiscount.TabIndex = 552;
            this.cmbDiscount.Text = "88.88";
            this.cmbDiscount.ZrDescription = "收费折扣";
            this.cmbDiscount.ZrField = "Discount";
            this.cmbDiscount.ZrFieldLength = 7;
            this.cmbDiscount.ZrFormat = "";
            this.cmbDiscount.ZrIsNotNull = false;
            this.cmbDiscount.ZrIsReadOnly = false;
            this.cmbDiscount.ZrTable = null;
            this.cmbDiscount.ZrVerify = "正小数";
            // 
            // cmbAmountCalcClassify
            // 
            this.cmbAmountCalcClassify.BorderColor = System.Drawing.Color.Red;
            this.cmbAmountCalcClassify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAmountCalcClassify.FormattingEnabled = true;
            this.cmbAmountCalcClassify.Location = new System.Drawing.Point(345, 13);
            this.cmbAmountCalcClassify.Name = "cmbAmountCalcClassify";
            this.cmbAmountCalcClassify.Size = new System.Drawing.Size(213, 20);
            this.cmbAmountCalcClassify.TabIndex = 868;
            this.cmbAmountCalcClassify.ZrDescription = "计费规则";
            this.cmbAmountCalcClassify.ZrField = "AmountCalcClassify";
            this.cmbAmountCalcClassify.ZrFieldLength = 10;
            this.cmbAmountCalcClassify.ZrFormat = null;
            this.cmbAmountCalcClassify.ZrIsNotNull = false;
            this.cmbAmountCalcClassify.ZrIsReadOnly = false;
            this.cmbAmountCalcClassify.ZrTable = null;
            this.cmbAmountCalcClassify.ZrVerify = null;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(438, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 551;
            this.label11.Text = "折扣(%)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(287, 17);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 867;
            this.label30.Text = "计费规则";
            // 
            // txbCheckPay
            // 
            this.txbCheckPay.BorderColor = System.Drawing.Color.Red;
            this.txbCheckPay.Location = new System.Drawing.Point(345, 40);
            this.txbCheckPay.Name = "txbCheckPay";
            this.txbCheckPay.Size = new System.Drawing.Size(70, 21);
            this.txbCheckPay.TabIndex = 859;
            this.txbCheckPay.ZrDescription = "检测费用";
            this.txbCheckPay.ZrField = "CheckPay";
            this.txbCheckPay.ZrFieldLength = 20;
            this.txbCheckPay.ZrFormat = "0.01d";
            this.txbCheckPay.ZrIsNotNull = false;
            this.txbCheckPay.ZrIsReadOnly = false;
            this.txbCheckPay.ZrShowLabelName = null;
            this.txbCheckPay.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbCheckPay.ZrTable = "";
            this.txbCheckPay.ZrVerify = "正小数";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(7, 45);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 865;
            this.label29.Text = "检测单价";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label22.Location = new System.Drawing.Point(287, 45);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 858;
            this.label22.Text = "检测费用";
            // 
            // txbUnitPrice
            // 
            this.txbUnitPrice.BorderColor = System.Drawing.Color.Red;
            this.txbUnitPrice.Location = new System.Drawing.Point(65, 40);
            this.txbUnitPrice.Name = "txbUnitPrice";
            this.txbUnitPrice.Size = new System.Drawing.Size(70, 21);
            this.txbUnitPrice.TabIndex = 866;
            this.txbUnitPrice.ZrDescription = "费用单价";
            this.txbUnitPrice.ZrField = "UnitPrice";
            this.txbUnitPrice.ZrFieldLength = 20;
            this.txbUnitPrice.ZrFormat = "0.01d";
            this.txbUnitPrice.ZrIsNotNull = false;
            this.txbUnitPrice.ZrIsReadOnly = false;
            this.txbUnitPrice.ZrShowLabelName = null;
            this.txbUnitPrice.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbUnitPrice.ZrTable = "";
            this.txbUnitPrice.ZrVerify = "正小数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(598, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 855;
            this.label9.Text = "总价";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(574, 73);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 864;
            this.label27.Text = "折后价格";
            // 
            // txbAmountOriginal
            // 
            this.txbAmountOriginal.BorderColor = System.Drawing.Color.Red;
            this.txbAmountOriginal.Location = new System.Drawing.Point(630, 40);
            this.txbAmountOriginal.Name = "txbAmountOriginal";
            this.txbAmountOriginal.Size = new System.Drawing.Size(70, 21);
            this.txbAmountOriginal.TabIndex = 856;
            this.txbAmountOriginal.ZrDescription = "总价";
            this.txbAmountOriginal.ZrField = "AmountOriginal";
            this.txbAmountOriginal.ZrFieldLength = 20;
            this.txbAmountOriginal.ZrFormat = "0.01d";
            this.txbAmountOriginal.ZrIsNotNull = false;
            this.txbAmountOriginal.ZrIsReadOnly = false;
            this.txbAmountOriginal.ZrShowLabelName = null;
            this.txbAmountOriginal.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbAmountOriginal.ZrTable = "";
            this.txbAmountOriginal.ZrVerify = "正小数";
            // 
            // txbAdditionPay
            // 
            this.txbAdditionPay.BorderColor = System.Drawing.Color.Red;
            this.txbAdditionPay.Location = new System.Drawing.Point(488, 40);
            this.txbAdditionPay.Name = "txbAdditionPay";
            this.txbAdditionPay.Size = new System.Drawing.Size(70, 21);
            this.txbAdditionPay.TabIndex = 861;
            this.txbAdditionPay.ZrDescription = "附加费用";
            this.txbAdditionPay.ZrField = "AdditionPay";
            this.txbAdditionPay.ZrFieldLength = 20;
            this.txbAdditionPay.ZrFormat = "0.01d";
            this.txbAdditionPay.ZrIsNotNull = false;
            this.txbAdditionPay.ZrIsReadOnly = false;
            this.txbAdditionPay.ZrShowLabelName = null;
            this.txbAdditionPay.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbAdditionPay.ZrTable = "";
            this.txbAdditionPay.ZrVerify = "正小数";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label23.Location = new System.Drawing.Point(432, 45);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 860;
            this.label23.Text = "附加费用";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(33, 386);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 884;
            this.label3.Text = "取样地点";
            // 
            // txbSamplingSite
            // 
            this.txbSamplingSite.BorderColor = System.Drawing.Color.Red;
            this.txbSamplingSite.Location = new System.Drawing.Point(90, 383);
            this.txbSamplingSite.Name = "txbSamplingSite";
            this.txbSamplingSite.Size = new System.Drawing.Size(364, 21);
            this.txbSamplingSite.TabIndex = 885;
            this.txbSamplingSite.ZrDescription = "取样地点";
            this.txbSamplingSite.ZrField = "SamplingSite";
            this.txbSamplingSite.ZrFieldLength = 200;
            this.txbSamplingSite.ZrFormat = null;
            this.txbSamplingSite.ZrIsNotNull = false;
            this.txbSamplingSite.ZrIsReadOnly = false;
            this.txbSamplingSite.ZrShowLabelName = null;
            this.txbSamplingSite.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbSamplingSite.ZrTable = "";
            this.txbSamplingSite.ZrVerify = null;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(471, 334);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 883;
            this.label28.Text = "检测部门";
            // 
            // cmbCheckDepartment
            // 
            this.cmbCheckDepartment.BorderColor = System.Drawing.Color.Red;
            this.cmbCheckDepartment.FormattingEnabled = true;
            this.cmbCheckDepartment.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.cmbCheckDepartment.Location = new System.Drawing.Point(525, 331);
            this.cmbCheckDepartment.Name = "cmbCheckDepartment";
            this.cmbCheckDepartment.Size = new System.Drawing.Size(138, 20);
            this.cmbCheckDepartment.TabIndex = 882;
            this.cmbCheckDepartment.ZrDescription = "检测部门";
            this.cmbCheckDepartment.ZrEnumType = ZrControl.ZrDynamicComboBox.EnumTypeEnum.Record;
            this.cmbCheckDepartment.ZrField = "CheckDepartment";
            this.cmbCheckDepartment.ZrFieldLength = 100;
            this.cmbCheckDepartment.ZrFormat = null;
            this.cmbCheckDepartment.ZrIsNotNull = false;
            this.cmbCheckDepartment.ZrIsReadOnly = false;
            this.cmbCheckDepartment.ZrTable = null;
            this.cmbCheckDepartment.ZrVerify = null;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label26.Location = new System.Drawing.Point(33, 213);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 880;
            this.label26.Text = "检测收费";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(692, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 878;
            this.label20.Text = "资质类型";
            // 
            // cmb资质类型
            // 
            this.cmb资质类型.BorderColor = System.Drawing.Color.Red;
            this.cmb资质类型.FormattingEnabled = true;
            this.cmb资质类型.Location = new System.Drawing.Point(750, 13);
            this.cmb资质类型.Name = "cmb资质类型";
            this.cmb资质类型.Size = new System.Drawing.Size(137, 20);
            this.cmb资质类型.TabIndex = 877;
            this.cmb资质类型.ZrDescription = "资质类型";
            this.cmb资质类型.ZrEnumType = ZrControl.ZrDynamicComboBox.EnumTypeEnum.Record;
            this.cmb资质类型.ZrField = "资质类型";
            this.cmb资质类型.ZrFieldLength = 20;
            this.cmb资质类型.ZrFormat = null;
            this.cmb资质类型.ZrIsNotNull = true;
            this.cmb资质类型.ZrIsReadOnly = false;
            this.cmb资质类型.ZrTable = null;
            this.cmb资质类型.ZrVerify = null;
            // 
            // txb其他需说明情况
            // 
            this.txb其他需说明情况.BorderColor = System.Drawing.Color.Red;
            this.txb其他需说明情况.Location = new System.Drawing.Point(90, 408);
            this.txb其他需说明情况.Multiline = true;
            this.txb其他需说明情况.Name = "txb其他需说明情况";
            this.txb其他需说明情况.Size = new System.Drawing.Size(798, 30);
            this.txb其他需说明情况.TabIndex = 873;
            this.txb其他需说明情况.ZrDescription = "备注";
            this.txb其他需说明情况.ZrField = "其他需说明情况";
            this.txb其他需说明情况.ZrFieldLength = 200;
            this.txb其他需说明情况.ZrFormat = null;
            this.txb其他需说明情况.ZrIsNotNull = false;
            this.txb其他需说明情况.ZrIsReadOnly = false;
            this.txb其他需说明情况.ZrShowLabelName = null;
            this.txb其他需说明情况.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txb其他需说明情况.ZrTable = "";
            this.txb其他需说明情况.ZrVerify = null;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(33, 411);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 24);
            this.label19.TabIndex = 874;
            this.label19.Text = " 其他需\r\n说明情况";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txb设计单位
            // 
            this.txb设计单位.BackColor = System.Drawing.SystemColors.Control;
            this.txb设计单位.BorderColor = System.Drawing.Color.Red;
            this.txb设计单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb设计单位.Location = new System.Drawing.Point(539, 69);
            this.txb设计单位.Name = "txb设计单位";
            this.txb设计单位.ReadOnly = true;
            this.txb设计单位.Size = new System.Drawing.Size(348, 21);
            this.txb设计单位.TabIndex = 872;
            this.txb设计单位.ZrDescription = "设计单位";
            this.txb设计单位.ZrField = "设计单位";
            this.txb设计单位.ZrFieldLength = 200;
            this.txb设计单位.ZrFormat = null;
            this.txb设计单位.ZrIsNotNull = false;
            this.txb设计单位.ZrIsReadOnly = true;
            this.txb设计单位.ZrShowLabelName = null;
            this.txb设计单位.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txb设计单位.ZrTable = "";
            this.txb设计单位.ZrVerify = null;
            // 
            // cmbIsPaid
            // 
            this.cmbIsPaid.BorderColor = System.Drawing.Color.Red;
            this.cmbIsPaid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsPaid.FormattingEnabled = true;
            this.cmbIsPaid.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cmbIsPaid.Location = new System.Drawing.Point(898, 221);
            this.cmbIsPaid.Name = "cmbIsPaid";
            this.cmbIsPaid.Size = new System.Drawing.Size(96, 20);
            this.cmbIsPaid.TabIndex = 554;
            this.cmbIsPaid.Visible = false;
            this.cmbIsPaid.ZrDescription = "是否缴费";
            this.cmbIsPaid.ZrField = "IsPaid";
            this.cmbIsPaid.ZrFieldLength = 1;
            this.cmbIsPaid.ZrFormat = null;
            this.cmbIsPaid.ZrIsNotNull = false;
            this.cmbIsPaid.ZrIsReadOnly = false;
            this.cmbIsPaid.ZrTable = null;
            this.cmbIsPaid.ZrVerify = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(896, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 553;
            this.label7.Text = "支付情况";
            this.label7.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(484, 73);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 871;
            this.label17.Text = "设计单位";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label16.Location = new System.Drawing.Point(255, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 12);
            this.label16.TabIndex = 869;
            this.label16.Text = "委托人";
            // 
            // txb委托人
            // 
            this.txb委托人.BorderColor = System.Drawing.Color.Red;
            this.txb委托人.Location = new System.Drawing.Point(298, 72);
            this.txb委托人.Name = "txb委托人";
            this.txb委托人.Size = new System.Drawing.Size(145, 21);
            this.txb委托人.TabIndex = 870;
            this.txb委托人.ZrDescription = "委托人";
            this.txb委托人.ZrField = "委托人";
            this.txb委托人.ZrFieldLength = 20;
            this.txb委托人.ZrFormat = null;
            this.txb委托人.ZrIsNotNull = false;
            this.txb委托人.ZrIsReadOnly = false;
            this.txb委托人.ZrShowLabelName = null;
            this.txb委托人.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txb委托人.ZrTable = "";
            this.txb委托人.ZrVerify = null;
            // 
            // txb监理单位
            // 
            this.txb监理单位.BackColor = System.Drawing.SystemColors.Control;
            this.txb监理单位.BorderColor = System.Drawing.Color.Red;
            this.txb监理单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb监理单位.Location = new System.Drawing.Point(539, 124);
            this.txb监理单位.Name = "txb监理单位";
            this.txb监理单位.ReadOnly = true;
            this.txb监理单位.Size = new System.Drawing.Size(349, 21);
            this.txb监理单位.TabIndex = 868;
            this.txb监理单位.ZrDescription = "监理单位";
            this.txb监理单位.ZrField = "监理单位";
            this.txb监理单位.ZrFieldLength = 200;
            this.txb监理单位.ZrFormat = null;
            this.txb监理单位.ZrIsNotNull = false;
            this.txb监理单位.ZrIsReadOnly = true;
            this.txb监理单位.ZrShowLabelName = null;
            this.txb监理单位.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txb监理单位.ZrTable = "";
            this.txb监理单位.ZrVerify = null;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label15.Location = new System.Drawing.Point(484, 128);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 867;
            this.label15.Text = "监理单位";
            // 
            // txb报告发放
            // 
            this.txb报告发放.BorderColor = System.Drawing.Color.Red;
            this.txb报告发放.FormattingEnabled = true;
            this.txb报告发放.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.txb报告发放.Location = new System.Drawing.Point(298, 125);
            this.txb报告发放.Name = "txb报告发放";
            this.txb报告发放.Size = new System.Drawing.Size(145, 20);
            this.txb报告发放.TabIndex = 866;
            this.txb报告发放.ZrDescription = "报告发放";
            this.txb报告发放.ZrEnumType = ZrControl.ZrDynamicComboBox.EnumTypeEnum.Record;
            this.txb报告发放.ZrField = "报告发放";
            this.txb报告发放.ZrFieldLength = 60;
            this.txb报告发放.ZrFormat = null;
            this.txb报告发放.ZrIsNotNull = false;
            this.txb报告发放.ZrIsReadOnly = false;
            this.txb报告发放.ZrTable = null;
            this.txb报告发放.ZrVerify = null;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(244, 129);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 865;
            this.label14.Text = "报告发放";
            // 
            // txb样品处置
            // 
            this.txb样品处置.BorderColor = System.Drawing.Color.Red;
            this.txb样品处置.FormattingEnabled = true;
            this.txb样品处置.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.txb样品处置.Location = new System.Drawing.Point(90, 126);
            this.txb样品处置.Name = "txb样品处置";
            this.txb样品处置.Size = new System.Drawing.Size(138, 20);
            this.txb样品处置.TabIndex = 864;
            this.txb样品处置.ZrDescription = "样品处置";
            this.txb样品处置.ZrEnumType = ZrControl.ZrDynamicComboBox.EnumTypeEnum.Record;
            this.txb样品处置.ZrField = "样品处置";
            this.txb样品处置.ZrFieldLength = 60;
            this.txb样品处置.ZrFormat = null;
            this.txb样品处置.ZrIsNotNull = false;
            this.txb样品处置.ZrIsReadOnly = false;
            this.txb样品处置.ZrTable = null;
            this.txb样品处置.ZrVerify = null;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(33, 130);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 863;
            this.label13.Text = "样品处置";
            // 
            // cmb检测地点
            // 
            this.cmb检测地点.BorderColor = System.Drawing.Color.Red;
            this.cmb检测地点.FormattingEnabled = true;
            this.cmb检测地点.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.cmb检测地点.Location = new System.Drawing.Point(90, 360);
            this.cmb检测地点.Name = "cmb检测地点";
            this.cmb检测地点.Size = new System.Drawing.Size(364, 20);
            this.cmb检测地点.TabIndex = 862;
            this.cmb检测地点.ZrDescription = "检测地点";
            this.cmb检测地点.ZrEnumType = ZrControl.ZrDynamicComboBox.EnumTypeEnum.Record;
            this.cmb检测地点.ZrField = "检测地点";
            this.cmb检测地点.ZrFieldLength = 200;
            this.cmb检测地点.ZrFormat = null;
            this.cmb检测地点.ZrIsNotNull = false;
            this.cmb检测地点.ZrIsReadOnly = false;
            this.cmb检测地点.ZrTable = null;
            this.cmb检测地点.ZrVerify = null;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(33, 364);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 861;
            this.label12.Text = "检测地点";
            // 
            // txb样品描述
            // 
            this.txb样品描述.BorderColor = System.Drawing.Color.Red;
            this.txb样品描述.Location = new System.Drawing.Point(523, 360);
            this.txb样品描述.Multiline = true;
            this.txb样品描述.Name = "txb样品描述";
            this.txb样品描述.Size = new System.Drawing.Size(365, 44);
            this.txb样品描述.TabIndex = 859;
            this.txb样品描述.ZrDescription = "样品描述";
            this.txb样品描述.ZrField = "样品描述";
            this.txb样品描述.ZrFieldLength = 500;
            this.txb样品描述.ZrFormat = null;
            this.txb样品描述.ZrIsNotNull = false;
            this.txb样品描述.ZrIsReadOnly = false;
            this.txb样品描述.ZrShowLabelName = null;
            this.txb样品描述.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txb样品描述.ZrTable = "";
            this.txb样品描述.ZrVerify = null;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(471, 364);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 860;
            this.label10.Text = "样品描述";
            // 
            // btnCheckItems
            // 
            this.btnCheckItems.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckItems.FlatAppearance.BorderSize = 0;
            this.btnCheckItems.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnCheckItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnCheckItems.Location = new System.Drawing.Point(610, 176);
            this.btnCheckItems.Name = "btnCheckItems";
            this.btnCheckItems.Size = new System.Drawing.Size(42, 22);
            this.btnCheckItems.TabIndex = 858;
            this.btnCheckItems.Text = "选择";
            this.btnCheckItems.UseVisualStyleBackColor = true;
            this.btnCheckItems.Click += new System.EventHandler(this.btnCheckItems_Click);
            // 
            // btnProject
            // 
            this.btnProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProject.FlatAppearance.BorderSize = 0;
            this.btnProject.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.btnProject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProject.Location = new System.Drawing.Point(447, 11);
            this.btnProject.Name = "btnProject";
            this.btnProject.Size = new System.Drawing.Size(34, 23);
            this.btnProject.TabIndex = 857;
            this.btnProject.UseVisualStyleBackColor = true;
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // txbRemark
            // 
            this.txbRemark.BorderColor = System.Drawing.Color.Red;
            this.txbRemark.Location = new System.Drawing.Point(90, 442);
            this.txbRemark.Multiline = true;
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new System.Drawing.Size(798, 39);
            this.txbRemark.TabIndex = 853;
            this.txbRemark.ZrDescription = "备注";
            this.txbRemark.ZrField = "Remark";
            this.txbRemark.ZrFieldLength = 500;
            this.txbRemark.ZrFormat = null;
            this.txbRemark.ZrIsNotNull = false;
            this.txbRemark.ZrIsReadOnly = false;
            this.txbRemark.ZrShowLabelName = null;
            this.txbRemark.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbRemark.ZrTable = "";
            this.txbRemark.ZrVerify = null;
            // 
            // labeltxb_Remark_vch
            // 
            this.labeltxb_Remark_vch.AutoSize = true;
            this.labeltxb_Remark_vch.Location = new System.Drawing.Point(57, 444);
            this.labeltxb_Remark_vch.Name = "labeltxb_Remark_vch";
            this.labeltxb_Remark_vch.Size = new System.Drawing.Size(29, 12);
            this.labeltxb_Remark_vch.TabIndex = 854;
            this.labeltxb_Remark_vch.Text = "备注";
            // 
            // cmbCheckType
            // 
            this.cmbCheckType.BorderColor = System.Drawing.Color.Red;
            this.cmbCheckType.FormattingEnabled = true;
            this.cmbCheckType.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.cmbCheckType.Location = new System.Drawing.Point(90, 331);
            this.cmbCheckType.Name = "cmbCheckType";
            this.cmbCheckType.Size = new System.Drawing.Size(81, 20);
            this.cmbCheckType.TabIndex = 558;
            this.cmbCheckType.ZrDescription = "检验性质";
            this.cmbCheckType.ZrField = "CheckType";
            this.cmbCheckType.ZrFieldLength = 100;
            this.cmbCheckType.ZrFormat = null;
            this.cmbCheckType.ZrIsNotNull = false;
            this.cmbCheckType.ZrIsReadOnly = false;
            this.cmbCheckType.ZrTable = null;
            this.cmbCheckType.ZrVerify = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(33, 334);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 557;
            this.label8.Text = "检验性质";
            // 
            // txbCheckKind
            // 
            this.txbCheckKind.BorderColor = System.Drawing.Color.Red;
            this.txbCheckKind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbCheckKind.Location = new System.Drawing.Point(90, 70);
            this.txbCheckKind.Name = "txbCheckKind";
            this.txbCheckKind.ReadOnly = true;
            this.txbCheckKind.Size = new System.Drawing.Size(138, 21);
            this.txbCheckKind.TabIndex = 556;
            this.txbCheckKind.ZrDescription = "检测类别";
            this.txbCheckKind.ZrField = "CheckKind";
            this.txbCheckKind.ZrFieldLength = 20;
            this.txbCheckKind.ZrFormat = null;
            this.txbCheckKind.ZrIsNotNull = true;
            this.txbCheckKind.ZrIsReadOnly = true;
            this.txbCheckKind.ZrShowLabelName = null;
            this.txbCheckKind.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbCheckKind.ZrTable = "";
            this.txbCheckKind.ZrVerify = null;
            // 
            // txbFlows
            // 
            this.txbFlows.BorderColor = System.Drawing.Color.Red;
            this.txbFlows.Location = new System.Drawing.Point(719, 177);
            this.txbFlows.Name = "txbFlows";
            this.txbFlows.ReadOnly = true;
            this.txbFlows.Size = new System.Drawing.Size(169, 21);
            this.txbFlows.TabIndex = 392;
            this.txbFlows.ZrDescription = "检测流程";
            this.txbFlows.ZrField = "AllFlow";
            this.txbFlows.ZrFieldLength = 0;
            this.txbFlows.ZrFormat = null;
            this.txbFlows.ZrIsNotNull = false;
            this.txbFlows.ZrIsReadOnly = true;
            this.txbFlows.ZrShowLabelName = null;
            this.txbFlows.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbFlows.ZrTable = "";
            this.txbFlows.ZrVerify = null;
            // 
            // txbCheckItems
            // 
            this.txbCheckItems.BorderColor = System.Drawing.Color.Red;
            this.txbCheckItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbCheckItems.Location = new System.Drawing.Point(90, 176);
            this.txbCheckItems.Multiline = true;
            this.txbCheckItems.Name = "txbCheckItems";
            this.txbCheckItems.ReadOnly = true;
            this.txbCheckItems.Size = new System.Drawing.Size(516, 21);
            this.txbCheckItems.TabIndex = 390;
            this.txbCheckItems.ZrDescription = "检测参数";
            this.txbCheckItems.ZrField = "CheckItems";
            this.txbCheckItems.ZrFieldLength = 200;
            this.txbCheckItems.ZrFormat = null;
            this.txbCheckItems.ZrIsNotNull = true;
            this.txbCheckItems.ZrIsReadOnly = true;
            this.txbCheckItems.ZrShowLabelName = null;
            this.txbCheckItems.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbCheckItems.ZrTable = "";
            this.txbCheckItems.ZrVerify = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(663, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 389;
            this.label1.Text = "检测流程";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(33, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 388;
            this.label5.Text = "检测参数";
            // 
            // cmbCheckStandard
            // 
            this.cmbCheckStandard.BorderColor = System.Drawing.Color.Red;
            this.cmbCheckStandard.FormattingEnabled = true;
            this.cmbCheckStandard.Location = new System.Drawing.Point(90, 151);
            this.cmbCheckStandard.Name = "cmbCheckStandard";
            this.cmbCheckStandard.Size = new System.Drawing.Size(798, 20);
            this.cmbCheckStandard.TabIndex = 384;
            this.cmbCheckStandard.ZrDescription = "检测依据";
            this.cmbCheckStandard.ZrEnumType = ZrControl.ZrDynamicComboBox.EnumTypeEnum.Standard;
            this.cmbCheckStandard.ZrField = "CheckStandard";
            this.cmbCheckStandard.ZrFieldLength = 1000;
            this.cmbCheckStandard.ZrFormat = null;
            this.cmbCheckStandard.ZrIsNotNull = false;
            this.cmbCheckStandard.ZrIsReadOnly = false;
            this.cmbCheckStandard.ZrTable = "";
            this.cmbCheckStandard.ZrVerify = null;
            this.cmbCheckStandard.SelectedIndexChanged += new System.EventHandler(this.cmbCheckStandard_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label18.Location = new System.Drawing.Point(33, 153);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 383;
            this.label18.Text = "检测依据";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(186, 334);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 380;
            this.label6.Text = "委托日期";
            // 
            // dtpTrustDate
            // 
            this.dtpTrustDate.BackDisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dtpTrustDate.CustomFormat = "yyyy-MM-dd";
            this.dtpTrustDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTrustDate.Location = new System.Drawing.Point(245, 331);
            this.dtpTrustDate.Name = "dtpTrustDate";
            this.dtpTrustDate.Size = new System.Drawing.Size(100, 21);
            this.dtpTrustDate.TabIndex = 379;
            this.dtpTrustDate.ZrAlreadySet = false;
            this.dtpTrustDate.ZrDescription = "委托日期";
            this.dtpTrustDate.ZrDisplayModeOfEmpty = ZrControl.ZrDateTimePicker.DisplayModeOfEmptyEnum.NowDate;
            this.dtpTrustDate.ZrField = "TrustDate";
            this.dtpTrustDate.ZrFieldLength = 0;
            this.dtpTrustDate.ZrFormat = null;
            this.dtpTrustDate.ZrIsNotNull = false;
            this.dtpTrustDate.ZrIsReadOnly = false;
            this.dtpTrustDate.ZrTable = "";
            this.dtpTrustDate.ZrVerify = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(33, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 377;
            this.label2.Text = "检测类别";
            // 
            // cmbJZDep
            // 
            this.cmbJZDep.BorderColor = System.Drawing.Color.Red;
            this.cmbJZDep.FormattingEnabled = true;
            this.cmbJZDep.Location = new System.Drawing.Point(539, 98);
            this.cmbJZDep.Name = "cmbJZDep";
            this.cmbJZDep.Size = new System.Drawing.Size(349, 20);
            this.cmbJZDep.TabIndex = 376;
            this.cmbJZDep.ZrDescription = "见证单位";
            this.cmbJZDep.ZrField = "JZDep";
            this.cmbJZDep.ZrFieldLength = 200;
            this.cmbJZDep.ZrFormat = null;
            this.cmbJZDep.ZrIsNotNull = false;
            this.cmbJZDep.ZrIsReadOnly = false;
            this.cmbJZDep.ZrTable = "";
            this.cmbJZDep.ZrVerify = null;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label21.Location = new System.Drawing.Point(484, 101);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 371;
            this.label21.Text = "见证单位";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label24.Location = new System.Drawing.Point(255, 102);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 372;
            this.label24.Text = "见证人";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label25.Location = new System.Drawing.Point(21, 102);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(65, 12);
            this.label25.TabIndex = 374;
            this.label25.Text = "见证人编号";
            // 
            // txbJZName
            // 
            this.txbJZName.BorderColor = System.Drawing.Color.Red;
            this.txbJZName.Location = new System.Drawing.Point(298, 99);
            this.txbJZName.Name = "txbJZName";
            this.txbJZName.Size = new System.Drawing.Size(145, 21);
            this.txbJZName.TabIndex = 373;
            this.txbJZName.ZrDescription = "见证人";
            this.txbJZName.ZrField = "JZName";
            this.txbJZName.ZrFieldLength = 20;
            this.txbJZName.ZrFormat = null;
            this.txbJZName.ZrIsNotNull = false;
            this.txbJZName.ZrIsReadOnly = false;
            this.txbJZName.ZrShowLabelName = null;
            this.txbJZName.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbJZName.ZrTable = "";
            this.txbJZName.ZrVerify = null;
            // 
            // txbJZNo
            // 
            this.txbJZNo.BorderColor = System.Drawing.Color.Red;
            this.txbJZNo.Location = new System.Drawing.Point(90, 99);
            this.txbJZNo.Name = "txbJZNo";
            this.txbJZNo.Size = new System.Drawing.Size(138, 21);
            this.txbJZNo.TabIndex = 375;
            this.txbJZNo.ZrDescription = "见证编号";
            this.txbJZNo.ZrField = "JZNo";
            this.txbJZNo.ZrFieldLength = 20;
            this.txbJZNo.ZrFormat = null;
            this.txbJZNo.ZrIsNotNull = false;
            this.txbJZNo.ZrIsReadOnly = false;
            this.txbJZNo.ZrShowLabelName = null;
            this.txbJZNo.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbJZNo.ZrTable = "";
            this.txbJZNo.ZrVerify = null;
            // 
            // txbConstructDepartmentName
            // 
            this.txbConstructDepartmentName.BackColor = System.Drawing.SystemColors.Control;
            this.txbConstructDepartmentName.BorderColor = System.Drawing.Color.Red;
            this.txbConstructDepartmentName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbConstructDepartmentName.Location = new System.Drawing.Point(539, 41);
            this.txbConstructDepartmentName.Name = "txbConstructDepartmentName";
            this.txbConstructDepartmentName.ReadOnly = true;
            this.txbConstructDepartmentName.Size = new System.Drawing.Size(348, 21);
            this.txbConstructDepartmentName.TabIndex = 367;
            this.txbConstructDepartmentName.ZrDescription = "施工单位";
            this.txbConstructDepartmentName.ZrField = "ConstructDepartmentName";
            this.txbConstructDepartmentName.ZrFieldLength = 200;
            this.txbConstructDepartmentName.ZrFormat = null;
            this.txbConstructDepartmentName.ZrIsNotNull = false;
            this.txbConstructDepartmentName.ZrIsReadOnly = true;
            this.txbConstructDepartmentName.ZrShowLabelName = null;
            this.txbConstructDepartmentName.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbConstructDepartmentName.ZrTable = "";
            this.txbConstructDepartmentName.ZrVerify = null;
            // 
            // txbTrustDepartmentName
            // 
            this.txbTrustDepartmentName.BackColor = System.Drawing.SystemColors.Control;
            this.txbTrustDepartmentName.BorderColor = System.Drawing.Color.Red;
            this.txbTrustDepartmentName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbTrustDepartmentName.Location = new System.Drawing.Point(90, 41);
            this.txbTrustDepartmentName.Name = "txbTrustDepartmentName";
            this.txbTrustDepartmentName.ReadOnly = true;
            this.txbTrustDepartmentName.Size = new System.Drawing.Size(353, 21);
            this.txbTrustDepartmentName.TabIndex = 368;
            this.txbTrustDepartmentName.ZrDescription = "委托单位";
            this.txbTrustDepartmentName.ZrField = "TrustDepartmentName";
            this.txbTrustDepartmentName.ZrFieldLength = 200;
            this.txbTrustDepartmentName.ZrFormat = null;
            this.txbTrustDepartmentName.ZrIsNotNull = false;
            this.txbTrustDepartmentName.ZrIsReadOnly = true;
            this.txbTrustDepartmentName.ZrShowLabelName = null;
            this.txbTrustDepartmentName.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbTrustDepartmentName.ZrTable = "";
            this.txbTrustDepartmentName.ZrVerify = null;
            // 
            // txbProjectName
            // 
            this.txbProjectName.BackColor = System.Drawing.SystemColors.Control;
            this.txbProjectName.BorderColor = System.Drawing.Color.Red;
            this.txbProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbProjectName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbProjectName.Location = new System.Drawing.Point(90, 13);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.ReadOnly = true;
            this.txbProjectName.Size = new System.Drawing.Size(353, 21);
            this.txbProjectName.TabIndex = 369;
            this.txbProjectName.ZrDescription = "工程名称";
            this.txbProjectName.ZrField = "ProjectName";
            this.txbProjectName.ZrFieldLength = 200;
            this.txbProjectName.ZrFormat = null;
            this.txbProjectName.ZrIsNotNull = true;
            this.txbProjectName.ZrIsReadOnly = true;
            this.txbProjectName.ZrShowLabelName = null;
            this.txbProjectName.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbProjectName.ZrTable = "";
            this.txbProjectName.ZrVerify = null;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.ForeColor = System.Drawing.Color.Black;
            this.labelProjectName.Location = new System.Drawing.Point(33, 17);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(53, 12);
            this.labelProjectName.TabIndex = 362;
            this.labelProjectName.Text = "工程名称";
            // 
            // labelDepartmentCode
            // 
            this.labelDepartmentCode.AutoSize = true;
            this.labelDepartmentCode.ForeColor = System.Drawing.Color.Black;
            this.labelDepartmentCode.Location = new System.Drawing.Point(484, 17);
            this.labelDepartmentCode.Name = "labelDepartmentCode";
            this.labelDepartmentCode.Size = new System.Drawing.Size(53, 12);
            this.labelDepartmentCode.TabIndex = 364;
            this.labelDepartmentCode.Text = "工程代码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(33, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 366;
            this.label4.Text = "委托单位";
            // 
            // labelConstructDep
            // 
            this.labelConstructDep.AutoSize = true;
            this.labelConstructDep.ForeColor = System.Drawing.Color.Black;
            this.labelConstructDep.Location = new System.Drawing.Point(484, 45);
            this.labelConstructDep.Name = "labelConstructDep";
            this.labelConstructDep.Size = new System.Drawing.Size(53, 12);
            this.labelConstructDep.TabIndex = 363;
            this.labelConstructDep.Text = "施工单位";
            // 
            // txbProjectCode
            // 
            this.txbProjectCode.BackColor = System.Drawing.SystemColors.Control;
            this.txbProjectCode.BorderColor = System.Drawing.Color.Red;
            this.txbProjectCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbProjectCode.Location = new System.Drawing.Point(539, 13);
            this.txbProjectCode.Name = "txbProjectCode";
            this.txbProjectCode.ReadOnly = true;
            this.txbProjectCode.Size = new System.Drawing.Size(142, 21);
            this.txbProjectCode.TabIndex = 365;
            this.txbProjectCode.ZrDescription = "工程代码";
            this.txbProjectCode.ZrField = "ProjectCode";
            this.txbProjectCode.ZrFieldLength = 20;
            this.txbProjectCode.ZrFormat = null;
            this.txbProjectCode.ZrIsNotNull = false;
            this.txbProjectCode.ZrIsReadOnly = true;
            this.txbProjectCode.ZrShowLabelName = null;
            this.txbProjectCode.ZrShowMode = ZrControl.ZrDynamicTextBox.ShowModeEnum.Default;
            this.txbProjectCode.ZrTable = "";
            this.txbProjectCode.ZrVerify = null;
            // 
            // panelCharge
            // 
            this.panelCharge.Location = new System.Drawing.Point(898, 364);
            this.panelCharge.Name = "panelCharge";
            this.panelCharge.Size = new System.Drawing.Size(26, 24);
            this.panelCharge.TabIndex = 863;
            this.panelCharge.Visible = false;
            // 
            // TrustCommonInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nudGroupCount);
            this.Controls.Add(this.lblGroupCount);
            this.Controls.Add(this.cmbReportCopies);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbSamplingSite);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.cmbCheckDepartment);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.cmb资质类型);
            this.Controls.Add(this.txb其他需说明情况);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txb设计单位);
            this.Controls.Add(this.cmbIsPaid);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txb委托人);
            this.Controls.Add(this.txb监理单位);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txb报告发放);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txb样品处置);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmb检测地点);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txb样品描述);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnCheckItems);
            this.Controls.Add(this.btnProject);
            this.Controls.Add(this.txbRemark);
            this.Controls.Add(this.labeltxb_Remark_vch);
            this.Controls.Add(this.cmbCheckType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txbCheckKind);
            this.Controls.Add(this.txbFlows);
            this.Controls.Add(this.txbCheckItems);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbCheckStandard);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtpTrustDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbJZDep);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.txbJZName);
            this.Controls.Add(this.txbJZNo);
            this.Controls.Add(this.txbConstructDepartmentName);
            this.Controls.Add(this.txbTrustDepartmentName);
            this.Controls.Add(this.txbProjectName);
            this.Controls.Add(this.labelProjectName);
            this.Controls.Add(this.labelDepartmentCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelConstructDep);
            this.Controls.Add(this.txbProjectCode);
            this.Controls.Add(this.panelCharge);
            this.Controls.Add(this.cmbAccountNumber);
            this.Controls.Add(this.lblAccountNumber);
            this.Name = "TrustCommonInfoForm";
            this.Size = new System.Drawing.Size(1109, 484);
            ((System.ComponentModel.ISupportInitialize)(this.nudGroupCount)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZrControl.ZrDynamicTextBox txbFlows;
        private System.Windows.Forms.Label label1;
        private ZrControl.ZrDynamicTextBox txbCheckItems;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnChargeDetail;
        private ZrControl.ZrDynamicTextBox txbAmount;
        private ZrControl.ZrDynamicComboBox cmbCheckStandard;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label6;
        private ZrControl.ZrDateTimePicker dtpTrustDate;
        private System.Windows.Forms.Label label2;
        private ZrControl.ZrDynamicComboBox cmbJZDep;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private ZrControl.ZrDynamicTextBox txbJZName;
        private ZrControl.ZrDynamicTextBox txbJZNo;
        private ZrControl.ZrDynamicTextBox txbConstructDepartmentName;
        private ZrControl.ZrDynamicTextBox txbTrustDepartmentName;
        private ZrControl.ZrDynamicTextBox txbProjectName;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.Label labelDepartmentCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelConstructDep;
        private ZrControl.ZrDynamicTextBox txbProjectCode;
        private ZrControl.ZrDynamicComboBox cmbDiscount;
        private System.Windows.Forms.Label label11;
        private ZrControl.ZrDynamicComboBox cmbIsPaid;
        private System.Windows.Forms.Label label7;
        private ZrControl.ZrDynamicTextBox txbCheckKind;
        private ZrControl.ZrDynamicComboBox cmbCheckType;
        private System.Windows.Forms.Label label8;
        private ZrControl.ZrDynamicTextBox txbRemark;
        private System.Windows.Forms.Label labeltxb_Remark_vch;
        private System.Windows.Forms.Label label9;
        private ZrControl.ZrDynamicTextBox txbAmountOriginal;
        private System.Windows.Forms.Button btnProject;
        private System.Windows.Forms.Button btnCheckItems;
        private ZrControl.ZrDynamicTextBox txb样品描述;
        private System.Windows.Forms.Label label10;
        private ZrControl.ZrDynamicComboBox cmb检测地点;
        private System.Windows.Forms.Label label12;
        private ZrControl.ZrDynamicComboBox txb样品处置;
        private System.Windows.Forms.Label label13;
        private ZrControl.ZrDynamicComboBox txb报告发放;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private ZrControl.ZrDynamicTextBox txb监理单位;
        private System.Windows.Forms.Label label16;
        private ZrControl.ZrDynamicTextBox txb委托人;
        private ZrControl.ZrDynamicTextBox txb设计单位;
        private System.Windows.Forms.Label label17;
        private ZrControl.ZrDynamicTextBox txb其他需说明情况;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private ZrControl.ZrDynamicComboBox cmb资质类型;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label23;
        private ZrControl.ZrDynamicTextBox txbAdditionPay;
        private System.Windows.Forms.Label label22;
        private ZrControl.ZrDynamicTextBox txbCheckPay;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblDiscount;
        private ZrControl.ZrDynamicNumericUpDown nudGroupCount;
        private System.Windows.Forms.Panel panelCharge;
        private System.Windows.Forms.Label label27;
        private ZrControl.ZrDynamicComboBox cmbCheckDepartment;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label3;
        private ZrControl.ZrDynamicTextBox txbSamplingSite;
        private System.Windows.Forms.Label label29;
        private ZrControl.ZrDynamicTextBox txbUnitPrice;
        private ZrControl.ZrDynamicComboBox cmbAmountCalcClassify;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private ZrControl.ZrDynamicComboBox cmbAmountUnit;
        private System.Windows.Forms.Label label31;
        private ZrControl.ZrDynamicComboBox cmbAmountQty;
        private ZrControl.ZrDynamicComboBox cmbChargeSystem;
        private System.Windows.Forms.Label label34;
        private ZrControl.ZrDynamicTextBox txbAmountRemark;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblPackage;
        private ZrControl.ZrDynamicCheckBox ckbIsPackageAdditional;
        private ZrControl.ZrDynamicComboBox cmbReportCopies;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblGroupCount;
        private System.Windows.Forms.Label lblAccountNumber;
        private ZrControl.ZrDynamicComboBox cmbAccountNumber;
    }
}
