namespace ZrCHKCommonFrom
{
    partial class ProcessCommonInfoForm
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txbCheckOtherPerson = new ZrControl.ZrDynamicTextBox(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txbCheckPersonName = new ZrControl.ZrDynamicTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpCheckDateEnd = new ZrControl.ZrDateTimePicker();
            this.dtpCheckDateStart = new ZrControl.ZrDateTimePicker();
            this.txbEquipmentInfo = new ZrControl.ZrDynamicTextBox(this.components);
            this.cmbCheckResultValue = new ZrControl.ZrDynamicComboBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCheckResultType = new ZrControl.ZrDynamicComboBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCheckItems = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbRemark = new ZrControl.ZrDynamicTextBox(this.components);
            this.cmbCheckStandard = new ZrControl.ZrDynamicComboBox(this.components);
            this.labeltxb_TestResult_vch = new System.Windows.Forms.Label();
            this.txbCheckResultContent = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_Remark_vch = new System.Windows.Forms.Label();
            this.labeltxb_Standard_vch = new System.Windows.Forms.Label();
            this.labeltxb_TestingItems_vch = new System.Windows.Forms.Label();
            this.txbCheckPersonID = new ZrControl.ZrDynamicTextBox(this.components);
            this.cmb检测地点 = new ZrControl.ZrDynamicComboBox(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.txb样品描述 = new ZrControl.ZrDynamicTextBox(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.txbCheckOtherPersonID = new ZrControl.ZrDynamicTextBox(this.components);
            this.btnSelectOtherPerson = new System.Windows.Forms.Button();
            this.btnSetWorkload = new System.Windows.Forms.Button();
            this.lblAmountQty = new System.Windows.Forms.Label();
            this.cmbAmountQty = new ZrControl.ZrDynamicComboBox(this.components);
            this.btnUseRecord = new System.Windows.Forms.Button();
            this.btnSelectMachine = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txbCheckOtherPerson
            // 
            this.txbCheckOtherPerson.BorderColor = System.Drawing.Color.Red;
            this.txbCheckOtherPerson.Location = new System.Drawing.Point(311, 36);
            this.txbCheckOtherPerson.Name = "txbCheckOtherPerson";
            this.txbCheckOtherPerson.Size = new System.Drawing.Size(126, 21);
            this.txbCheckOtherPerson.TabIndex = 841;
            this.txbCheckOtherPerson.ZrDescription = "其他试验人员";
            this.txbCheckOtherPerson.ZrEnumType = 0;
            this.txbCheckOtherPerson.ZrExplain = null;
            this.txbCheckOtherPerson.ZrField = "CheckOtherPerson@Day";
            this.txbCheckOtherPerson.ZrFieldLength = 50;
            this.txbCheckOtherPerson.ZrFormat = null;
            this.txbCheckOtherPerson.ZrIsNotNull = false;
            this.txbCheckOtherPerson.ZrIsReadOnly = false;
            this.txbCheckOtherPerson.ZrShowLabelName = null;
            this.txbCheckOtherPerson.ZrShowMode = 0;
            this.txbCheckOtherPerson.ZrTable = "T_CK_CheckFlowInfo";
            this.txbCheckOtherPerson.ZrVerify = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(233, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 859;
            this.label7.Text = "其他试验人员";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 858;
            this.label6.Text = "试验人员";
            // 
            // txbCheckPersonName
            // 
            this.txbCheckPersonName.BorderColor = System.Drawing.Color.Red;
            this.txbCheckPersonName.Location = new System.Drawing.Point(88, 36);
            this.txbCheckPersonName.Name = "txbCheckPersonName";
            this.txbCheckPersonName.ReadOnly = true;
            this.txbCheckPersonName.Size = new System.Drawing.Size(126, 21);
            this.txbCheckPersonName.TabIndex = 840;
            this.txbCheckPersonName.ZrDescription = "试验人员";
            this.txbCheckPersonName.ZrEnumType = 0;
            this.txbCheckPersonName.ZrExplain = null;
            this.txbCheckPersonName.ZrField = "CheckPersonName@Day";
            this.txbCheckPersonName.ZrFieldLength = 10;
            this.txbCheckPersonName.ZrFormat = null;
            this.txbCheckPersonName.ZrIsNotNull = false;
            this.txbCheckPersonName.ZrIsReadOnly = true;
            this.txbCheckPersonName.ZrShowLabelName = null;
            this.txbCheckPersonName.ZrShowMode = 0;
            this.txbCheckPersonName.ZrTable = "T_CK_CheckFlowInfo";
            this.txbCheckPersonName.ZrVerify = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(233, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 857;
            this.label5.Text = "结束试验日期";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 856;
            this.label4.Text = "开始试验日期";
            // 
            // dtpCheckDateEnd
            // 
            this.dtpCheckDateEnd.BackDisabledColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dtpCheckDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpCheckDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckDateEnd.Location = new System.Drawing.Point(311, 8);
            this.dtpCheckDateEnd.Name = "dtpCheckDateEnd";
            this.dtpCheckDateEnd.Size = new System.Drawing.Size(126, 21);
            this.dtpCheckDateEnd.TabIndex = 839;
            this.dtpCheckDateEnd.ZrAlreadySet = false;
            this.dtpCheckDateEnd.ZrDescription = "结束试验日期";
            this.dtpCheckDateEnd.ZrDisplayModeOfEmpty = 0;
            this.dtpCheckDateEnd.ZrEnumType = 0;
            this.dtpCheckDateEnd.ZrExplain = null;
            this.dtpCheckDateEnd.ZrField = "CheckDateEnd@Day";
            this.dtpCheckDateEnd.ZrFieldLength = 0;
            this.dtpCheckDateEnd.ZrFormat = null;
            this.dtpCheckDateEnd.ZrIsNotNull = false;
            this.dtpCheckDateEnd.ZrIsReadOnly = false;
            this.dtpCheckDateEnd.ZrTable = "T_CK_CheckFlowInfo";
            this.dtpCheckDateEnd.ZrVerify = null;
            // 
            // dtpCheckDateStart
            // 
            this.dtpCheckDateStart.BackDisabledColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dtpCheckDateStart.CustomFormat = "yyyy-MM-dd";
            this.dtpCheckDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckDateStart.Location = new System.Drawing.Point(88, 8);
            this.dtpCheckDateStart.Name = "dtpCheckDateStart";
            this.dtpCheckDateStart.Size = new System.Drawing.Size(126, 21);
            this.dtpCheckDateStart.TabIndex = 838;
            this.dtpCheckDateStart.ZrAlreadySet = false;
            this.dtpCheckDateStart.ZrDescription = "开始试验日期";
            this.dtpCheckDateStart.ZrDisplayModeOfEmpty = 0;
            this.dtpCheckDateStart.ZrEnumType = 0;
            this.dtpCheckDateStart.ZrExplain = null;
            this.dtpCheckDateStart.ZrField = "CheckDateStart";
            this.dtpCheckDateStart.ZrFieldLength = 0;
            this.dtpCheckDateStart.ZrFormat = null;
            this.dtpCheckDateStart.ZrIsNotNull = false;
            this.dtpCheckDateStart.ZrIsReadOnly = false;
            this.dtpCheckDateStart.ZrTable = "T_CK_CheckFlowInfo";
            this.dtpCheckDateStart.ZrVerify = null;
            // 
            // txbEquipmentInfo
            // 
            this.txbEquipmentInfo.BorderColor = System.Drawing.Color.Red;
            this.txbEquipmentInfo.Location = new System.Drawing.Point(88, 203);
            this.txbEquipmentInfo.Multiline = true;
            this.txbEquipmentInfo.Name = "txbEquipmentInfo";
            this.txbEquipmentInfo.ReadOnly = true;
            this.txbEquipmentInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbEquipmentInfo.Size = new System.Drawing.Size(541, 52);
            this.txbEquipmentInfo.TabIndex = 847;
            this.txbEquipmentInfo.Text = "                                                                                                ";
            this.txbEquipmentInfo.ZrDescription = "试验仪器";
            this.txbEquipmentInfo.ZrEnumType = 0;
            this.txbEquipmentInfo.ZrExplain = null;
            this.txbEquipmentInfo.ZrField = "EquipmentInfo@Day";
            this.txbEquipmentInfo.ZrFieldLength = 1000;
            this.txbEquipmentInfo.ZrFormat = null;
            this.txbEquipmentInfo.ZrIsNotNull = false;
            this.txbEquipmentInfo.ZrIsReadOnly = true;
            this.txbEquipmentInfo.ZrShowLabelName = null;
            this.txbEquipmentInfo.ZrShowMode = 0;
            this.txbEquipmentInfo.ZrTable = "T_CK_CheckFlowInfo";
            this.txbEquipmentInfo.ZrVerify = null;
            // 
            // cmbCheckResultValue
            // 
            this.cmbCheckResultValue.BorderColor = System.Drawing.Color.Red;
            this.cmbCheckResultValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckResultValue.FormattingEnabled = true;
            this.cmbCheckResultValue.Items.AddRange(new object[] {
            "A：合格",
            "B：不合格",
            "C：不做判定",
            "D：低于强度等级",
            "E：需复检确认",
            "F：符合设计要求",
            "G：不符合设计要求",
            "K：无代表值",
            "L：大于等于设计强度等级",
            "M：介于(0.85,1.0)设计强度等级",
            "N：小于设计强度等级",
            "H1：基桩Ⅰ级",
            "H2：基桩Ⅱ级",
            "H3：基桩Ⅲ级",
            "H4：基桩Ⅳ级",
            "I1：桥梁Ⅰ级",
            "I2：桥梁Ⅱ级",
            "I3：桥梁Ⅲ级",
            "I4：桥梁Ⅳ级",
            "I5：桥梁Ⅴ级"});
            this.cmbCheckResultValue.Location = new System.Drawing.Point(311, 65);
            this.cmbCheckResultValue.Name = "cmbCheckResultValue";
            this.cmbCheckResultValue.Size = new System.Drawing.Size(206, 20);
            this.cmbCheckResultValue.TabIndex = 843;
            this.cmbCheckResultValue.ZrDescription = "结论判定结果";
            this.cmbCheckResultValue.ZrEnumType = 0;
            this.cmbCheckResultValue.ZrExplain = null;
            this.cmbCheckResultValue.ZrField = "CheckResultValue@Day";
            this.cmbCheckResultValue.ZrFieldLength = 20;
            this.cmbCheckResultValue.ZrFormat = null;
            this.cmbCheckResultValue.ZrIsNotNull = false;
            this.cmbCheckResultValue.ZrIsReadOnly = false;
            this.cmbCheckResultValue.ZrTable = "T_CK_CheckFlowInfo";
            this.cmbCheckResultValue.ZrVerify = null;
            this.cmbCheckResultValue.SelectionChangeCommitted += new System.EventHandler(this.cmbCheckResultValue_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(233, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 855;
            this.label3.Text = "结论判定结果";
            // 
            // cmbCheckResultType
            // 
            this.cmbCheckResultType.BorderColor = System.Drawing.Color.Red;
            this.cmbCheckResultType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckResultType.FormattingEnabled = true;
            this.cmbCheckResultType.Items.AddRange(new object[] {
            "软件判定",
            "手工判定"});
            this.cmbCheckResultType.Location = new System.Drawing.Point(88, 65);
            this.cmbCheckResultType.Name = "cmbCheckResultType";
            this.cmbCheckResultType.Size = new System.Drawing.Size(126, 20);
            this.cmbCheckResultType.TabIndex = 842;
            this.cmbCheckResultType.ZrDescription = "结论判定方式";
            this.cmbCheckResultType.ZrEnumType = 0;
            this.cmbCheckResultType.ZrExplain = null;
            this.cmbCheckResultType.ZrField = "CheckResultType@Day";
            this.cmbCheckResultType.ZrFieldLength = 10;
            this.cmbCheckResultType.ZrFormat = null;
            this.cmbCheckResultType.ZrIsNotNull = false;
            this.cmbCheckResultType.ZrIsReadOnly = false;
            this.cmbCheckResultType.ZrTable = "T_CK_CheckFlowInfo";
            this.cmbCheckResultType.ZrVerify = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 854;
            this.label2.Text = "结论判定方式";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 853;
            this.label1.Text = "试验设备";
            // 
            // txbCheckItems
            // 
            this.txbCheckItems.BorderColor = System.Drawing.Color.Red;
            this.txbCheckItems.Location = new System.Drawing.Point(88, 119);
            this.txbCheckItems.Multiline = true;
            this.txbCheckItems.Name = "txbCheckItems";
            this.txbCheckItems.ReadOnly = true;
            this.txbCheckItems.Size = new System.Drawing.Size(541, 31);
            this.txbCheckItems.TabIndex = 845;
            this.txbCheckItems.ZrDescription = "检测项目";
            this.txbCheckItems.ZrEnumType = 0;
            this.txbCheckItems.ZrExplain = null;
            this.txbCheckItems.ZrField = "CheckItems";
            this.txbCheckItems.ZrFieldLength = 200;
            this.txbCheckItems.ZrFormat = null;
            this.txbCheckItems.ZrIsNotNull = false;
            this.txbCheckItems.ZrIsReadOnly = true;
            this.txbCheckItems.ZrShowLabelName = null;
            this.txbCheckItems.ZrShowMode = 0;
            this.txbCheckItems.ZrTable = "";
            this.txbCheckItems.ZrVerify = null;
            // 
            // txbRemark
            // 
            this.txbRemark.BorderColor = System.Drawing.Color.Red;
            this.txbRemark.Location = new System.Drawing.Point(87, 330);
            this.txbRemark.Multiline = true;
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new System.Drawing.Size(542, 39);
            this.txbRemark.TabIndex = 848;
            this.txbRemark.ZrDescription = "备注";
            this.txbRemark.ZrEnumType = 0;
            this.txbRemark.ZrExplain = null;
            this.txbRemark.ZrField = "Remark";
            this.txbRemark.ZrFieldLength = 500;
            this.txbRemark.ZrFormat = null;
            this.txbRemark.ZrIsNotNull = false;
            this.txbRemark.ZrIsReadOnly = false;
            this.txbRemark.ZrShowLabelName = null;
            this.txbRemark.ZrShowMode = 0;
            this.txbRemark.ZrTable = "";
            this.txbRemark.ZrVerify = null;
            // 
            // cmbCheckStandard
            // 
            this.cmbCheckStandard.BorderColor = System.Drawing.Color.Red;
            this.cmbCheckStandard.FormattingEnabled = true;
            this.cmbCheckStandard.Location = new System.Drawing.Point(88, 93);
            this.cmbCheckStandard.Name = "cmbCheckStandard";
            this.cmbCheckStandard.Size = new System.Drawing.Size(542, 20);
            this.cmbCheckStandard.TabIndex = 844;
            this.cmbCheckStandard.ZrDescription = "检测标准";
            this.cmbCheckStandard.ZrEnumType = 0;
            this.cmbCheckStandard.ZrExplain = null;
            this.cmbCheckStandard.ZrField = "CheckStandard";
            this.cmbCheckStandard.ZrFieldLength = 1000;
            this.cmbCheckStandard.ZrFormat = null;
            this.cmbCheckStandard.ZrIsNotNull = false;
            this.cmbCheckStandard.ZrIsReadOnly = false;
            this.cmbCheckStandard.ZrTable = "";
            this.cmbCheckStandard.ZrVerify = null;
            // 
            // labeltxb_TestResult_vch
            // 
            this.labeltxb_TestResult_vch.AutoSize = true;
            this.labeltxb_TestResult_vch.Location = new System.Drawing.Point(34, 159);
            this.labeltxb_TestResult_vch.Name = "labeltxb_TestResult_vch";
            this.labeltxb_TestResult_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_TestResult_vch.TabIndex = 851;
            this.labeltxb_TestResult_vch.Text = "检测结论";
            // 
            // txbCheckResultContent
            // 
            this.txbCheckResultContent.BorderColor = System.Drawing.Color.Red;
            this.txbCheckResultContent.Location = new System.Drawing.Point(88, 156);
            this.txbCheckResultContent.Multiline = true;
            this.txbCheckResultContent.Name = "txbCheckResultContent";
            this.txbCheckResultContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txbCheckResultContent.Size = new System.Drawing.Size(542, 39);
            this.txbCheckResultContent.TabIndex = 846;
            this.txbCheckResultContent.ZrDescription = "检测结论";
            this.txbCheckResultContent.ZrEnumType = 0;
            this.txbCheckResultContent.ZrExplain = null;
            this.txbCheckResultContent.ZrField = "CheckResultContent@Day";
            this.txbCheckResultContent.ZrFieldLength = 500;
            this.txbCheckResultContent.ZrFormat = null;
            this.txbCheckResultContent.ZrIsNotNull = false;
            this.txbCheckResultContent.ZrIsReadOnly = false;
            this.txbCheckResultContent.ZrShowLabelName = null;
            this.txbCheckResultContent.ZrShowMode = 0;
            this.txbCheckResultContent.ZrTable = "T_CK_CheckFlowInfo";
            this.txbCheckResultContent.ZrVerify = null;
            // 
            // labeltxb_Remark_vch
            // 
            this.labeltxb_Remark_vch.AutoSize = true;
            this.labeltxb_Remark_vch.Location = new System.Drawing.Point(57, 342);
            this.labeltxb_Remark_vch.Name = "labeltxb_Remark_vch";
            this.labeltxb_Remark_vch.Size = new System.Drawing.Size(29, 12);
            this.labeltxb_Remark_vch.TabIndex = 852;
            this.labeltxb_Remark_vch.Text = "备注";
            // 
            // labeltxb_Standard_vch
            // 
            this.labeltxb_Standard_vch.AutoSize = true;
            this.labeltxb_Standard_vch.Location = new System.Drawing.Point(34, 97);
            this.labeltxb_Standard_vch.Name = "labeltxb_Standard_vch";
            this.labeltxb_Standard_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_Standard_vch.TabIndex = 850;
            this.labeltxb_Standard_vch.Text = "检测依据";
            // 
            // labeltxb_TestingItems_vch
            // 
            this.labeltxb_TestingItems_vch.AutoSize = true;
            this.labeltxb_TestingItems_vch.Location = new System.Drawing.Point(34, 123);
            this.labeltxb_TestingItems_vch.Name = "labeltxb_TestingItems_vch";
            this.labeltxb_TestingItems_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_TestingItems_vch.TabIndex = 849;
            this.labeltxb_TestingItems_vch.Text = "检测项目";
            // 
            // txbCheckPersonID
            // 
            this.txbCheckPersonID.BorderColor = System.Drawing.Color.Red;
            this.txbCheckPersonID.Location = new System.Drawing.Point(540, 64);
            this.txbCheckPersonID.Name = "txbCheckPersonID";
            this.txbCheckPersonID.ReadOnly = true;
            this.txbCheckPersonID.Size = new System.Drawing.Size(58, 21);
            this.txbCheckPersonID.TabIndex = 861;
            this.txbCheckPersonID.Visible = false;
            this.txbCheckPersonID.ZrDescription = "试验人员ID";
            this.txbCheckPersonID.ZrEnumType = 0;
            this.txbCheckPersonID.ZrExplain = null;
            this.txbCheckPersonID.ZrField = "CheckPersonID@Day";
            this.txbCheckPersonID.ZrFieldLength = 60;
            this.txbCheckPersonID.ZrFormat = null;
            this.txbCheckPersonID.ZrIsNotNull = false;
            this.txbCheckPersonID.ZrIsReadOnly = true;
            this.txbCheckPersonID.ZrShowLabelName = null;
            this.txbCheckPersonID.ZrShowMode = 0;
            this.txbCheckPersonID.ZrTable = "T_CK_CheckFlowInfo";
            this.txbCheckPersonID.ZrVerify = null;
            // 
            // cmb检测地点
            // 
            this.cmb检测地点.BorderColor = System.Drawing.Color.Red;
            this.cmb检测地点.FormattingEnabled = true;
            this.cmb检测地点.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.cmb检测地点.Location = new System.Drawing.Point(88, 259);
            this.cmb检测地点.Name = "cmb检测地点";
            this.cmb检测地点.Size = new System.Drawing.Size(541, 20);
            this.cmb检测地点.TabIndex = 864;
            this.cmb检测地点.ZrDescription = "检测地点";
            this.cmb检测地点.ZrEnumType = 2;
            this.cmb检测地点.ZrExplain = null;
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
            this.label12.Location = new System.Drawing.Point(33, 263);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 863;
            this.label12.Text = "检测地点";
            // 
            // txb样品描述
            // 
            this.txb样品描述.BorderColor = System.Drawing.Color.Red;
            this.txb样品描述.Location = new System.Drawing.Point(88, 285);
            this.txb样品描述.Multiline = true;
            this.txb样品描述.Name = "txb样品描述";
            this.txb样品描述.Size = new System.Drawing.Size(541, 39);
            this.txb样品描述.TabIndex = 865;
            this.txb样品描述.ZrDescription = "样品描述";
            this.txb样品描述.ZrEnumType = 0;
            this.txb样品描述.ZrExplain = null;
            this.txb样品描述.ZrField = "样品描述";
            this.txb样品描述.ZrFieldLength = 500;
            this.txb样品描述.ZrFormat = null;
            this.txb样品描述.ZrIsNotNull = false;
            this.txb样品描述.ZrIsReadOnly = false;
            this.txb样品描述.ZrShowLabelName = null;
            this.txb样品描述.ZrShowMode = 0;
            this.txb样品描述.ZrTable = "";
            this.txb样品描述.ZrVerify = null;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(34, 297);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 866;
            this.label10.Text = "样品描述";
            // 
            // txbCheckOtherPersonID
            // 
            this.txbCheckOtherPersonID.BorderColor = System.Drawing.Color.Red;
            this.txbCheckOtherPersonID.Location = new System.Drawing.Point(604, 64);
            this.txbCheckOtherPersonID.Name = "txbCheckOtherPersonID";
            this.txbCheckOtherPersonID.ReadOnly = true;
            this.txbCheckOtherPersonID.Size = new System.Drawing.Size(58, 21);
            this.txbCheckOtherPersonID.TabIndex = 867;
            this.txbCheckOtherPersonID.Visible = false;
            this.txbCheckOtherPersonID.ZrDescription = "其他试验人员ID";
            this.txbCheckOtherPersonID.ZrEnumType = 0;
            this.txbCheckOtherPersonID.ZrExplain = null;
            this.txbCheckOtherPersonID.ZrField = "CheckOtherPersonID@Day";
            this.txbCheckOtherPersonID.ZrFieldLength = 60;
            this.txbCheckOtherPersonID.ZrFormat = null;
            this.txbCheckOtherPersonID.ZrIsNotNull = false;
            this.txbCheckOtherPersonID.ZrIsReadOnly = true;
            this.txbCheckOtherPersonID.ZrShowLabelName = null;
            this.txbCheckOtherPersonID.ZrShowMode = 0;
            this.txbCheckOtherPersonID.ZrTable = "T_CK_CheckFlowInfo";
            this.txbCheckOtherPersonID.ZrVerify = null;
            // 
            // btnSelectOtherPerson
            // 
            this.btnSelectOtherPerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectOtherPerson.Location = new System.Drawing.Point(443, 36);
            this.btnSelectOtherPerson.Name = "btnSelectOtherPerson";
            this.btnSelectOtherPerson.Size = new System.Drawing.Size(39, 23);
            this.btnSelectOtherPerson.TabIndex = 868;
            this.btnSelectOtherPerson.Text = "选择";
            this.btnSelectOtherPerson.UseVisualStyleBackColor = true;
            this.btnSelectOtherPerson.Click += new System.EventHandler(this.btnSelectOtherPerson_Click);
            // 
            // btnSetWorkload
            // 
            this.btnSetWorkload.Enabled = false;
            this.btnSetWorkload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetWorkload.Location = new System.Drawing.Point(489, 36);
            this.btnSetWorkload.Name = "btnSetWorkload";
            this.btnSetWorkload.Size = new System.Drawing.Size(79, 23);
            this.btnSetWorkload.TabIndex = 869;
            this.btnSetWorkload.Text = "设置工作量";
            this.btnSetWorkload.UseVisualStyleBackColor = true;
            this.btnSetWorkload.Click += new System.EventHandler(this.btnSetWorkload_Click);
            // 
            // lblAmountQty
            // 
            this.lblAmountQty.AutoSize = true;
            this.lblAmountQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAmountQty.Location = new System.Drawing.Point(442, 14);
            this.lblAmountQty.Name = "lblAmountQty";
            this.lblAmountQty.Size = new System.Drawing.Size(53, 12);
            this.lblAmountQty.TabIndex = 871;
            this.lblAmountQty.Text = "计费数量";
            this.lblAmountQty.Visible = false;
            // 
            // cmbAmountQty
            // 
            this.cmbAmountQty.BorderColor = System.Drawing.Color.Red;
            this.cmbAmountQty.FormattingEnabled = true;
            this.cmbAmountQty.Location = new System.Drawing.Point(498, 9);
            this.cmbAmountQty.Name = "cmbAmountQty";
            this.cmbAmountQty.Size = new System.Drawing.Size(70, 20);
            this.cmbAmountQty.TabIndex = 872;
            this.cmbAmountQty.Visible = false;
            this.cmbAmountQty.ZrDescription = "计费数量";
            this.cmbAmountQty.ZrEnumType = 0;
            this.cmbAmountQty.ZrExplain = null;
            this.cmbAmountQty.ZrField = "Qty";
            this.cmbAmountQty.ZrFieldLength = 7;
            this.cmbAmountQty.ZrFormat = "1d";
            this.cmbAmountQty.ZrIsNotNull = false;
            this.cmbAmountQty.ZrIsReadOnly = false;
            this.cmbAmountQty.ZrTable = null;
            this.cmbAmountQty.ZrVerify = "整数";
            // 
            // btnUseRecord
            // 
            this.btnUseRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUseRecord.Location = new System.Drawing.Point(632, 232);
            this.btnUseRecord.Name = "btnUseRecord";
            this.btnUseRecord.Size = new System.Drawing.Size(39, 23);
            this.btnUseRecord.TabIndex = 873;
            this.btnUseRecord.Text = "详情";
            this.btnUseRecord.UseVisualStyleBackColor = true;
            this.btnUseRecord.Click += new System.EventHandler(this.btnUseRecord_Click);
            // 
            // btnSelectMachine
            // 
            this.btnSelectMachine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectMachine.Location = new System.Drawing.Point(632, 203);
            this.btnSelectMachine.Name = "btnSelectMachine";
            this.btnSelectMachine.Size = new System.Drawing.Size(39, 23);
            this.btnSelectMachine.TabIndex = 874;
            this.btnSelectMachine.Text = "选择";
            this.btnSelectMachine.UseVisualStyleBackColor = true;
            this.btnSelectMachine.Click += new System.EventHandler(this.btnSelectMachine_Click);
            // 
            // ProcessCommonInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSelectMachine);
            this.Controls.Add(this.btnUseRecord);
            this.Controls.Add(this.lblAmountQty);
            this.Controls.Add(this.cmbAmountQty);
            this.Controls.Add(this.btnSetWorkload);
            this.Controls.Add(this.btnSelectOtherPerson);
            this.Controls.Add(this.txbCheckOtherPersonID);
            this.Controls.Add(this.txb样品描述);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmb检测地点);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txbCheckOtherPerson);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txbCheckPersonName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpCheckDateEnd);
            this.Controls.Add(this.dtpCheckDateStart);
            this.Controls.Add(this.txbEquipmentInfo);
            this.Controls.Add(this.cmbCheckResultValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbCheckResultType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbCheckItems);
            this.Controls.Add(this.txbRemark);
            this.Controls.Add(this.cmbCheckStandard);
            this.Controls.Add(this.labeltxb_TestResult_vch);
            this.Controls.Add(this.txbCheckResultContent);
            this.Controls.Add(this.labeltxb_Remark_vch);
            this.Controls.Add(this.labeltxb_Standard_vch);
            this.Controls.Add(this.labeltxb_TestingItems_vch);
            this.Controls.Add(this.txbCheckPersonID);
            this.Name = "ProcessCommonInfoForm";
            this.Size = new System.Drawing.Size(721, 379);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZrControl.ZrDynamicTextBox txbCheckOtherPerson;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private ZrControl.ZrDynamicTextBox txbCheckPersonName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private ZrControl.ZrDateTimePicker dtpCheckDateEnd;
        private ZrControl.ZrDateTimePicker dtpCheckDateStart;
        private ZrControl.ZrDynamicTextBox txbEquipmentInfo;
        private ZrControl.ZrDynamicComboBox cmbCheckResultValue;
        private System.Windows.Forms.Label label3;
        private ZrControl.ZrDynamicComboBox cmbCheckResultType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZrControl.ZrDynamicTextBox txbCheckItems;
        private ZrControl.ZrDynamicTextBox txbRemark;
        private ZrControl.ZrDynamicComboBox cmbCheckStandard;
        private System.Windows.Forms.Label labeltxb_TestResult_vch;
        private ZrControl.ZrDynamicTextBox txbCheckResultContent;
        private System.Windows.Forms.Label labeltxb_Remark_vch;
        private System.Windows.Forms.Label labeltxb_Standard_vch;
        private System.Windows.Forms.Label labeltxb_TestingItems_vch;
        private ZrControl.ZrDynamicTextBox txbCheckPersonID;
        private ZrControl.ZrDynamicComboBox cmb检测地点;
        private System.Windows.Forms.Label label12;
        private ZrControl.ZrDynamicTextBox txb样品描述;
        private System.Windows.Forms.Label label10;
        private ZrControl.ZrDynamicTextBox txbCheckOtherPersonID;
        private System.Windows.Forms.Button btnSelectOtherPerson;
        private System.Windows.Forms.Button btnSetWorkload;
        private System.Windows.Forms.Label lblAmountQty;
        private ZrControl.ZrDynamicComboBox cmbAmountQty;
        private System.Windows.Forms.Button btnUseRecord;
        private System.Windows.Forms.Button btnSelectMachine;
    }
}
