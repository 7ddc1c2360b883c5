namespace ZrProjectManage
{
    partial class FormProjectEdit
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
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.selectSafetyInfo = new System.Windows.Forms.Button();
            this.selectDistrictInfo = new System.Windows.Forms.Button();
            this.txbSafetyName = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txbDistrictName = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.cmbChargeSystem = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txbContractCode = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbReportCopies = new ZrControl.ZrDynamicComboBox(this.components);
            this.label24 = new System.Windows.Forms.Label();
            this.btnSelectBusinessUser = new System.Windows.Forms.Button();
            this.txtBusinessUserName = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txbPackageAmount = new System.Windows.Forms.TextBox();
            this.cmbDiscount = new ZrControl.ZrDynamicComboBox(this.components);
            this.chkIsDiscount = new System.Windows.Forms.CheckBox();
            this.chkIsPackage = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.chkCompactID = new System.Windows.Forms.CheckBox();
            this.labelMsg = new System.Windows.Forms.Label();
            this.txbCompactID = new System.Windows.Forms.TextBox();
            this.txbConstructionOrg = new System.Windows.Forms.TextBox();
            this.txb监理单位 = new System.Windows.Forms.TextBox();
            this.txbConstructOrg = new System.Windows.Forms.TextBox();
            this.txb设计单位 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txb委托人 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txbEntrustTel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCompactPid = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbSafetyCode = new System.Windows.Forms.ComboBox();
            this.cmbDistrictCode = new System.Windows.Forms.ComboBox();
            this.labelsafety_id = new System.Windows.Forms.Label();
            this.labeldistrict_id = new System.Windows.Forms.Label();
            this.txbEntrustOrgPersonCode = new System.Windows.Forms.TextBox();
            this.dtpSignDate = new System.Windows.Forms.DateTimePicker();
            this.labelunderwrite_date = new System.Windows.Forms.Label();
            this.cmbDetectionType = new System.Windows.Forms.ComboBox();
            this.labelcompact_type = new System.Windows.Forms.Label();
            this.txbProjectAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelJZDep = new System.Windows.Forms.Label();
            this.cmbJZOrg = new System.Windows.Forms.ComboBox();
            this.labelJZNo = new System.Windows.Forms.Label();
            this.txbJZNo = new System.Windows.Forms.TextBox();
            this.labelJZName = new System.Windows.Forms.Label();
            this.txbJZName = new System.Windows.Forms.TextBox();
            this.txbEntrustOrg = new System.Windows.Forms.TextBox();
            this.labelDepartmentName = new System.Windows.Forms.Label();
            this.labelAddress = new System.Windows.Forms.Label();
            this.txbEntrustAddress = new System.Windows.Forms.TextBox();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.txbLicenseKey = new System.Windows.Forms.TextBox();
            this.label许可证号 = new System.Windows.Forms.Label();
            this.labelConstructDep = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelcheck_unit_id = new System.Windows.Forms.Label();
            this.txtBusinessUserCode = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label81 = new System.Windows.Forms.Label();
            this.txbHM_supervisorUnitId = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txbHM_constructUnitId = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txbHM_legalUnitId = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txbHM_engineeringId = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txbZhiWo_ProjectId = new System.Windows.Forms.TextBox();
            this.btnUnBindZhiWo = new System.Windows.Forms.Button();
            this.btnBindZhiWo = new System.Windows.Forms.Button();
            this.btnUnBindTalmeTor = new System.Windows.Forms.Button();
            this.btnBindTalmeTor = new System.Windows.Forms.Button();
            this.cmbHM_isZxEntrust = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txbProjectKey = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txbHM_entrustUnitId = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txbHM_testUnitId = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txbHM_sectionName = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txbHM_sectionId = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txbppkid = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.txbunitcreditcode = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txbProjectCodeHlht = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.txbprjNum = new System.Windows.Forms.TextBox();
            this.cmbprjStatus = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txbcountyNum = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txbcityNum = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txbprovinceNum = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txbprjLocalNum = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txbcountyName = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txbcityName = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txbprovinceName = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.txbprjLocalName = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnDefaultTrialUser = new System.Windows.Forms.Button();
            this.txbDefaultTrialUser = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cmbIsReportIssuance = new ZrControl.ZrDynamicComboBox(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.btnButtCompany = new System.Windows.Forms.Button();
            this.txbButtCompany = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtTurstClientCode = new System.Windows.Forms.TextBox();
            this.txtTurstClientTel = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnTurstClientName = new System.Windows.Forms.Button();
            this.txtTurstClientName = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txbPost = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txbFax = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txbContactman = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbTelephone = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.txbHM_projectId = new System.Windows.Forms.TextBox();
            this.toolStripOperate.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnBack});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(554, 32);
            this.toolStripOperate.TabIndex = 55;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 29);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(44, 29);
            this.btnBack.Text = "退回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(76, 30);
            this.tabControl1.Location = new System.Drawing.Point(0, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(554, 721);
            this.tabControl1.TabIndex = 38;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.selectSafetyInfo);
            this.tabPage1.Controls.Add(this.selectDistrictInfo);
            this.tabPage1.Controls.Add(this.txbSafetyName);
            this.tabPage1.Controls.Add(this.label62);
            this.tabPage1.Controls.Add(this.txbDistrictName);
            this.tabPage1.Controls.Add(this.label61);
            this.tabPage1.Controls.Add(this.cmbChargeSystem);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.txbContractCode);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.cmbReportCopies);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.btnSelectBusinessUser);
            this.tabPage1.Controls.Add(this.txtBusinessUserName);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.cmbArea);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.txbPackageAmount);
            this.tabPage1.Controls.Add(this.cmbDiscount);
            this.tabPage1.Controls.Add(this.chkIsDiscount);
            this.tabPage1.Controls.Add(this.chkIsPackage);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.chkCompactID);
            this.tabPage1.Controls.Add(this.labelMsg);
            this.tabPage1.Controls.Add(this.txbCompactID);
            this.tabPage1.Controls.Add(this.txbConstructionOrg);
            this.tabPage1.Controls.Add(this.txb监理单位);
            this.tabPage1.Controls.Add(this.txbConstructOrg);
            this.tabPage1.Controls.Add(this.txb设计单位);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txb委托人);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txbEntrustTel);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnCompactPid);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.cmbSafetyCode);
            this.tabPage1.Controls.Add(this.cmbDistrictCode);
            this.tabPage1.Controls.Add(this.labelsafety_id);
            this.tabPage1.Controls.Add(this.labeldistrict_id);
            this.tabPage1.Controls.Add(this.txbEntrustOrgPersonCode);
            this.tabPage1.Controls.Add(this.dtpSignDate);
            this.tabPage1.Controls.Add(this.labelunderwrite_date);
            this.tabPage1.Controls.Add(this.cmbDetectionType);
            this.tabPage1.Controls.Add(this.labelcompact_type);
            this.tabPage1.Controls.Add(this.txbProjectAddress);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.labelJZDep);
            this.tabPage1.Controls.Add(this.cmbJZOrg);
            this.tabPage1.Controls.Add(this.labelJZNo);
            this.tabPage1.Controls.Add(this.txbJZNo);
            this.tabPage1.Controls.Add(this.labelJZName);
            this.tabPage1.Controls.Add(this.txbJZName);
            this.tabPage1.Controls.Add(this.txbEntrustOrg);
            this.tabPage1.Controls.Add(this.labelDepartmentName);
            this.tabPage1.Controls.Add(this.labelAddress);
            this.tabPage1.Controls.Add(this.txbEntrustAddress);
            this.tabPage1.Controls.Add(this.labelProjectName);
            this.tabPage1.Controls.Add(this.txbProjectName);
            this.tabPage1.Controls.Add(this.txbLicenseKey);
            this.tabPage1.Controls.Add(this.label许可证号);
            this.tabPage1.Controls.Add(this.labelConstructDep);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.labelcheck_unit_id);
            this.tabPage1.Controls.Add(this.txtBusinessUserCode);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(546, 683);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本信息";
            // 
            // selectSafetyInfo
            // 
            this.selectSafetyInfo.Location = new System.Drawing.Point(492, 410);
            this.selectSafetyInfo.Name = "selectSafetyInfo";
            this.selectSafetyInfo.Size = new System.Drawing.Size(46, 21);
            this.selectSafetyInfo.TabIndex = 957;
            this.selectSafetyInfo.Text = "选择";
            this.selectSafetyInfo.UseVisualStyleBackColor = true;
            this.selectSafetyInfo.Visible = false;
            // 
            // selectDistrictInfo
            // 
            this.selectDistrictInfo.Location = new System.Drawing.Point(492, 362);
            this.selectDistrictInfo.Name = "selectDistrictInfo";
            this.selectDistrictInfo.Size = new System.Drawing.Size(46, 21);
            this.selectDistrictInfo.TabIndex = 956;
            this.selectDistrictInfo.Text = "选择";
            this.selectDistrictInfo.UseVisualStyleBackColor = true;
            this.selectDistrictInfo.Visible = false;
            // 
            // txbSafetyName
            // 
            this.txbSafetyName.BackColor = System.Drawing.SystemColors.Window;
            this.txbSafetyName.Location = new System.Drawing.Point(110, 433);
            this.txbSafetyName.MaxLength = 100;
            this.txbSafetyName.Multiline = true;
            this.txbSafetyName.Name = "txbSafetyName";
            this.txbSafetyName.Size = new System.Drawing.Size(381, 21);
            this.txbSafetyName.TabIndex = 955;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(53, 438);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(41, 12);
            this.label62.TabIndex = 954;
            this.label62.Text = "安全站";
            // 
            // txbDistrictName
            // 
            this.txbDistrictName.BackColor = System.Drawing.SystemColors.Window;
            this.txbDistrictName.Location = new System.Drawing.Point(110, 386);
            this.txbDistrictName.MaxLength = 100;
            this.txbDistrictName.Multiline = true;
            this.txbDistrictName.Name = "txbDistrictName";
            this.txbDistrictName.Size = new System.Drawing.Size(381, 21);
            this.txbDistrictName.TabIndex = 953;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(57, 391);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(41, 12);
            this.label61.TabIndex = 952;
            this.label61.Text = "监督站";
            // 
            // cmbChargeSystem
            // 
            this.cmbChargeSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChargeSystem.FormattingEnabled = true;
            this.cmbChargeSystem.Location = new System.Drawing.Point(110, 599);
            this.cmbChargeSystem.Name = "cmbChargeSystem";
            this.cmbChargeSystem.Size = new System.Drawing.Size(381, 20);
            this.cmbChargeSystem.TabIndex = 896;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(51, 602);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 895;
            this.label29.Text = "价格体系";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Gray;
            this.label26.Location = new System.Drawing.Point(113, 580);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(149, 12);
            this.label26.TabIndex = 891;
            this.label26.Text = "可用于生成送检，委托编号";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbContractCode
            // 
            this.txbContractCode.BackColor = System.Drawing.SystemColors.Window;
            this.txbContractCode.Location = new System.Drawing.Point(112, 556);
            this.txbContractCode.MaxLength = 10;
            this.txbContractCode.Name = "txbContractCode";
            this.txbContractCode.Size = new System.Drawing.Size(131, 21);
            this.txbContractCode.TabIndex = 890;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(58, 560);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 889;
            this.label25.Text = "合同代号";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.cmbReportCopies.Location = new System.Drawing.Point(426, 147);
            this.cmbReportCopies.Name = "cmbReportCopies";
            this.cmbReportCopies.Size = new System.Drawing.Size(65, 20);
            this.cmbReportCopies.TabIndex = 888;
            this.cmbReportCopies.ZrDescription = "报告份数";
            this.cmbReportCopies.ZrEnumType = 0;
            this.cmbReportCopies.ZrExplain = null;
            this.cmbReportCopies.ZrField = "ReportCopies";
            this.cmbReportCopies.ZrFieldLength = 100;
            this.cmbReportCopies.ZrFormat = null;
            this.cmbReportCopies.ZrIsNotNull = false;
            this.cmbReportCopies.ZrIsReadOnly = false;
            this.cmbReportCopies.ZrTable = null;
            this.cmbReportCopies.ZrVerify = null;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(367, 151);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 577;
            this.label24.Text = "报告份数";
            // 
            // btnSelectBusinessUser
            // 
            this.btnSelectBusinessUser.Location = new System.Drawing.Point(273, 509);
            this.btnSelectBusinessUser.Name = "btnSelectBusinessUser";
            this.btnSelectBusinessUser.Size = new System.Drawing.Size(30, 22);
            this.btnSelectBusinessUser.TabIndex = 575;
            this.btnSelectBusinessUser.Text = "...";
            this.btnSelectBusinessUser.UseVisualStyleBackColor = true;
            this.btnSelectBusinessUser.Click += new System.EventHandler(this.btnSelectBusinessUser_Click);
            // 
            // txtBusinessUserName
            // 
            this.txtBusinessUserName.Location = new System.Drawing.Point(110, 508);
            this.txtBusinessUserName.Name = "txtBusinessUserName";
            this.txtBusinessUserName.Size = new System.Drawing.Size(158, 21);
            this.txtBusinessUserName.TabIndex = 574;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(54, 513);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 573;
            this.label19.Text = "业务人员";
            // 
            // cmbArea
            // 
            this.cmbArea.Location = new System.Drawing.Point(375, 511);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(116, 20);
            this.cmbArea.TabIndex = 572;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(339, 516);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 571;
            this.label18.Text = "区域";
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(494, 383);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 26);
            this.label17.TabIndex = 570;
            this.label17.Text = "回车搜索";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(295, 656);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(125, 12);
            this.label13.TabIndex = 563;
            this.label13.Text = "该工程的委托默认折扣";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(295, 629);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(221, 12);
            this.label14.TabIndex = 562;
            this.label14.Text = "费用包干，则该工程的委托不另计算费用";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Visible = false;
            // 
            // txbPackageAmount
            // 
            this.txbPackageAmount.Location = new System.Drawing.Point(163, 625);
            this.txbPackageAmount.Name = "txbPackageAmount";
            this.txbPackageAmount.ReadOnly = true;
            this.txbPackageAmount.Size = new System.Drawing.Size(126, 21);
            this.txbPackageAmount.TabIndex = 561;
            this.txbPackageAmount.Visible = false;
            // 
            // cmbDiscount
            // 
            this.cmbDiscount.BorderColor = System.Drawing.Color.Red;
            this.cmbDiscount.Enabled = false;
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
            this.cmbDiscount.Location = new System.Drawing.Point(163, 652);
            this.cmbDiscount.Name = "cmbDiscount";
            this.cmbDiscount.Size = new System.Drawing.Size(126, 20);
            this.cmbDiscount.TabIndex = 560;
            this.cmbDiscount.Visible = false;
            this.cmbDiscount.ZrDescription = "收费折扣";
            this.cmbDiscount.ZrEnumType = 0;
            this.cmbDiscount.ZrExplain = null;
            this.cmbDiscount.ZrField = "Discount";
            this.cmbDiscount.ZrFieldLength = 3;
            this.cmbDiscount.ZrFormat = "";
            this.cmbDiscount.ZrIsNotNull = false;
            this.cmbDiscount.ZrIsReadOnly = false;
            this.cmbDiscount.ZrTable = null;
            this.cmbDiscount.ZrVerify = "^\\d{1,3}$";
            // 
            // chkIsDiscount
            // 
            this.chkIsDiscount.AutoSize = true;
            this.chkIsDiscount.Location = new System.Drawing.Point(58, 654);
            this.chkIsDiscount.Name = "chkIsDiscount";
            this.chkIsDiscount.Size = new System.Drawing.Size(90, 16);
            this.chkIsDiscount.TabIndex = 559;
            this.chkIsDiscount.Text = "工程折扣(%)";
            this.chkIsDiscount.UseVisualStyleBackColor = true;
            this.chkIsDiscount.Visible = false;
            this.chkIsDiscount.CheckedChanged += new System.EventHandler(this.chkIsDiscount_CheckedChanged);
            // 
            // chkIsPackage
            // 
            this.chkIsPackage.AutoSize = true;
            this.chkIsPackage.Location = new System.Drawing.Point(58, 627);
            this.chkIsPackage.Name = "chkIsPackage";
            this.chkIsPackage.Size = new System.Drawing.Size(96, 16);
            this.chkIsPackage.TabIndex = 558;
            this.chkIsPackage.Text = "费用包干(元)";
            this.chkIsPackage.UseVisualStyleBackColor = true;
            this.chkIsPackage.Visible = false;
            this.chkIsPackage.CheckedChanged += new System.EventHandler(this.chkIsPackage_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(259, 536);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 246;
            this.label12.Text = "合同编号";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(114, 536);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 12);
            this.label11.TabIndex = 245;
            this.label11.Text = "是否同时录入合同";
            // 
            // chkCompactID
            // 
            this.chkCompactID.AutoSize = true;
            this.chkCompactID.Location = new System.Drawing.Point(93, 534);
            this.chkCompactID.Name = "chkCompactID";
            this.chkCompactID.Size = new System.Drawing.Size(15, 14);
            this.chkCompactID.TabIndex = 244;
            this.chkCompactID.UseVisualStyleBackColor = true;
            this.chkCompactID.CheckedChanged += new System.EventHandler(this.chkCompactID_CheckedChanged);
            // 
            // labelMsg
            // 
            this.labelMsg.AutoSize = true;
            this.labelMsg.Font = new System.Drawing.Font("宋体", 9F);
            this.labelMsg.ForeColor = System.Drawing.Color.Red;
            this.labelMsg.Location = new System.Drawing.Point(318, 559);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(173, 12);
            this.labelMsg.TabIndex = 243;
            this.labelMsg.Text = "合同编号必须以HT开头,位数≤9";
            this.labelMsg.Visible = false;
            // 
            // txbCompactID
            // 
            this.txbCompactID.Location = new System.Drawing.Point(319, 533);
            this.txbCompactID.Name = "txbCompactID";
            this.txbCompactID.Size = new System.Drawing.Size(172, 21);
            this.txbCompactID.TabIndex = 242;
            this.txbCompactID.Text = "HT";
            // 
            // txbConstructionOrg
            // 
            this.txbConstructionOrg.BackColor = System.Drawing.SystemColors.Window;
            this.txbConstructionOrg.Location = new System.Drawing.Point(110, 295);
            this.txbConstructionOrg.MaxLength = 100;
            this.txbConstructionOrg.Multiline = true;
            this.txbConstructionOrg.Name = "txbConstructionOrg";
            this.txbConstructionOrg.Size = new System.Drawing.Size(381, 31);
            this.txbConstructionOrg.TabIndex = 240;
            // 
            // txb监理单位
            // 
            this.txb监理单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb监理单位.Location = new System.Drawing.Point(110, 329);
            this.txb监理单位.MaxLength = 100;
            this.txb监理单位.Multiline = true;
            this.txb监理单位.Name = "txb监理单位";
            this.txb监理单位.Size = new System.Drawing.Size(381, 31);
            this.txb监理单位.TabIndex = 239;
            // 
            // txbConstructOrg
            // 
            this.txbConstructOrg.BackColor = System.Drawing.SystemColors.Window;
            this.txbConstructOrg.Location = new System.Drawing.Point(110, 260);
            this.txbConstructOrg.MaxLength = 100;
            this.txbConstructOrg.Multiline = true;
            this.txbConstructOrg.Name = "txbConstructOrg";
            this.txbConstructOrg.Size = new System.Drawing.Size(381, 31);
            this.txbConstructOrg.TabIndex = 238;
            // 
            // txb设计单位
            // 
            this.txb设计单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb设计单位.Location = new System.Drawing.Point(110, 225);
            this.txb设计单位.MaxLength = 100;
            this.txb设计单位.Multiline = true;
            this.txb设计单位.Name = "txb设计单位";
            this.txb设计单位.Size = new System.Drawing.Size(381, 31);
            this.txb设计单位.TabIndex = 237;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(55, 234);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 236;
            this.label10.Text = "设计单位";
            // 
            // txb委托人
            // 
            this.txb委托人.BackColor = System.Drawing.SystemColors.Window;
            this.txb委托人.Location = new System.Drawing.Point(110, 147);
            this.txb委托人.MaxLength = 100;
            this.txb委托人.Name = "txb委托人";
            this.txb委托人.Size = new System.Drawing.Size(80, 21);
            this.txb委托人.TabIndex = 235;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 145);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 24);
            this.label8.TabIndex = 234;
            this.label8.Text = "委托人\r\n委托单位联系人";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(55, 337);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 232;
            this.label7.Text = "监理单位";
            // 
            // txbEntrustTel
            // 
            this.txbEntrustTel.Location = new System.Drawing.Point(268, 147);
            this.txbEntrustTel.Name = "txbEntrustTel";
            this.txbEntrustTel.Size = new System.Drawing.Size(81, 21);
            this.txbEntrustTel.TabIndex = 231;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(200, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 230;
            this.label6.Text = "委托人电话";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(43, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 229;
            this.label1.Text = "*";
            // 
            // btnCompactPid
            // 
            this.btnCompactPid.Location = new System.Drawing.Point(496, 28);
            this.btnCompactPid.Name = "btnCompactPid";
            this.btnCompactPid.Size = new System.Drawing.Size(30, 21);
            this.btnCompactPid.TabIndex = 228;
            this.btnCompactPid.Text = "...";
            this.btnCompactPid.UseVisualStyleBackColor = true;
            this.btnCompactPid.Click += new System.EventHandler(this.buttonCompactPid_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(55, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 227;
            this.label5.Text = "工程地点";
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(376, 171);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(133, 26);
            this.label9.TabIndex = 222;
            this.label9.Text = "单位组织机构证书编码,\r\n或个人则身份证号码";
            // 
            // cmbSafetyCode
            // 
            this.cmbSafetyCode.FormattingEnabled = true;
            this.cmbSafetyCode.Location = new System.Drawing.Point(110, 410);
            this.cmbSafetyCode.Name = "cmbSafetyCode";
            this.cmbSafetyCode.Size = new System.Drawing.Size(381, 20);
            this.cmbSafetyCode.TabIndex = 221;
            // 
            // cmbDistrictCode
            // 
            this.cmbDistrictCode.FormattingEnabled = true;
            this.cmbDistrictCode.Location = new System.Drawing.Point(110, 363);
            this.cmbDistrictCode.Name = "cmbDistrictCode";
            this.cmbDistrictCode.Size = new System.Drawing.Size(381, 20);
            this.cmbDistrictCode.TabIndex = 220;
            // 
            // labelsafety_id
            // 
            this.labelsafety_id.AutoSize = true;
            this.labelsafety_id.Location = new System.Drawing.Point(42, 414);
            this.labelsafety_id.Name = "labelsafety_id";
            this.labelsafety_id.Size = new System.Drawing.Size(65, 12);
            this.labelsafety_id.TabIndex = 219;
            this.labelsafety_id.Text = "安全站编号";
            // 
            // labeldistrict_id
            // 
            this.labeldistrict_id.AutoSize = true;
            this.labeldistrict_id.Location = new System.Drawing.Point(42, 366);
            this.labeldistrict_id.Name = "labeldistrict_id";
            this.labeldistrict_id.Size = new System.Drawing.Size(65, 12);
            this.labeldistrict_id.TabIndex = 218;
            this.labeldistrict_id.Text = "监督站编号";
            // 
            // txbEntrustOrgPersonCode
            // 
            this.txbEntrustOrgPersonCode.Location = new System.Drawing.Point(110, 174);
            this.txbEntrustOrgPersonCode.Name = "txbEntrustOrgPersonCode";
            this.txbEntrustOrgPersonCode.Size = new System.Drawing.Size(260, 21);
            this.txbEntrustOrgPersonCode.TabIndex = 216;
            // 
            // dtpSignDate
            // 
            this.dtpSignDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSignDate.Location = new System.Drawing.Point(353, 4);
            this.dtpSignDate.Name = "dtpSignDate";
            this.dtpSignDate.Size = new System.Drawing.Size(140, 21);
            this.dtpSignDate.TabIndex = 214;
            // 
            // labelunderwrite_date
            // 
            this.labelunderwrite_date.AutoSize = true;
            this.labelunderwrite_date.Location = new System.Drawing.Point(295, 8);
            this.labelunderwrite_date.Name = "labelunderwrite_date";
            this.labelunderwrite_date.Size = new System.Drawing.Size(53, 12);
            this.labelunderwrite_date.TabIndex = 213;
            this.labelunderwrite_date.Text = "签订日期";
            // 
            // cmbDetectionType
            // 
            this.cmbDetectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetectionType.FormattingEnabled = true;
            this.cmbDetectionType.Location = new System.Drawing.Point(110, 4);
            this.cmbDetectionType.Name = "cmbDetectionType";
            this.cmbDetectionType.Size = new System.Drawing.Size(167, 20);
            this.cmbDetectionType.TabIndex = 208;
            // 
            // labelcompact_type
            // 
            this.labelcompact_type.AutoSize = true;
            this.labelcompact_type.Location = new System.Drawing.Point(54, 8);
            this.labelcompact_type.Name = "labelcompact_type";
            this.labelcompact_type.Size = new System.Drawing.Size(53, 12);
            this.labelcompact_type.TabIndex = 207;
            this.labelcompact_type.Text = "检测类别";
            // 
            // txbProjectAddress
            // 
            this.txbProjectAddress.Location = new System.Drawing.Point(110, 89);
            this.txbProjectAddress.MaxLength = 100;
            this.txbProjectAddress.Multiline = true;
            this.txbProjectAddress.Name = "txbProjectAddress";
            this.txbProjectAddress.Size = new System.Drawing.Size(381, 21);
            this.txbProjectAddress.TabIndex = 190;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(55, 305);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 187;
            this.label4.Text = "建设单位";
            // 
            // labelJZDep
            // 
            this.labelJZDep.AutoSize = true;
            this.labelJZDep.BackColor = System.Drawing.Color.Transparent;
            this.labelJZDep.Location = new System.Drawing.Point(54, 487);
            this.labelJZDep.Name = "labelJZDep";
            this.labelJZDep.Size = new System.Drawing.Size(53, 12);
            this.labelJZDep.TabIndex = 184;
            this.labelJZDep.Text = "见证单位";
            // 
            // cmbJZOrg
            // 
            this.cmbJZOrg.Location = new System.Drawing.Point(110, 483);
            this.cmbJZOrg.Name = "cmbJZOrg";
            this.cmbJZOrg.Size = new System.Drawing.Size(381, 20);
            this.cmbJZOrg.TabIndex = 183;
            // 
            // labelJZNo
            // 
            this.labelJZNo.AutoSize = true;
            this.labelJZNo.BackColor = System.Drawing.Color.Transparent;
            this.labelJZNo.Location = new System.Drawing.Point(54, 461);
            this.labelJZNo.Name = "labelJZNo";
            this.labelJZNo.Size = new System.Drawing.Size(53, 12);
            this.labelJZNo.TabIndex = 185;
            this.labelJZNo.Text = "见证编号";
            // 
            // txbJZNo
            // 
            this.txbJZNo.Location = new System.Drawing.Point(110, 457);
            this.txbJZNo.Name = "txbJZNo";
            this.txbJZNo.Size = new System.Drawing.Size(155, 21);
            this.txbJZNo.TabIndex = 181;
            // 
            // labelJZName
            // 
            this.labelJZName.AutoSize = true;
            this.labelJZName.BackColor = System.Drawing.Color.Transparent;
            this.labelJZName.Location = new System.Drawing.Point(271, 461);
            this.labelJZName.Name = "labelJZName";
            this.labelJZName.Size = new System.Drawing.Size(41, 12);
            this.labelJZName.TabIndex = 186;
            this.labelJZName.Text = "见证人";
            // 
            // txbJZName
            // 
            this.txbJZName.Location = new System.Drawing.Point(314, 457);
            this.txbJZName.Name = "txbJZName";
            this.txbJZName.Size = new System.Drawing.Size(177, 21);
            this.txbJZName.TabIndex = 182;
            // 
            // txbEntrustOrg
            // 
            this.txbEntrustOrg.BackColor = System.Drawing.SystemColors.Window;
            this.txbEntrustOrg.Location = new System.Drawing.Point(110, 113);
            this.txbEntrustOrg.MaxLength = 100;
            this.txbEntrustOrg.Multiline = true;
            this.txbEntrustOrg.Name = "txbEntrustOrg";
            this.txbEntrustOrg.Size = new System.Drawing.Size(381, 30);
            this.txbEntrustOrg.TabIndex = 51;
            // 
            // labelDepartmentName
            // 
            this.labelDepartmentName.AutoSize = true;
            this.labelDepartmentName.Location = new System.Drawing.Point(54, 122);
            this.labelDepartmentName.Name = "labelDepartmentName";
            this.labelDepartmentName.Size = new System.Drawing.Size(53, 12);
            this.labelDepartmentName.TabIndex = 28;
            this.labelDepartmentName.Text = "委托单位";
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(54, 205);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(53, 12);
            this.labelAddress.TabIndex = 30;
            this.labelAddress.Text = "委托地址";
            // 
            // txbEntrustAddress
            // 
            this.txbEntrustAddress.Location = new System.Drawing.Point(110, 201);
            this.txbEntrustAddress.Multiline = true;
            this.txbEntrustAddress.Name = "txbEntrustAddress";
            this.txbEntrustAddress.Size = new System.Drawing.Size(381, 21);
            this.txbEntrustAddress.TabIndex = 29;
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Location = new System.Drawing.Point(54, 65);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(53, 12);
            this.labelProjectName.TabIndex = 26;
            this.labelProjectName.Text = "工程名称";
            // 
            // txbProjectName
            // 
            this.txbProjectName.BackColor = System.Drawing.Color.White;
            this.txbProjectName.Location = new System.Drawing.Point(110, 54);
            this.txbProjectName.MaxLength = 100;
            this.txbProjectName.Multiline = true;
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.ReadOnly = true;
            this.txbProjectName.Size = new System.Drawing.Size(381, 32);
            this.txbProjectName.TabIndex = 25;
            // 
            // txbLicenseKey
            // 
            this.txbLicenseKey.Location = new System.Drawing.Point(110, 30);
            this.txbLicenseKey.Name = "txbLicenseKey";
            this.txbLicenseKey.Size = new System.Drawing.Size(167, 21);
            this.txbLicenseKey.TabIndex = 21;
            // 
            // label许可证号
            // 
            this.label许可证号.AutoSize = true;
            this.label许可证号.Location = new System.Drawing.Point(55, 35);
            this.label许可证号.Name = "label许可证号";
            this.label许可证号.Size = new System.Drawing.Size(53, 12);
            this.label许可证号.TabIndex = 20;
            this.label许可证号.Text = "许可证号";
            // 
            // labelConstructDep
            // 
            this.labelConstructDep.AutoSize = true;
            this.labelConstructDep.Location = new System.Drawing.Point(54, 269);
            this.labelConstructDep.Name = "labelConstructDep";
            this.labelConstructDep.Size = new System.Drawing.Size(53, 12);
            this.labelConstructDep.TabIndex = 19;
            this.labelConstructDep.Text = "施工单位";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(43, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 224;
            this.label2.Text = "*";
            // 
            // labelcheck_unit_id
            // 
            this.labelcheck_unit_id.AutoSize = true;
            this.labelcheck_unit_id.Location = new System.Drawing.Point(13, 177);
            this.labelcheck_unit_id.Name = "labelcheck_unit_id";
            this.labelcheck_unit_id.Size = new System.Drawing.Size(95, 12);
            this.labelcheck_unit_id.TabIndex = 215;
            this.labelcheck_unit_id.Text = "委托人/单位编码";
            // 
            // txtBusinessUserCode
            // 
            this.txtBusinessUserCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtBusinessUserCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBusinessUserCode.Location = new System.Drawing.Point(202, 507);
            this.txtBusinessUserCode.Name = "txtBusinessUserCode";
            this.txtBusinessUserCode.Size = new System.Drawing.Size(41, 23);
            this.txtBusinessUserCode.TabIndex = 576;
            this.txtBusinessUserCode.Visible = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label82);
            this.tabPage3.Controls.Add(this.txbHM_projectId);
            this.tabPage3.Controls.Add(this.label81);
            this.tabPage3.Controls.Add(this.txbHM_supervisorUnitId);
            this.tabPage3.Controls.Add(this.label80);
            this.tabPage3.Controls.Add(this.txbHM_constructUnitId);
            this.tabPage3.Controls.Add(this.label79);
            this.tabPage3.Controls.Add(this.txbHM_legalUnitId);
            this.tabPage3.Controls.Add(this.label78);
            this.tabPage3.Controls.Add(this.txbHM_engineeringId);
            this.tabPage3.Controls.Add(this.label70);
            this.tabPage3.Controls.Add(this.txbZhiWo_ProjectId);
            this.tabPage3.Controls.Add(this.btnUnBindZhiWo);
            this.tabPage3.Controls.Add(this.btnBindZhiWo);
            this.tabPage3.Controls.Add(this.btnUnBindTalmeTor);
            this.tabPage3.Controls.Add(this.btnBindTalmeTor);
            this.tabPage3.Controls.Add(this.cmbHM_isZxEntrust);
            this.tabPage3.Controls.Add(this.label68);
            this.tabPage3.Controls.Add(this.txbProjectKey);
            this.tabPage3.Controls.Add(this.label67);
            this.tabPage3.Controls.Add(this.txbHM_entrustUnitId);
            this.tabPage3.Controls.Add(this.label66);
            this.tabPage3.Controls.Add(this.txbHM_testUnitId);
            this.tabPage3.Controls.Add(this.label64);
            this.tabPage3.Controls.Add(this.txbHM_sectionName);
            this.tabPage3.Controls.Add(this.label65);
            this.tabPage3.Controls.Add(this.txbHM_sectionId);
            this.tabPage3.Controls.Add(this.label63);
            this.tabPage3.Controls.Add(this.txbppkid);
            this.tabPage3.Controls.Add(this.label60);
            this.tabPage3.Controls.Add(this.label59);
            this.tabPage3.Controls.Add(this.label58);
            this.tabPage3.Controls.Add(this.label57);
            this.tabPage3.Controls.Add(this.label55);
            this.tabPage3.Controls.Add(this.label31);
            this.tabPage3.Controls.Add(this.label56);
            this.tabPage3.Controls.Add(this.txbunitcreditcode);
            this.tabPage3.Controls.Add(this.label45);
            this.tabPage3.Controls.Add(this.txbProjectCodeHlht);
            this.tabPage3.Controls.Add(this.label54);
            this.tabPage3.Controls.Add(this.txbprjNum);
            this.tabPage3.Controls.Add(this.cmbprjStatus);
            this.tabPage3.Controls.Add(this.label46);
            this.tabPage3.Controls.Add(this.txbcountyNum);
            this.tabPage3.Controls.Add(this.label47);
            this.tabPage3.Controls.Add(this.txbcityNum);
            this.tabPage3.Controls.Add(this.label48);
            this.tabPage3.Controls.Add(this.txbprovinceNum);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.txbprjLocalNum);
            this.tabPage3.Controls.Add(this.label49);
            this.tabPage3.Controls.Add(this.txbcountyName);
            this.tabPage3.Controls.Add(this.label50);
            this.tabPage3.Controls.Add(this.txbcityName);
            this.tabPage3.Controls.Add(this.label51);
            this.tabPage3.Controls.Add(this.txbprovinceName);
            this.tabPage3.Controls.Add(this.label52);
            this.tabPage3.Controls.Add(this.label53);
            this.tabPage3.Controls.Add(this.txbprjLocalName);
            this.tabPage3.Location = new System.Drawing.Point(4, 34);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(546, 683);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "基本信息(监管)";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(42, 393);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(101, 12);
            this.label81.TabIndex = 1056;
            this.label81.Text = "监理单位ID(海迈)";
            // 
            // txbHM_supervisorUnitId
            // 
            this.txbHM_supervisorUnitId.Location = new System.Drawing.Point(147, 389);
            this.txbHM_supervisorUnitId.Name = "txbHM_supervisorUnitId";
            this.txbHM_supervisorUnitId.Size = new System.Drawing.Size(163, 21);
            this.txbHM_supervisorUnitId.TabIndex = 1055;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(324, 366);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(101, 12);
            this.label80.TabIndex = 1054;
            this.label80.Text = "施工单位ID(海迈)";
            // 
            // txbHM_constructUnitId
            // 
            this.txbHM_constructUnitId.Location = new System.Drawing.Point(429, 362);
            this.txbHM_constructUnitId.Name = "txbHM_constructUnitId";
            this.txbHM_constructUnitId.Size = new System.Drawing.Size(84, 21);
            this.txbHM_constructUnitId.TabIndex = 1053;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(42, 366);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(101, 12);
            this.label79.TabIndex = 1052;
            this.label79.Text = "建设单位ID(海迈)";
            // 
            // txbHM_legalUnitId
            // 
            this.txbHM_legalUnitId.Location = new System.Drawing.Point(147, 362);
            this.txbHM_legalUnitId.Name = "txbHM_legalUnitId";
            this.txbHM_legalUnitId.Size = new System.Drawing.Size(163, 21);
            this.txbHM_legalUnitId.TabIndex = 1051;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(63, 285);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(77, 12);
            this.label78.TabIndex = 1045;
            this.label78.Text = "工程ID(海迈)";
            // 
            // txbHM_engineeringId
            // 
            this.txbHM_engineeringId.Location = new System.Drawing.Point(147, 281);
            this.txbHM_engineeringId.Name = "txbHM_engineeringId";
            this.txbHM_engineeringId.Size = new System.Drawing.Size(163, 21);
            this.txbHM_engineeringId.TabIndex = 1046;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(48, 454);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(95, 12);
            this.label70.TabIndex = 1036;
            this.label70.Text = "projectID(智握)";
            // 
            // txbZhiWo_ProjectId
            // 
            this.txbZhiWo_ProjectId.Location = new System.Drawing.Point(147, 450);
            this.txbZhiWo_ProjectId.Name = "txbZhiWo_ProjectId";
            this.txbZhiWo_ProjectId.Size = new System.Drawing.Size(366, 21);
            this.txbZhiWo_ProjectId.TabIndex = 1037;
            // 
            // btnUnBindZhiWo
            // 
            this.btnUnBindZhiWo.Location = new System.Drawing.Point(252, 416);
            this.btnUnBindZhiWo.Name = "btnUnBindZhiWo";
            this.btnUnBindZhiWo.Size = new System.Drawing.Size(99, 23);
            this.btnUnBindZhiWo.TabIndex = 1035;
            this.btnUnBindZhiWo.Text = "取消选择";
            this.btnUnBindZhiWo.UseVisualStyleBackColor = true;
            this.btnUnBindZhiWo.Click += new System.EventHandler(this.btnUnBindZhiWo_Click);
            // 
            // btnBindZhiWo
            // 
            this.btnBindZhiWo.Location = new System.Drawing.Point(147, 416);
            this.btnBindZhiWo.Name = "btnBindZhiWo";
            this.btnBindZhiWo.Size = new System.Drawing.Size(99, 23);
            this.btnBindZhiWo.TabIndex = 1034;
            this.btnBindZhiWo.Text = "选择智握工程";
            this.btnBindZhiWo.UseVisualStyleBackColor = true;
            this.btnBindZhiWo.Click += new System.EventHandler(this.btnBindZhiWo_Click);
            // 
            // btnUnBindTalmeTor
            // 
            this.btnUnBindTalmeTor.Location = new System.Drawing.Point(252, 228);
            this.btnUnBindTalmeTor.Name = "btnUnBindTalmeTor";
            this.btnUnBindTalmeTor.Size = new System.Drawing.Size(99, 23);
            this.btnUnBindTalmeTor.TabIndex = 1027;
            this.btnUnBindTalmeTor.Text = "取消选择";
            this.btnUnBindTalmeTor.UseVisualStyleBackColor = true;
            this.btnUnBindTalmeTor.Click += new System.EventHandler(this.btnUnBindTalmeTor_Click);
            // 
            // btnBindTalmeTor
            // 
            this.btnBindTalmeTor.Location = new System.Drawing.Point(147, 228);
            this.btnBindTalmeTor.Name = "btnBindTalmeTor";
            this.btnBindTalmeTor.Size = new System.Drawing.Size(99, 23);
            this.btnBindTalmeTor.TabIndex = 1026;
            this.btnBindTalmeTor.Text = "选择海迈工程";
            this.btnBindTalmeTor.UseVisualStyleBackColor = true;
            this.btnBindTalmeTor.Click += new System.EventHandler(this.btnBindTalmeTor_Click);
            // 
            // cmbHM_isZxEntrust
            // 
            this.cmbHM_isZxEntrust.FormattingEnabled = true;
            this.cmbHM_isZxEntrust.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cmbHM_isZxEntrust.Location = new System.Drawing.Point(429, 389);
            this.cmbHM_isZxEntrust.Name = "cmbHM_isZxEntrust";
            this.cmbHM_isZxEntrust.Size = new System.Drawing.Size(84, 20);
            this.cmbHM_isZxEntrust.TabIndex = 1025;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(349, 393);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(77, 12);
            this.label68.TabIndex = 1024;
            this.label68.Text = "是否中心委托";
            // 
            // txbProjectKey
            // 
            this.txbProjectKey.Location = new System.Drawing.Point(147, 26);
            this.txbProjectKey.Name = "txbProjectKey";
            this.txbProjectKey.Size = new System.Drawing.Size(381, 21);
            this.txbProjectKey.TabIndex = 226;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(325, 285);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(101, 12);
            this.label67.TabIndex = 1023;
            this.label67.Text = "委托单位ID(海迈)";
            // 
            // txbHM_entrustUnitId
            // 
            this.txbHM_entrustUnitId.Location = new System.Drawing.Point(429, 281);
            this.txbHM_entrustUnitId.Name = "txbHM_entrustUnitId";
            this.txbHM_entrustUnitId.Size = new System.Drawing.Size(84, 21);
            this.txbHM_entrustUnitId.TabIndex = 1022;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(324, 312);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(101, 12);
            this.label66.TabIndex = 1021;
            this.label66.Text = "检测单位ID(海迈)";
            // 
            // txbHM_testUnitId
            // 
            this.txbHM_testUnitId.Location = new System.Drawing.Point(429, 308);
            this.txbHM_testUnitId.Name = "txbHM_testUnitId";
            this.txbHM_testUnitId.Size = new System.Drawing.Size(84, 21);
            this.txbHM_testUnitId.TabIndex = 1020;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(42, 339);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(101, 12);
            this.label64.TabIndex = 1019;
            this.label64.Text = "合同段名称(海迈)";
            // 
            // txbHM_sectionName
            // 
            this.txbHM_sectionName.Location = new System.Drawing.Point(147, 335);
            this.txbHM_sectionName.Name = "txbHM_sectionName";
            this.txbHM_sectionName.Size = new System.Drawing.Size(366, 21);
            this.txbHM_sectionName.TabIndex = 1018;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(54, 312);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(89, 12);
            this.label65.TabIndex = 1016;
            this.label65.Text = "合同段ID(海迈)";
            // 
            // txbHM_sectionId
            // 
            this.txbHM_sectionId.Location = new System.Drawing.Point(147, 308);
            this.txbHM_sectionId.Name = "txbHM_sectionId";
            this.txbHM_sectionId.Size = new System.Drawing.Size(163, 21);
            this.txbHM_sectionId.TabIndex = 1017;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(64, 138);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 1015;
            this.label63.Text = "单位工程主键";
            // 
            // txbppkid
            // 
            this.txbppkid.Location = new System.Drawing.Point(147, 134);
            this.txbppkid.Name = "txbppkid";
            this.txbppkid.Size = new System.Drawing.Size(366, 21);
            this.txbppkid.TabIndex = 1014;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = System.Drawing.Color.Red;
            this.label60.Location = new System.Drawing.Point(349, 192);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(11, 12);
            this.label60.TabIndex = 1013;
            this.label60.Text = "*";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.Location = new System.Drawing.Point(66, 192);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(11, 12);
            this.label59.TabIndex = 1012;
            this.label59.Text = "*";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.Color.Red;
            this.label58.Location = new System.Drawing.Point(29, 85);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(11, 12);
            this.label58.TabIndex = 1011;
            this.label58.Text = "*";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.Color.Red;
            this.label57.Location = new System.Drawing.Point(29, 60);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(11, 12);
            this.label57.TabIndex = 1010;
            this.label57.Text = "*";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Red;
            this.label55.Location = new System.Drawing.Point(29, 29);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(11, 12);
            this.label55.TabIndex = 1009;
            this.label55.Text = "*";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(42, 30);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(101, 12);
            this.label31.TabIndex = 1007;
            this.label31.Text = "互联互通项目主键";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(42, 79);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(101, 24);
            this.label56.TabIndex = 1005;
            this.label56.Text = "委托单位\r\n统一社会信用代码";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbunitcreditcode
            // 
            this.txbunitcreditcode.Location = new System.Drawing.Point(147, 80);
            this.txbunitcreditcode.Name = "txbunitcreditcode";
            this.txbunitcreditcode.Size = new System.Drawing.Size(366, 21);
            this.txbunitcreditcode.TabIndex = 1006;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(42, 59);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(101, 12);
            this.label45.TabIndex = 1004;
            this.label45.Text = "互联互通工程代码";
            // 
            // txbProjectCodeHlht
            // 
            this.txbProjectCodeHlht.Location = new System.Drawing.Point(147, 53);
            this.txbProjectCodeHlht.Name = "txbProjectCodeHlht";
            this.txbProjectCodeHlht.Size = new System.Drawing.Size(366, 21);
            this.txbProjectCodeHlht.TabIndex = 1003;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(87, 113);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(53, 12);
            this.label54.TabIndex = 1001;
            this.label54.Text = "报建编号";
            // 
            // txbprjNum
            // 
            this.txbprjNum.Location = new System.Drawing.Point(147, 107);
            this.txbprjNum.Name = "txbprjNum";
            this.txbprjNum.Size = new System.Drawing.Size(366, 21);
            this.txbprjNum.TabIndex = 1002;
            // 
            // cmbprjStatus
            // 
            this.cmbprjStatus.FormattingEnabled = true;
            this.cmbprjStatus.Items.AddRange(new object[] {
            "在建",
            "暂停",
            "完工",
            "竣工"});
            this.cmbprjStatus.Location = new System.Drawing.Point(147, 161);
            this.cmbprjStatus.Name = "cmbprjStatus";
            this.cmbprjStatus.Size = new System.Drawing.Size(163, 20);
            this.cmbprjStatus.TabIndex = 1000;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(349, 571);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(77, 12);
            this.label46.TabIndex = 998;
            this.label46.Text = "项目所在县编";
            this.label46.Visible = false;
            // 
            // txbcountyNum
            // 
            this.txbcountyNum.Location = new System.Drawing.Point(429, 565);
            this.txbcountyNum.Name = "txbcountyNum";
            this.txbcountyNum.Size = new System.Drawing.Size(84, 21);
            this.txbcountyNum.TabIndex = 999;
            this.txbcountyNum.Visible = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(349, 534);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(77, 12);
            this.label47.TabIndex = 996;
            this.label47.Text = "项目所在市编";
            this.label47.Visible = false;
            // 
            // txbcityNum
            // 
            this.txbcityNum.Location = new System.Drawing.Point(429, 531);
            this.txbcityNum.Name = "txbcityNum";
            this.txbcityNum.Size = new System.Drawing.Size(84, 21);
            this.txbcityNum.TabIndex = 997;
            this.txbcityNum.Visible = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(349, 497);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(77, 12);
            this.label48.TabIndex = 994;
            this.label48.Text = "项目所在省编";
            this.label48.Visible = false;
            // 
            // txbprovinceNum
            // 
            this.txbprovinceNum.Location = new System.Drawing.Point(429, 491);
            this.txbprovinceNum.Name = "txbprovinceNum";
            this.txbprovinceNum.Size = new System.Drawing.Size(84, 21);
            this.txbprovinceNum.TabIndex = 995;
            this.txbprovinceNum.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(361, 193);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 992;
            this.label41.Text = "所在地编码";
            // 
            // txbprjLocalNum
            // 
            this.txbprjLocalNum.Location = new System.Drawing.Point(429, 187);
            this.txbprjLocalNum.Name = "txbprjLocalNum";
            this.txbprjLocalNum.Size = new System.Drawing.Size(84, 21);
            this.txbprjLocalNum.TabIndex = 993;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(78, 571);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(65, 12);
            this.label49.TabIndex = 990;
            this.label49.Text = "项目所在县";
            this.label49.Visible = false;
            // 
            // txbcountyName
            // 
            this.txbcountyName.Location = new System.Drawing.Point(147, 565);
            this.txbcountyName.Name = "txbcountyName";
            this.txbcountyName.Size = new System.Drawing.Size(163, 21);
            this.txbcountyName.TabIndex = 991;
            this.txbcountyName.Visible = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(80, 534);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(65, 12);
            this.label50.TabIndex = 988;
            this.label50.Text = "项目所在市";
            this.label50.Visible = false;
            // 
            // txbcityName
            // 
            this.txbcityName.Location = new System.Drawing.Point(147, 528);
            this.txbcityName.Name = "txbcityName";
            this.txbcityName.Size = new System.Drawing.Size(163, 21);
            this.txbcityName.TabIndex = 989;
            this.txbcityName.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(78, 497);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(65, 12);
            this.label51.TabIndex = 986;
            this.label51.Text = "项目所在省";
            this.label51.Visible = false;
            // 
            // txbprovinceName
            // 
            this.txbprovinceName.Location = new System.Drawing.Point(147, 491);
            this.txbprovinceName.Name = "txbprovinceName";
            this.txbprovinceName.Size = new System.Drawing.Size(163, 21);
            this.txbprovinceName.TabIndex = 987;
            this.txbprovinceName.Visible = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(87, 167);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(53, 12);
            this.label52.TabIndex = 985;
            this.label52.Text = "项目状态";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(78, 193);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(65, 12);
            this.label53.TabIndex = 983;
            this.label53.Text = "项目所在地";
            // 
            // txbprjLocalName
            // 
            this.txbprjLocalName.Location = new System.Drawing.Point(147, 187);
            this.txbprjLocalName.Name = "txbprjLocalName";
            this.txbprjLocalName.Size = new System.Drawing.Size(163, 21);
            this.txbprjLocalName.TabIndex = 984;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.btnDefaultTrialUser);
            this.tabPage2.Controls.Add(this.txbDefaultTrialUser);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.cmbIsReportIssuance);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.btnButtCompany);
            this.tabPage2.Controls.Add(this.txbButtCompany);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.txtTurstClientCode);
            this.tabPage2.Controls.Add(this.txtTurstClientTel);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.btnTurstClientName);
            this.tabPage2.Controls.Add(this.txtTurstClientName);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.txbPost);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.txbFax);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.txbContactman);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.txbTelephone);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(546, 683);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "更多";
            // 
            // btnDefaultTrialUser
            // 
            this.btnDefaultTrialUser.Location = new System.Drawing.Point(219, 167);
            this.btnDefaultTrialUser.Name = "btnDefaultTrialUser";
            this.btnDefaultTrialUser.Size = new System.Drawing.Size(30, 22);
            this.btnDefaultTrialUser.TabIndex = 893;
            this.btnDefaultTrialUser.Text = "...";
            this.btnDefaultTrialUser.UseVisualStyleBackColor = true;
            this.btnDefaultTrialUser.Click += new System.EventHandler(this.btnDefaultTrialUser_Click);
            // 
            // txbDefaultTrialUser
            // 
            this.txbDefaultTrialUser.Location = new System.Drawing.Point(118, 167);
            this.txbDefaultTrialUser.Name = "txbDefaultTrialUser";
            this.txbDefaultTrialUser.Size = new System.Drawing.Size(95, 21);
            this.txbDefaultTrialUser.TabIndex = 892;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(48, 172);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 891;
            this.label30.Text = "绑定试验员";
            // 
            // cmbIsReportIssuance
            // 
            this.cmbIsReportIssuance.BorderColor = System.Drawing.Color.Red;
            this.cmbIsReportIssuance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsReportIssuance.FormattingEnabled = true;
            this.cmbIsReportIssuance.Items.AddRange(new object[] {
            "禁止",
            "允许",
            "暂停"});
            this.cmbIsReportIssuance.Location = new System.Drawing.Point(118, 141);
            this.cmbIsReportIssuance.Name = "cmbIsReportIssuance";
            this.cmbIsReportIssuance.Size = new System.Drawing.Size(65, 20);
            this.cmbIsReportIssuance.TabIndex = 890;
            this.cmbIsReportIssuance.ZrDescription = "报告份数";
            this.cmbIsReportIssuance.ZrEnumType = 0;
            this.cmbIsReportIssuance.ZrExplain = null;
            this.cmbIsReportIssuance.ZrField = "ReportCopies";
            this.cmbIsReportIssuance.ZrFieldLength = 100;
            this.cmbIsReportIssuance.ZrFormat = null;
            this.cmbIsReportIssuance.ZrIsNotNull = false;
            this.cmbIsReportIssuance.ZrIsReadOnly = false;
            this.cmbIsReportIssuance.ZrTable = null;
            this.cmbIsReportIssuance.ZrVerify = null;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(36, 145);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 12);
            this.label28.TabIndex = 889;
            this.label28.Text = "报告领取状态";
            // 
            // btnButtCompany
            // 
            this.btnButtCompany.Location = new System.Drawing.Point(471, 113);
            this.btnButtCompany.Name = "btnButtCompany";
            this.btnButtCompany.Size = new System.Drawing.Size(30, 21);
            this.btnButtCompany.TabIndex = 577;
            this.btnButtCompany.Text = "...";
            this.btnButtCompany.UseVisualStyleBackColor = true;
            this.btnButtCompany.Click += new System.EventHandler(this.btnButtCompany_Click);
            // 
            // txbButtCompany
            // 
            this.txbButtCompany.Location = new System.Drawing.Point(118, 112);
            this.txbButtCompany.Name = "txbButtCompany";
            this.txbButtCompany.ReadOnly = true;
            this.txbButtCompany.Size = new System.Drawing.Size(347, 21);
            this.txbButtCompany.TabIndex = 576;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(60, 117);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 575;
            this.label27.Text = "对接单位";
            // 
            // txtTurstClientCode
            // 
            this.txtTurstClientCode.Location = new System.Drawing.Point(151, 81);
            this.txtTurstClientCode.Name = "txtTurstClientCode";
            this.txtTurstClientCode.ReadOnly = true;
            this.txtTurstClientCode.Size = new System.Drawing.Size(21, 21);
            this.txtTurstClientCode.TabIndex = 574;
            this.txtTurstClientCode.Visible = false;
            // 
            // txtTurstClientTel
            // 
            this.txtTurstClientTel.Location = new System.Drawing.Point(357, 80);
            this.txtTurstClientTel.MaxLength = 100;
            this.txtTurstClientTel.Name = "txtTurstClientTel";
            this.txtTurstClientTel.Size = new System.Drawing.Size(144, 21);
            this.txtTurstClientTel.TabIndex = 573;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(263, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 12);
            this.label16.TabIndex = 572;
            this.label16.Text = "在线委托人电话";
            // 
            // btnTurstClientName
            // 
            this.btnTurstClientName.Location = new System.Drawing.Point(219, 82);
            this.btnTurstClientName.Name = "btnTurstClientName";
            this.btnTurstClientName.Size = new System.Drawing.Size(30, 21);
            this.btnTurstClientName.TabIndex = 571;
            this.btnTurstClientName.Text = "...";
            this.btnTurstClientName.UseVisualStyleBackColor = true;
            this.btnTurstClientName.Click += new System.EventHandler(this.btnTurstClientName_Click);
            // 
            // txtTurstClientName
            // 
            this.txtTurstClientName.Location = new System.Drawing.Point(118, 81);
            this.txtTurstClientName.Name = "txtTurstClientName";
            this.txtTurstClientName.Size = new System.Drawing.Size(95, 21);
            this.txtTurstClientName.TabIndex = 570;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(52, 86);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 569;
            this.label15.Text = "在线委托人";
            // 
            // txbPost
            // 
            this.txbPost.Location = new System.Drawing.Point(357, 48);
            this.txbPost.MaxLength = 8;
            this.txbPost.Name = "txbPost";
            this.txbPost.Size = new System.Drawing.Size(144, 21);
            this.txbPost.TabIndex = 243;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(263, 51);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(89, 12);
            this.label23.TabIndex = 242;
            this.label23.Text = "工程联系人邮编";
            // 
            // txbFax
            // 
            this.txbFax.BackColor = System.Drawing.SystemColors.Window;
            this.txbFax.Location = new System.Drawing.Point(118, 48);
            this.txbFax.MaxLength = 12;
            this.txbFax.Name = "txbFax";
            this.txbFax.Size = new System.Drawing.Size(131, 21);
            this.txbFax.TabIndex = 241;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(28, 51);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 12);
            this.label22.TabIndex = 240;
            this.label22.Text = "工程联系人传真";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbContactman
            // 
            this.txbContactman.BackColor = System.Drawing.SystemColors.Window;
            this.txbContactman.Location = new System.Drawing.Point(118, 18);
            this.txbContactman.MaxLength = 8;
            this.txbContactman.Name = "txbContactman";
            this.txbContactman.Size = new System.Drawing.Size(131, 21);
            this.txbContactman.TabIndex = 239;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(52, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 238;
            this.label20.Text = "工程联系人";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbTelephone
            // 
            this.txbTelephone.Location = new System.Drawing.Point(357, 18);
            this.txbTelephone.MaxLength = 12;
            this.txbTelephone.Name = "txbTelephone";
            this.txbTelephone.Size = new System.Drawing.Size(144, 21);
            this.txbTelephone.TabIndex = 237;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(263, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 236;
            this.label21.Text = "工程联系人电话";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(45, 258);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(95, 12);
            this.label82.TabIndex = 1057;
            this.label82.Text = "projectId(海迈)";
            // 
            // txbHM_projectId
            // 
            this.txbHM_projectId.Location = new System.Drawing.Point(147, 254);
            this.txbHM_projectId.Name = "txbHM_projectId";
            this.txbHM_projectId.Size = new System.Drawing.Size(163, 21);
            this.txbHM_projectId.TabIndex = 1058;
            // 
            // FormProjectEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(554, 753);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormProjectEdit";
            this.Text = "工程编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCompactPid;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txbProjectKey;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbSafetyCode;
        private System.Windows.Forms.ComboBox cmbDistrictCode;
        private System.Windows.Forms.Label labelsafety_id;
        private System.Windows.Forms.Label labeldistrict_id;
        public System.Windows.Forms.TextBox txbEntrustOrgPersonCode;
        private System.Windows.Forms.DateTimePicker dtpSignDate;
        private System.Windows.Forms.Label labelunderwrite_date;
        private System.Windows.Forms.ComboBox cmbDetectionType;
        private System.Windows.Forms.Label labelcompact_type;
        public System.Windows.Forms.TextBox txbProjectAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelJZDep;
        private System.Windows.Forms.ComboBox cmbJZOrg;
        private System.Windows.Forms.Label labelJZNo;
        private System.Windows.Forms.TextBox txbJZNo;
        private System.Windows.Forms.Label labelJZName;
        private System.Windows.Forms.TextBox txbJZName;
        public System.Windows.Forms.TextBox txbEntrustOrg;
        private System.Windows.Forms.Label labelDepartmentName;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox txbEntrustAddress;
        private System.Windows.Forms.Label labelProjectName;
        public System.Windows.Forms.TextBox txbProjectName;
        public System.Windows.Forms.TextBox txbLicenseKey;
        private System.Windows.Forms.Label label许可证号;
        private System.Windows.Forms.Label labelConstructDep;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelcheck_unit_id;
        public System.Windows.Forms.TextBox txbEntrustTel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txb委托人;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txb设计单位;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txbConstructionOrg;
        public System.Windows.Forms.TextBox txb监理单位;
        public System.Windows.Forms.TextBox txbConstructOrg;
        private System.Windows.Forms.CheckBox chkCompactID;
        private System.Windows.Forms.Label labelMsg;
        public System.Windows.Forms.TextBox txbCompactID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txbPackageAmount;
        private ZrControl.ZrDynamicComboBox cmbDiscount;
        private System.Windows.Forms.CheckBox chkIsDiscount;
        private System.Windows.Forms.CheckBox chkIsPackage;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSelectBusinessUser;
        public System.Windows.Forms.TextBox txtBusinessUserName;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label txtBusinessUserCode;
        private System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.TextBox txbContactman;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox txbTelephone;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TextBox txbPost;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox txbFax;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txtTurstClientTel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnTurstClientName;
        public System.Windows.Forms.TextBox txtTurstClientName;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox txtTurstClientCode;
        private System.Windows.Forms.Label label24;
        private ZrControl.ZrDynamicComboBox cmbReportCopies;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox txbContractCode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnButtCompany;
        public System.Windows.Forms.TextBox txbButtCompany;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ToolStripButton btnBack;
        private ZrControl.ZrDynamicComboBox cmbIsReportIssuance;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cmbChargeSystem;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnDefaultTrialUser;
        public System.Windows.Forms.TextBox txbDefaultTrialUser;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ComboBox cmbHM_isZxEntrust;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        public System.Windows.Forms.TextBox txbHM_entrustUnitId;
        private System.Windows.Forms.Label label66;
        public System.Windows.Forms.TextBox txbHM_testUnitId;
        private System.Windows.Forms.Label label64;
        public System.Windows.Forms.TextBox txbHM_sectionName;
        private System.Windows.Forms.Label label65;
        public System.Windows.Forms.TextBox txbHM_sectionId;
        private System.Windows.Forms.Label label63;
        public System.Windows.Forms.TextBox txbppkid;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label56;
        public System.Windows.Forms.TextBox txbunitcreditcode;
        private System.Windows.Forms.Label label45;
        public System.Windows.Forms.TextBox txbProjectCodeHlht;
        private System.Windows.Forms.Label label54;
        public System.Windows.Forms.TextBox txbprjNum;
        private System.Windows.Forms.ComboBox cmbprjStatus;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txbcountyNum;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txbcityNum;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txbprovinceNum;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txbprjLocalNum;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txbcountyName;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txbcityName;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txbprovinceName;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txbprjLocalName;
        public System.Windows.Forms.TextBox txbSafetyName;
        private System.Windows.Forms.Label label62;
        public System.Windows.Forms.TextBox txbDistrictName;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Button selectSafetyInfo;
        private System.Windows.Forms.Button selectDistrictInfo;
        private System.Windows.Forms.Button btnBindTalmeTor;
        private System.Windows.Forms.Button btnUnBindTalmeTor;
        private System.Windows.Forms.Label label70;
        public System.Windows.Forms.TextBox txbZhiWo_ProjectId;
        private System.Windows.Forms.Button btnUnBindZhiWo;
        private System.Windows.Forms.Button btnBindZhiWo;
        private System.Windows.Forms.Label label78;
        public System.Windows.Forms.TextBox txbHM_engineeringId;
        private System.Windows.Forms.Label label81;
        public System.Windows.Forms.TextBox txbHM_supervisorUnitId;
        private System.Windows.Forms.Label label80;
        public System.Windows.Forms.TextBox txbHM_constructUnitId;
        private System.Windows.Forms.Label label79;
        public System.Windows.Forms.TextBox txbHM_legalUnitId;
        private System.Windows.Forms.Label label82;
        public System.Windows.Forms.TextBox txbHM_projectId;
    }
}
