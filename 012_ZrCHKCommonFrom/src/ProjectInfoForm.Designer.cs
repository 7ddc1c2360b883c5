using ZrControl;

namespace ZrCHKCommonFrom
{
    partial class ProjectInfoForm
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
            this.llbImpPrj = new System.Windows.Forms.LinkLabel();
            this.labeltxb_JZName_vch = new System.Windows.Forms.Label();
            this.txbJZName = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_JZNo_vch = new System.Windows.Forms.Label();
            this.txbJZNo = new ZrControl.ZrDynamicTextBox(this.components);
            this.cmbJZDep = new ZrControl.ZrDynamicComboBox(this.components);
            this.cmbCheckKind = new ZrControl.ZrDynamicComboBox(this.components);
            this.labeltxb_DepartmentCode_vch = new System.Windows.Forms.Label();
            this.txbProjectCode = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_ProjectName_vch = new System.Windows.Forms.Label();
            this.txbProjectName = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_Projectadd_vch = new System.Windows.Forms.Label();
            this.txbProjectAddress = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_ConstructDep_vch = new System.Windows.Forms.Label();
            this.txbConstructDepartmentName = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_constructionUnit_vch = new System.Windows.Forms.Label();
            this.txbBuildDepartmentName = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_DepartmentName_vch = new System.Windows.Forms.Label();
            this.txbTrustDepartmentName = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_Departmentadd_vch = new System.Windows.Forms.Label();
            this.txbTrustDepartmentAddress = new ZrControl.ZrDynamicTextBox(this.components);
            this.labeltxb_JZDep_vch = new System.Windows.Forms.Label();
            this.labeltxb_CheckKind_vch = new System.Windows.Forms.Label();
            this.txbCheckType = new ZrControl.ZrDynamicComboBox(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbTel = new ZrControl.ZrDynamicTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txb监理单位 = new ZrControl.ZrDynamicTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txb委托人 = new ZrControl.ZrDynamicTextBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.txb设计单位 = new ZrControl.ZrDynamicTextBox(this.components);
            this.txbProjectGuid = new ZrControl.ZrDynamicTextBox(this.components);
            this.SuspendLayout();
            // 
            // llbImpPrj
            // 
            this.llbImpPrj.BackColor = System.Drawing.Color.Transparent;
            this.llbImpPrj.Font = new System.Drawing.Font("新宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbImpPrj.ForeColor = System.Drawing.Color.Blue;
            this.llbImpPrj.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.llbImpPrj.Location = new System.Drawing.Point(550, 45);
            this.llbImpPrj.Name = "llbImpPrj";
            this.llbImpPrj.Size = new System.Drawing.Size(17, 14);
            this.llbImpPrj.TabIndex = 571;
            this.llbImpPrj.TabStop = true;
            this.llbImpPrj.Text = "…";
            this.llbImpPrj.VisitedLinkColor = System.Drawing.Color.Red;
            this.llbImpPrj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbImpPrj_LinkClicked);
            // 
            // labeltxb_JZName_vch
            // 
            this.labeltxb_JZName_vch.AutoSize = true;
            this.labeltxb_JZName_vch.Location = new System.Drawing.Point(329, 417);
            this.labeltxb_JZName_vch.Name = "labeltxb_JZName_vch";
            this.labeltxb_JZName_vch.Size = new System.Drawing.Size(41, 12);
            this.labeltxb_JZName_vch.TabIndex = 567;
            this.labeltxb_JZName_vch.Text = "见证人";
            this.labeltxb_JZName_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbJZName
            // 
            this.txbJZName.BorderColor = System.Drawing.Color.Red;
            this.txbJZName.Location = new System.Drawing.Point(371, 413);
            this.txbJZName.Name = "txbJZName";
            this.txbJZName.Size = new System.Drawing.Size(171, 21);
            this.txbJZName.TabIndex = 568;
            this.txbJZName.ZrDescription = "见证人";
            this.txbJZName.ZrEnumType = 0;
            this.txbJZName.ZrExplain = null;
            this.txbJZName.ZrField = "JZName";
            this.txbJZName.ZrFieldLength = 20;
            this.txbJZName.ZrFormat = null;
            this.txbJZName.ZrIsNotNull = false;
            this.txbJZName.ZrIsReadOnly = false;
            this.txbJZName.ZrShowLabelName = null;
            this.txbJZName.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbJZName.ZrTable = "";
            this.txbJZName.ZrVerify = null;
            // 
            // labeltxb_JZNo_vch
            // 
            this.labeltxb_JZNo_vch.AutoSize = true;
            this.labeltxb_JZNo_vch.Location = new System.Drawing.Point(38, 417);
            this.labeltxb_JZNo_vch.Name = "labeltxb_JZNo_vch";
            this.labeltxb_JZNo_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_JZNo_vch.TabIndex = 569;
            this.labeltxb_JZNo_vch.Text = "见证编号";
            this.labeltxb_JZNo_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbJZNo
            // 
            this.txbJZNo.BorderColor = System.Drawing.Color.Red;
            this.txbJZNo.Location = new System.Drawing.Point(96, 413);
            this.txbJZNo.Name = "txbJZNo";
            this.txbJZNo.Size = new System.Drawing.Size(171, 21);
            this.txbJZNo.TabIndex = 570;
            this.txbJZNo.ZrDescription = "见证人编号";
            this.txbJZNo.ZrEnumType = 0;
            this.txbJZNo.ZrExplain = null;
            this.txbJZNo.ZrField = "JZNo";
            this.txbJZNo.ZrFieldLength = 20;
            this.txbJZNo.ZrFormat = null;
            this.txbJZNo.ZrIsNotNull = false;
            this.txbJZNo.ZrIsReadOnly = false;
            this.txbJZNo.ZrShowLabelName = null;
            this.txbJZNo.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbJZNo.ZrTable = "";
            this.txbJZNo.ZrVerify = null;
            // 
            // cmbJZDep
            // 
            this.cmbJZDep.BorderColor = System.Drawing.Color.Red;
            this.cmbJZDep.FormattingEnabled = true;
            this.cmbJZDep.Location = new System.Drawing.Point(96, 442);
            this.cmbJZDep.Name = "cmbJZDep";
            this.cmbJZDep.Size = new System.Drawing.Size(446, 20);
            this.cmbJZDep.TabIndex = 589;
            this.cmbJZDep.ZrDescription = "见证单位";
            this.cmbJZDep.ZrEnumType = 0;
            this.cmbJZDep.ZrExplain = null;
            this.cmbJZDep.ZrField = "JZDep";
            this.cmbJZDep.ZrFieldLength = 200;
            this.cmbJZDep.ZrFormat = null;
            this.cmbJZDep.ZrIsNotNull = false;
            this.cmbJZDep.ZrIsReadOnly = false;
            this.cmbJZDep.ZrTable = "";
            this.cmbJZDep.ZrVerify = null;
            // 
            // cmbCheckKind
            // 
            this.cmbCheckKind.BorderColor = System.Drawing.Color.Red;
            this.cmbCheckKind.FormattingEnabled = true;
            this.cmbCheckKind.Location = new System.Drawing.Point(96, 14);
            this.cmbCheckKind.Name = "cmbCheckKind";
            this.cmbCheckKind.Size = new System.Drawing.Size(191, 20);
            this.cmbCheckKind.TabIndex = 588;
            this.cmbCheckKind.ZrDescription = "检测类别";
            this.cmbCheckKind.ZrEnumType = 0;
            this.cmbCheckKind.ZrExplain = null;
            this.cmbCheckKind.ZrField = "CheckKind";
            this.cmbCheckKind.ZrFieldLength = 20;
            this.cmbCheckKind.ZrFormat = null;
            this.cmbCheckKind.ZrIsNotNull = false;
            this.cmbCheckKind.ZrIsReadOnly = false;
            this.cmbCheckKind.ZrTable = "";
            this.cmbCheckKind.ZrVerify = null;
            // 
            // labeltxb_DepartmentCode_vch
            // 
            this.labeltxb_DepartmentCode_vch.AutoSize = true;
            this.labeltxb_DepartmentCode_vch.Location = new System.Drawing.Point(38, 47);
            this.labeltxb_DepartmentCode_vch.Name = "labeltxb_DepartmentCode_vch";
            this.labeltxb_DepartmentCode_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_DepartmentCode_vch.TabIndex = 572;
            this.labeltxb_DepartmentCode_vch.Text = "工程代码";
            this.labeltxb_DepartmentCode_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbProjectCode
            // 
            this.txbProjectCode.BorderColor = System.Drawing.Color.Red;
            this.txbProjectCode.Location = new System.Drawing.Point(96, 42);
            this.txbProjectCode.Name = "txbProjectCode";
            this.txbProjectCode.ReadOnly = true;
            this.txbProjectCode.Size = new System.Drawing.Size(446, 21);
            this.txbProjectCode.TabIndex = 573;
            this.txbProjectCode.ZrDescription = "工程代码";
            this.txbProjectCode.ZrEnumType = 0;
            this.txbProjectCode.ZrExplain = null;
            this.txbProjectCode.ZrField = "ProjectCode";
            this.txbProjectCode.ZrFieldLength = 20;
            this.txbProjectCode.ZrFormat = null;
            this.txbProjectCode.ZrIsNotNull = false;
            this.txbProjectCode.ZrIsReadOnly = true;
            this.txbProjectCode.ZrShowLabelName = null;
            this.txbProjectCode.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbProjectCode.ZrTable = "";
            this.txbProjectCode.ZrVerify = null;
            // 
            // labeltxb_ProjectName_vch
            // 
            this.labeltxb_ProjectName_vch.AutoSize = true;
            this.labeltxb_ProjectName_vch.Location = new System.Drawing.Point(38, 81);
            this.labeltxb_ProjectName_vch.Name = "labeltxb_ProjectName_vch";
            this.labeltxb_ProjectName_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_ProjectName_vch.TabIndex = 574;
            this.labeltxb_ProjectName_vch.Text = "工程名称";
            this.labeltxb_ProjectName_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbProjectName
            // 
            this.txbProjectName.BorderColor = System.Drawing.Color.Red;
            this.txbProjectName.Location = new System.Drawing.Point(96, 71);
            this.txbProjectName.Multiline = true;
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(446, 32);
            this.txbProjectName.TabIndex = 575;
            this.txbProjectName.ZrDescription = "工程名称";
            this.txbProjectName.ZrEnumType = 0;
            this.txbProjectName.ZrExplain = null;
            this.txbProjectName.ZrField = "ProjectName";
            this.txbProjectName.ZrFieldLength = 200;
            this.txbProjectName.ZrFormat = null;
            this.txbProjectName.ZrIsNotNull = false;
            this.txbProjectName.ZrIsReadOnly = false;
            this.txbProjectName.ZrShowLabelName = null;
            this.txbProjectName.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbProjectName.ZrTable = "";
            this.txbProjectName.ZrVerify = null;
            // 
            // labeltxb_Projectadd_vch
            // 
            this.labeltxb_Projectadd_vch.AutoSize = true;
            this.labeltxb_Projectadd_vch.Location = new System.Drawing.Point(38, 120);
            this.labeltxb_Projectadd_vch.Name = "labeltxb_Projectadd_vch";
            this.labeltxb_Projectadd_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_Projectadd_vch.TabIndex = 576;
            this.labeltxb_Projectadd_vch.Text = "工程地址";
            this.labeltxb_Projectadd_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbProjectAddress
            // 
            this.txbProjectAddress.BorderColor = System.Drawing.Color.Red;
            this.txbProjectAddress.Location = new System.Drawing.Point(96, 111);
            this.txbProjectAddress.Multiline = true;
            this.txbProjectAddress.Name = "txbProjectAddress";
            this.txbProjectAddress.Size = new System.Drawing.Size(446, 32);
            this.txbProjectAddress.TabIndex = 577;
            this.txbProjectAddress.ZrDescription = "工程地址";
            this.txbProjectAddress.ZrEnumType = 0;
            this.txbProjectAddress.ZrExplain = null;
            this.txbProjectAddress.ZrField = "ProjectAddress";
            this.txbProjectAddress.ZrFieldLength = 200;
            this.txbProjectAddress.ZrFormat = null;
            this.txbProjectAddress.ZrIsNotNull = false;
            this.txbProjectAddress.ZrIsReadOnly = false;
            this.txbProjectAddress.ZrShowLabelName = null;
            this.txbProjectAddress.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbProjectAddress.ZrTable = "";
            this.txbProjectAddress.ZrVerify = null;
            // 
            // labeltxb_ConstructDep_vch
            // 
            this.labeltxb_ConstructDep_vch.AutoSize = true;
            this.labeltxb_ConstructDep_vch.Location = new System.Drawing.Point(38, 157);
            this.labeltxb_ConstructDep_vch.Name = "labeltxb_ConstructDep_vch";
            this.labeltxb_ConstructDep_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_ConstructDep_vch.TabIndex = 578;
            this.labeltxb_ConstructDep_vch.Text = "施工单位";
            this.labeltxb_ConstructDep_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbConstructDepartmentName
            // 
            this.txbConstructDepartmentName.BorderColor = System.Drawing.Color.Red;
            this.txbConstructDepartmentName.Location = new System.Drawing.Point(96, 151);
            this.txbConstructDepartmentName.Multiline = true;
            this.txbConstructDepartmentName.Name = "txbConstructDepartmentName";
            this.txbConstructDepartmentName.Size = new System.Drawing.Size(446, 32);
            this.txbConstructDepartmentName.TabIndex = 579;
            this.txbConstructDepartmentName.ZrDescription = "施工单位";
            this.txbConstructDepartmentName.ZrEnumType = 0;
            this.txbConstructDepartmentName.ZrExplain = null;
            this.txbConstructDepartmentName.ZrField = "ConstructDepartmentName";
            this.txbConstructDepartmentName.ZrFieldLength = 200;
            this.txbConstructDepartmentName.ZrFormat = null;
            this.txbConstructDepartmentName.ZrIsNotNull = false;
            this.txbConstructDepartmentName.ZrIsReadOnly = false;
            this.txbConstructDepartmentName.ZrShowLabelName = null;
            this.txbConstructDepartmentName.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbConstructDepartmentName.ZrTable = "";
            this.txbConstructDepartmentName.ZrVerify = null;
            // 
            // labeltxb_constructionUnit_vch
            // 
            this.labeltxb_constructionUnit_vch.AutoSize = true;
            this.labeltxb_constructionUnit_vch.Location = new System.Drawing.Point(38, 198);
            this.labeltxb_constructionUnit_vch.Name = "labeltxb_constructionUnit_vch";
            this.labeltxb_constructionUnit_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_constructionUnit_vch.TabIndex = 580;
            this.labeltxb_constructionUnit_vch.Text = "建设单位";
            this.labeltxb_constructionUnit_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbBuildDepartmentName
            // 
            this.txbBuildDepartmentName.BorderColor = System.Drawing.Color.Red;
            this.txbBuildDepartmentName.Location = new System.Drawing.Point(96, 191);
            this.txbBuildDepartmentName.Multiline = true;
            this.txbBuildDepartmentName.Name = "txbBuildDepartmentName";
            this.txbBuildDepartmentName.Size = new System.Drawing.Size(446, 32);
            this.txbBuildDepartmentName.TabIndex = 581;
            this.txbBuildDepartmentName.ZrDescription = "建设单位";
            this.txbBuildDepartmentName.ZrEnumType = 0;
            this.txbBuildDepartmentName.ZrExplain = null;
            this.txbBuildDepartmentName.ZrField = "BuildDepartmentName";
            this.txbBuildDepartmentName.ZrFieldLength = 200;
            this.txbBuildDepartmentName.ZrFormat = null;
            this.txbBuildDepartmentName.ZrIsNotNull = false;
            this.txbBuildDepartmentName.ZrIsReadOnly = false;
            this.txbBuildDepartmentName.ZrShowLabelName = null;
            this.txbBuildDepartmentName.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbBuildDepartmentName.ZrTable = "";
            this.txbBuildDepartmentName.ZrVerify = null;
            // 
            // labeltxb_DepartmentName_vch
            // 
            this.labeltxb_DepartmentName_vch.AutoSize = true;
            this.labeltxb_DepartmentName_vch.Location = new System.Drawing.Point(38, 239);
            this.labeltxb_DepartmentName_vch.Name = "labeltxb_DepartmentName_vch";
            this.labeltxb_DepartmentName_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_DepartmentName_vch.TabIndex = 582;
            this.labeltxb_DepartmentName_vch.Text = "委托单位";
            this.labeltxb_DepartmentName_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbTrustDepartmentName
            // 
            this.txbTrustDepartmentName.BorderColor = System.Drawing.Color.Red;
            this.txbTrustDepartmentName.Location = new System.Drawing.Point(96, 231);
            this.txbTrustDepartmentName.Multiline = true;
            this.txbTrustDepartmentName.Name = "txbTrustDepartmentName";
            this.txbTrustDepartmentName.Size = new System.Drawing.Size(446, 32);
            this.txbTrustDepartmentName.TabIndex = 583;
            this.txbTrustDepartmentName.ZrDescription = "委托单位";
            this.txbTrustDepartmentName.ZrEnumType = 0;
            this.txbTrustDepartmentName.ZrExplain = null;
            this.txbTrustDepartmentName.ZrField = "TrustDepartmentName";
            this.txbTrustDepartmentName.ZrFieldLength = 200;
            this.txbTrustDepartmentName.ZrFormat = null;
            this.txbTrustDepartmentName.ZrIsNotNull = false;
            this.txbTrustDepartmentName.ZrIsReadOnly = false;
            this.txbTrustDepartmentName.ZrShowLabelName = null;
            this.txbTrustDepartmentName.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbTrustDepartmentName.ZrTable = "";
            this.txbTrustDepartmentName.ZrVerify = null;
            // 
            // labeltxb_Departmentadd_vch
            // 
            this.labeltxb_Departmentadd_vch.AutoSize = true;
            this.labeltxb_Departmentadd_vch.Location = new System.Drawing.Point(14, 314);
            this.labeltxb_Departmentadd_vch.Name = "labeltxb_Departmentadd_vch";
            this.labeltxb_Departmentadd_vch.Size = new System.Drawing.Size(77, 12);
            this.labeltxb_Departmentadd_vch.TabIndex = 584;
            this.labeltxb_Departmentadd_vch.Text = "委托单位地址";
            this.labeltxb_Departmentadd_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbTrustDepartmentAddress
            // 
            this.txbTrustDepartmentAddress.BorderColor = System.Drawing.Color.Red;
            this.txbTrustDepartmentAddress.Location = new System.Drawing.Point(96, 308);
            this.txbTrustDepartmentAddress.Multiline = true;
            this.txbTrustDepartmentAddress.Name = "txbTrustDepartmentAddress";
            this.txbTrustDepartmentAddress.Size = new System.Drawing.Size(446, 32);
            this.txbTrustDepartmentAddress.TabIndex = 585;
            this.txbTrustDepartmentAddress.ZrDescription = "委托单位地址";
            this.txbTrustDepartmentAddress.ZrEnumType = 0;
            this.txbTrustDepartmentAddress.ZrExplain = null;
            this.txbTrustDepartmentAddress.ZrField = "TrustDepartmentAddress";
            this.txbTrustDepartmentAddress.ZrFieldLength = 200;
            this.txbTrustDepartmentAddress.ZrFormat = null;
            this.txbTrustDepartmentAddress.ZrIsNotNull = false;
            this.txbTrustDepartmentAddress.ZrIsReadOnly = false;
            this.txbTrustDepartmentAddress.ZrShowLabelName = null;
            this.txbTrustDepartmentAddress.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbTrustDepartmentAddress.ZrTable = "";
            this.txbTrustDepartmentAddress.ZrVerify = null;
            // 
            // labeltxb_JZDep_vch
            // 
            this.labeltxb_JZDep_vch.AutoSize = true;
            this.labeltxb_JZDep_vch.Location = new System.Drawing.Point(38, 445);
            this.labeltxb_JZDep_vch.Name = "labeltxb_JZDep_vch";
            this.labeltxb_JZDep_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_JZDep_vch.TabIndex = 586;
            this.labeltxb_JZDep_vch.Text = "见证单位";
            this.labeltxb_JZDep_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labeltxb_CheckKind_vch
            // 
            this.labeltxb_CheckKind_vch.AutoSize = true;
            this.labeltxb_CheckKind_vch.Location = new System.Drawing.Point(38, 19);
            this.labeltxb_CheckKind_vch.Name = "labeltxb_CheckKind_vch";
            this.labeltxb_CheckKind_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_CheckKind_vch.TabIndex = 587;
            this.labeltxb_CheckKind_vch.Text = "检测类别";
            this.labeltxb_CheckKind_vch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbCheckType
            // 
            this.txbCheckType.BorderColor = System.Drawing.Color.Red;
            this.txbCheckType.FormattingEnabled = true;
            this.txbCheckType.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.txbCheckType.Location = new System.Drawing.Point(371, 387);
            this.txbCheckType.Name = "txbCheckType";
            this.txbCheckType.Size = new System.Drawing.Size(171, 20);
            this.txbCheckType.TabIndex = 591;
            this.txbCheckType.ZrDescription = "检验性质";
            this.txbCheckType.ZrEnumType = 0;
            this.txbCheckType.ZrExplain = null;
            this.txbCheckType.ZrField = "CheckType";
            this.txbCheckType.ZrFieldLength = 100;
            this.txbCheckType.ZrFormat = null;
            this.txbCheckType.ZrIsNotNull = false;
            this.txbCheckType.ZrIsReadOnly = false;
            this.txbCheckType.ZrTable = null;
            this.txbCheckType.ZrVerify = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(317, 390);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 590;
            this.label8.Text = "检验性质";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 385);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 24);
            this.label1.TabIndex = 592;
            this.label1.Text = "委托单位\r\n联系电话";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbTel
            // 
            this.txbTel.BorderColor = System.Drawing.Color.Red;
            this.txbTel.Location = new System.Drawing.Point(96, 387);
            this.txbTel.Name = "txbTel";
            this.txbTel.Size = new System.Drawing.Size(171, 21);
            this.txbTel.TabIndex = 593;
            this.txbTel.ZrDescription = "委托单位联系电话";
            this.txbTel.ZrEnumType = 0;
            this.txbTel.ZrExplain = null;
            this.txbTel.ZrField = "Tel";
            this.txbTel.ZrFieldLength = 20;
            this.txbTel.ZrFormat = null;
            this.txbTel.ZrIsNotNull = false;
            this.txbTel.ZrIsReadOnly = false;
            this.txbTel.ZrShowLabelName = null;
            this.txbTel.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbTel.ZrTable = "";
            this.txbTel.ZrVerify = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 356);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 594;
            this.label2.Text = "监理单位";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txb监理单位
            // 
            this.txb监理单位.BorderColor = System.Drawing.Color.Red;
            this.txb监理单位.Location = new System.Drawing.Point(96, 348);
            this.txb监理单位.Multiline = true;
            this.txb监理单位.Name = "txb监理单位";
            this.txb监理单位.Size = new System.Drawing.Size(446, 32);
            this.txb监理单位.TabIndex = 595;
            this.txb监理单位.ZrDescription = "监理单位";
            this.txb监理单位.ZrEnumType = 0;
            this.txb监理单位.ZrExplain = null;
            this.txb监理单位.ZrField = "监理单位";
            this.txb监理单位.ZrFieldLength = 200;
            this.txb监理单位.ZrFormat = null;
            this.txb监理单位.ZrIsNotNull = false;
            this.txb监理单位.ZrIsReadOnly = false;
            this.txb监理单位.ZrShowLabelName = null;
            this.txb监理单位.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txb监理单位.ZrTable = "";
            this.txb监理单位.ZrVerify = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(329, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 596;
            this.label3.Text = "委托人";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txb委托人
            // 
            this.txb委托人.BorderColor = System.Drawing.Color.Red;
            this.txb委托人.Location = new System.Drawing.Point(371, 14);
            this.txb委托人.Name = "txb委托人";
            this.txb委托人.Size = new System.Drawing.Size(171, 21);
            this.txb委托人.TabIndex = 597;
            this.txb委托人.ZrDescription = "委托人";
            this.txb委托人.ZrEnumType = 0;
            this.txb委托人.ZrExplain = null;
            this.txb委托人.ZrField = "委托人";
            this.txb委托人.ZrFieldLength = 20;
            this.txb委托人.ZrFormat = null;
            this.txb委托人.ZrIsNotNull = false;
            this.txb委托人.ZrIsReadOnly = false;
            this.txb委托人.ZrShowLabelName = null;
            this.txb委托人.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txb委托人.ZrTable = "";
            this.txb委托人.ZrVerify = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 269);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 598;
            this.label4.Text = "设计单位";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txb设计单位
            // 
            this.txb设计单位.BorderColor = System.Drawing.Color.Red;
            this.txb设计单位.Location = new System.Drawing.Point(96, 269);
            this.txb设计单位.Multiline = true;
            this.txb设计单位.Name = "txb设计单位";
            this.txb设计单位.Size = new System.Drawing.Size(446, 32);
            this.txb设计单位.TabIndex = 599;
            this.txb设计单位.ZrDescription = "设计单位";
            this.txb设计单位.ZrEnumType = 0;
            this.txb设计单位.ZrExplain = null;
            this.txb设计单位.ZrField = "设计单位";
            this.txb设计单位.ZrFieldLength = 200;
            this.txb设计单位.ZrFormat = null;
            this.txb设计单位.ZrIsNotNull = false;
            this.txb设计单位.ZrIsReadOnly = false;
            this.txb设计单位.ZrShowLabelName = null;
            this.txb设计单位.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txb设计单位.ZrTable = "";
            this.txb设计单位.ZrVerify = null;
            // 
            // txbProjectGuid
            // 
            this.txbProjectGuid.BorderColor = System.Drawing.Color.Red;
            this.txbProjectGuid.Location = new System.Drawing.Point(106, 42);
            this.txbProjectGuid.Name = "txbProjectGuid";
            this.txbProjectGuid.ReadOnly = true;
            this.txbProjectGuid.Size = new System.Drawing.Size(24, 21);
            this.txbProjectGuid.TabIndex = 600;
            this.txbProjectGuid.Visible = false;
            this.txbProjectGuid.ZrDescription = "ProjectGuid";
            this.txbProjectGuid.ZrEnumType = 0;
            this.txbProjectGuid.ZrExplain = null;
            this.txbProjectGuid.ZrField = "ProjectGuid";
            this.txbProjectGuid.ZrFieldLength = 40;
            this.txbProjectGuid.ZrFormat = null;
            this.txbProjectGuid.ZrIsNotNull = false;
            this.txbProjectGuid.ZrIsReadOnly = true;
            this.txbProjectGuid.ZrShowLabelName = null;
            this.txbProjectGuid.ZrShowMode = ZrControl.ShowModeType.Normal;
            this.txbProjectGuid.ZrTable = "";
            this.txbProjectGuid.ZrVerify = null;
            // 
            // ProjectInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txb设计单位);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txb委托人);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txb监理单位);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbTel);
            this.Controls.Add(this.txbCheckType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.llbImpPrj);
            this.Controls.Add(this.labeltxb_JZName_vch);
            this.Controls.Add(this.txbJZName);
            this.Controls.Add(this.labeltxb_JZNo_vch);
            this.Controls.Add(this.txbJZNo);
            this.Controls.Add(this.cmbJZDep);
            this.Controls.Add(this.cmbCheckKind);
            this.Controls.Add(this.labeltxb_DepartmentCode_vch);
            this.Controls.Add(this.txbProjectCode);
            this.Controls.Add(this.labeltxb_ProjectName_vch);
            this.Controls.Add(this.txbProjectName);
            this.Controls.Add(this.labeltxb_Projectadd_vch);
            this.Controls.Add(this.txbProjectAddress);
            this.Controls.Add(this.labeltxb_ConstructDep_vch);
            this.Controls.Add(this.txbConstructDepartmentName);
            this.Controls.Add(this.labeltxb_constructionUnit_vch);
            this.Controls.Add(this.txbBuildDepartmentName);
            this.Controls.Add(this.labeltxb_DepartmentName_vch);
            this.Controls.Add(this.txbTrustDepartmentName);
            this.Controls.Add(this.labeltxb_Departmentadd_vch);
            this.Controls.Add(this.txbTrustDepartmentAddress);
            this.Controls.Add(this.labeltxb_JZDep_vch);
            this.Controls.Add(this.labeltxb_CheckKind_vch);
            this.Controls.Add(this.txbProjectGuid);
            this.Name = "ProjectInfoForm";
            this.Size = new System.Drawing.Size(575, 469);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.LinkLabel llbImpPrj;

        private System.Windows.Forms.Label labeltxb_JZName_vch;
        private ZrDynamicTextBox txbJZName;
        private System.Windows.Forms.Label labeltxb_JZNo_vch;
        private ZrDynamicTextBox txbJZNo;
        private ZrDynamicComboBox cmbJZDep;
        private ZrDynamicComboBox cmbCheckKind;
        private System.Windows.Forms.Label labeltxb_DepartmentCode_vch;
        private ZrDynamicTextBox txbProjectCode;
        private System.Windows.Forms.Label labeltxb_ProjectName_vch;
        private ZrDynamicTextBox txbProjectName;
        private System.Windows.Forms.Label labeltxb_Projectadd_vch;
        private ZrDynamicTextBox txbProjectAddress;
        private System.Windows.Forms.Label labeltxb_ConstructDep_vch;
        private ZrDynamicTextBox txbConstructDepartmentName;
        private System.Windows.Forms.Label labeltxb_constructionUnit_vch;
        private ZrDynamicTextBox txbBuildDepartmentName;
        private System.Windows.Forms.Label labeltxb_DepartmentName_vch;
        private ZrDynamicTextBox txbTrustDepartmentName;
        private System.Windows.Forms.Label labeltxb_Departmentadd_vch;
        private ZrDynamicTextBox txbTrustDepartmentAddress;
        private System.Windows.Forms.Label labeltxb_JZDep_vch;
        private System.Windows.Forms.Label labeltxb_CheckKind_vch;
        private ZrDynamicComboBox txbCheckType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private ZrDynamicTextBox txbTel;
        private System.Windows.Forms.Label label2;
        private ZrDynamicTextBox txb监理单位;
        private System.Windows.Forms.Label label3;
        private ZrDynamicTextBox txb委托人;
        private System.Windows.Forms.Label label4;
        private ZrDynamicTextBox txb设计单位;
        private ZrDynamicTextBox txbProjectGuid;
    }
}
