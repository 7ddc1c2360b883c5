namespace ZrProjectManage
{
    partial class FormContractEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContractEdit));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnSetContractID = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnSelectProject = new System.Windows.Forms.Button();
            this.txbEntrustTel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbProjectCode = new System.Windows.Forms.TextBox();
            this.labelproject_code = new System.Windows.Forms.Label();
            this.txbProjectID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDetectionType = new System.Windows.Forms.ComboBox();
            this.labelMsg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSafetyCode = new System.Windows.Forms.ComboBox();
            this.cmbDistrictCode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCompactID = new System.Windows.Forms.TextBox();
            this.labelcompact_id = new System.Windows.Forms.Label();
            this.dtpSignDate = new System.Windows.Forms.DateTimePicker();
            this.labelsafety_id = new System.Windows.Forms.Label();
            this.labelcompact_type = new System.Windows.Forms.Label();
            this.labelunderwrite_date = new System.Windows.Forms.Label();
            this.labeldistrict_id = new System.Windows.Forms.Label();
            this.labelproject = new System.Windows.Forms.Label();
            this.labelcheck_unit_id = new System.Windows.Forms.Label();
            this.txbEntrustOrg = new System.Windows.Forms.TextBox();
            this.labelcheck_unit = new System.Windows.Forms.Label();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.txbEntrustOrgPersonCode = new System.Windows.Forms.TextBox();
            this.tabPage合同附件 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LableFileName = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnDownLoad = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnview = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage合同附件.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnSetContractID});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(554, 27);
            this.toolStripOperate.TabIndex = 55;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 24);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSetContractID
            // 
            this.btnSetContractID.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSetContractID.Image = ((System.Drawing.Image)(resources.GetObject("btnSetContractID.Image")));
            this.btnSetContractID.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetContractID.Name = "btnSetContractID";
            this.btnSetContractID.Size = new System.Drawing.Size(84, 24);
            this.btnSetContractID.Text = "合同编号设置";
            this.btnSetContractID.Click += new System.EventHandler(this.btnSetContractID_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage合同附件);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(554, 385);
            this.tabControl1.TabIndex = 68;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.btnSelectProject);
            this.tabPage1.Controls.Add(this.txbEntrustTel);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txbProjectCode);
            this.tabPage1.Controls.Add(this.labelproject_code);
            this.tabPage1.Controls.Add(this.txbProjectID);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cmbDetectionType);
            this.tabPage1.Controls.Add(this.labelMsg);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cmbSafetyCode);
            this.tabPage1.Controls.Add(this.cmbDistrictCode);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txbCompactID);
            this.tabPage1.Controls.Add(this.labelcompact_id);
            this.tabPage1.Controls.Add(this.dtpSignDate);
            this.tabPage1.Controls.Add(this.labelsafety_id);
            this.tabPage1.Controls.Add(this.labelcompact_type);
            this.tabPage1.Controls.Add(this.labelunderwrite_date);
            this.tabPage1.Controls.Add(this.labeldistrict_id);
            this.tabPage1.Controls.Add(this.labelproject);
            this.tabPage1.Controls.Add(this.labelcheck_unit_id);
            this.tabPage1.Controls.Add(this.txbEntrustOrg);
            this.tabPage1.Controls.Add(this.labelcheck_unit);
            this.tabPage1.Controls.Add(this.txbProjectName);
            this.tabPage1.Controls.Add(this.txbEntrustOrgPersonCode);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(546, 359);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "合同管理";
            // 
            // btnSelectProject
            // 
            this.btnSelectProject.Location = new System.Drawing.Point(486, 61);
            this.btnSelectProject.Name = "btnSelectProject";
            this.btnSelectProject.Size = new System.Drawing.Size(30, 21);
            this.btnSelectProject.TabIndex = 558;
            this.btnSelectProject.Text = "...";
            this.btnSelectProject.UseVisualStyleBackColor = true;
            this.btnSelectProject.Visible = false;
            this.btnSelectProject.Click += new System.EventHandler(this.btnSelectProject_Click);
            // 
            // txbEntrustTel
            // 
            this.txbEntrustTel.Location = new System.Drawing.Point(106, 198);
            this.txbEntrustTel.Name = "txbEntrustTel";
            this.txbEntrustTel.Size = new System.Drawing.Size(381, 21);
            this.txbEntrustTel.TabIndex = 93;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(49, 202);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 94;
            this.label3.Text = "联系电话";
            // 
            // txbProjectCode
            // 
            this.txbProjectCode.Location = new System.Drawing.Point(352, 62);
            this.txbProjectCode.Name = "txbProjectCode";
            this.txbProjectCode.Size = new System.Drawing.Size(135, 21);
            this.txbProjectCode.TabIndex = 67;
            // 
            // labelproject_code
            // 
            this.labelproject_code.AutoSize = true;
            this.labelproject_code.Location = new System.Drawing.Point(298, 66);
            this.labelproject_code.Name = "labelproject_code";
            this.labelproject_code.Size = new System.Drawing.Size(53, 12);
            this.labelproject_code.TabIndex = 66;
            this.labelproject_code.Text = "工程代码";
            // 
            // txbProjectID
            // 
            this.txbProjectID.Location = new System.Drawing.Point(106, 299);
            this.txbProjectID.Name = "txbProjectID";
            this.txbProjectID.Size = new System.Drawing.Size(381, 21);
            this.txbProjectID.TabIndex = 92;
            this.txbProjectID.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(39, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 87;
            this.label4.Text = "*";
            // 
            // cmbDetectionType
            // 
            this.cmbDetectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetectionType.FormattingEnabled = true;
            this.cmbDetectionType.Location = new System.Drawing.Point(106, 62);
            this.cmbDetectionType.Name = "cmbDetectionType";
            this.cmbDetectionType.Size = new System.Drawing.Size(172, 20);
            this.cmbDetectionType.TabIndex = 86;
            // 
            // labelMsg
            // 
            this.labelMsg.AutoSize = true;
            this.labelMsg.Font = new System.Drawing.Font("宋体", 9F);
            this.labelMsg.ForeColor = System.Drawing.Color.Red;
            this.labelMsg.Location = new System.Drawing.Point(105, 45);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(173, 12);
            this.labelMsg.TabIndex = 85;
            this.labelMsg.Text = "合同编号必须以HT开头,位数≤9";
            this.labelMsg.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(39, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 84;
            this.label2.Text = "*";
            // 
            // cmbSafetyCode
            // 
            this.cmbSafetyCode.FormattingEnabled = true;
            this.cmbSafetyCode.Location = new System.Drawing.Point(106, 260);
            this.cmbSafetyCode.Name = "cmbSafetyCode";
            this.cmbSafetyCode.Size = new System.Drawing.Size(381, 20);
            this.cmbSafetyCode.TabIndex = 80;
            // 
            // cmbDistrictCode
            // 
            this.cmbDistrictCode.FormattingEnabled = true;
            this.cmbDistrictCode.Location = new System.Drawing.Point(106, 227);
            this.cmbDistrictCode.Name = "cmbDistrictCode";
            this.cmbDistrictCode.Size = new System.Drawing.Size(381, 20);
            this.cmbDistrictCode.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(372, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 33);
            this.label1.TabIndex = 78;
            this.label1.Text = "单位组织机构证书编码,\r\n或者个人身份证号码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbCompactID
            // 
            this.txbCompactID.Location = new System.Drawing.Point(106, 21);
            this.txbCompactID.Name = "txbCompactID";
            this.txbCompactID.Size = new System.Drawing.Size(172, 21);
            this.txbCompactID.TabIndex = 65;
            this.txbCompactID.Text = "HT";
            // 
            // labelcompact_id
            // 
            this.labelcompact_id.AutoSize = true;
            this.labelcompact_id.Location = new System.Drawing.Point(49, 25);
            this.labelcompact_id.Name = "labelcompact_id";
            this.labelcompact_id.Size = new System.Drawing.Size(53, 12);
            this.labelcompact_id.TabIndex = 64;
            this.labelcompact_id.Text = "合同编号";
            // 
            // dtpSignDate
            // 
            this.dtpSignDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSignDate.Location = new System.Drawing.Point(352, 21);
            this.dtpSignDate.Name = "dtpSignDate";
            this.dtpSignDate.Size = new System.Drawing.Size(135, 21);
            this.dtpSignDate.TabIndex = 71;
            // 
            // labelsafety_id
            // 
            this.labelsafety_id.AutoSize = true;
            this.labelsafety_id.Location = new System.Drawing.Point(36, 264);
            this.labelsafety_id.Name = "labelsafety_id";
            this.labelsafety_id.Size = new System.Drawing.Size(65, 12);
            this.labelsafety_id.TabIndex = 63;
            this.labelsafety_id.Text = "安全站编号";
            // 
            // labelcompact_type
            // 
            this.labelcompact_type.AutoSize = true;
            this.labelcompact_type.Location = new System.Drawing.Point(48, 65);
            this.labelcompact_type.Name = "labelcompact_type";
            this.labelcompact_type.Size = new System.Drawing.Size(53, 12);
            this.labelcompact_type.TabIndex = 69;
            this.labelcompact_type.Text = "检测类别";
            // 
            // labelunderwrite_date
            // 
            this.labelunderwrite_date.AutoSize = true;
            this.labelunderwrite_date.Location = new System.Drawing.Point(298, 25);
            this.labelunderwrite_date.Name = "labelunderwrite_date";
            this.labelunderwrite_date.Size = new System.Drawing.Size(53, 12);
            this.labelunderwrite_date.TabIndex = 70;
            this.labelunderwrite_date.Text = "签订日期";
            // 
            // labeldistrict_id
            // 
            this.labeldistrict_id.AutoSize = true;
            this.labeldistrict_id.Location = new System.Drawing.Point(36, 230);
            this.labeldistrict_id.Name = "labeldistrict_id";
            this.labeldistrict_id.Size = new System.Drawing.Size(65, 12);
            this.labeldistrict_id.TabIndex = 62;
            this.labeldistrict_id.Text = "监督站编号";
            // 
            // labelproject
            // 
            this.labelproject.AutoSize = true;
            this.labelproject.Location = new System.Drawing.Point(48, 102);
            this.labelproject.Name = "labelproject";
            this.labelproject.Size = new System.Drawing.Size(53, 12);
            this.labelproject.TabIndex = 76;
            this.labelproject.Text = "工程名称";
            // 
            // labelcheck_unit_id
            // 
            this.labelcheck_unit_id.AutoSize = true;
            this.labelcheck_unit_id.Location = new System.Drawing.Point(37, 139);
            this.labelcheck_unit_id.Name = "labelcheck_unit_id";
            this.labelcheck_unit_id.Size = new System.Drawing.Size(65, 12);
            this.labelcheck_unit_id.TabIndex = 72;
            this.labelcheck_unit_id.Text = "委托人编码";
            // 
            // txbEntrustOrg
            // 
            this.txbEntrustOrg.Location = new System.Drawing.Point(106, 171);
            this.txbEntrustOrg.Name = "txbEntrustOrg";
            this.txbEntrustOrg.Size = new System.Drawing.Size(381, 21);
            this.txbEntrustOrg.TabIndex = 74;
            // 
            // labelcheck_unit
            // 
            this.labelcheck_unit.AutoSize = true;
            this.labelcheck_unit.Location = new System.Drawing.Point(49, 175);
            this.labelcheck_unit.Name = "labelcheck_unit";
            this.labelcheck_unit.Size = new System.Drawing.Size(53, 12);
            this.labelcheck_unit.TabIndex = 75;
            this.labelcheck_unit.Text = "委托单位";
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(106, 98);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(381, 21);
            this.txbProjectName.TabIndex = 77;
            // 
            // txbEntrustOrgPersonCode
            // 
            this.txbEntrustOrgPersonCode.Location = new System.Drawing.Point(106, 135);
            this.txbEntrustOrgPersonCode.Name = "txbEntrustOrgPersonCode";
            this.txbEntrustOrgPersonCode.Size = new System.Drawing.Size(260, 21);
            this.txbEntrustOrgPersonCode.TabIndex = 73;
            // 
            // tabPage合同附件
            // 
            this.tabPage合同附件.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage合同附件.Controls.Add(this.groupBox1);
            this.tabPage合同附件.Controls.Add(this.btnview);
            this.tabPage合同附件.Location = new System.Drawing.Point(4, 22);
            this.tabPage合同附件.Name = "tabPage合同附件";
            this.tabPage合同附件.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage合同附件.Size = new System.Drawing.Size(546, 359);
            this.tabPage合同附件.TabIndex = 1;
            this.tabPage合同附件.Text = "合同附件";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LableFileName);
            this.groupBox1.Controls.Add(this.btnUpload);
            this.groupBox1.Controls.Add(this.btnDownLoad);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Location = new System.Drawing.Point(97, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(335, 98);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "附件上传";
            // 
            // LableFileName
            // 
            this.LableFileName.AutoSize = true;
            this.LableFileName.Location = new System.Drawing.Point(18, 32);
            this.LableFileName.Name = "LableFileName";
            this.LableFileName.Size = new System.Drawing.Size(65, 12);
            this.LableFileName.TabIndex = 2;
            this.LableFileName.Text = "未上传文件";
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(69, 58);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(55, 23);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.Location = new System.Drawing.Point(130, 58);
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Size = new System.Drawing.Size(55, 23);
            this.btnDownLoad.TabIndex = 5;
            this.btnDownLoad.Text = "下载";
            this.btnDownLoad.UseVisualStyleBackColor = true;
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(191, 58);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(55, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnview
            // 
            this.btnview.Location = new System.Drawing.Point(318, 175);
            this.btnview.Name = "btnview";
            this.btnview.Size = new System.Drawing.Size(102, 23);
            this.btnview.TabIndex = 6;
            this.btnview.Text = "查看所在文件夹";
            this.btnview.UseVisualStyleBackColor = true;
            this.btnview.Visible = false;
            this.btnview.Click += new System.EventHandler(this.btnview_Click);
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(493, 241);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 26);
            this.label17.TabIndex = 571;
            this.label17.Text = "回车搜索";
            // 
            // FormContractEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 412);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormContractEdit";
            this.Text = "合同编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage合同附件.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.TextBox txbProjectCode;
        private System.Windows.Forms.Label labelproject_code;
        private System.Windows.Forms.TextBox txbProjectID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDetectionType;
        private System.Windows.Forms.Label labelMsg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSafetyCode;
        private System.Windows.Forms.ComboBox cmbDistrictCode;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txbCompactID;
        private System.Windows.Forms.Label labelcompact_id;
        private System.Windows.Forms.DateTimePicker dtpSignDate;
        private System.Windows.Forms.Label labelsafety_id;
        private System.Windows.Forms.Label labelcompact_type;
        private System.Windows.Forms.Label labelunderwrite_date;
        private System.Windows.Forms.Label labeldistrict_id;
        private System.Windows.Forms.Label labelproject;
        private System.Windows.Forms.Label labelcheck_unit_id;
        public System.Windows.Forms.TextBox txbEntrustOrg;
        private System.Windows.Forms.Label labelcheck_unit;
        public System.Windows.Forms.TextBox txbProjectName;
        public System.Windows.Forms.TextBox txbEntrustOrgPersonCode;
        public System.Windows.Forms.TextBox txbEntrustTel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSelectProject;
        private System.Windows.Forms.TabPage tabPage合同附件;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LableFileName;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnDownLoad;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnview;
        private System.Windows.Forms.ToolStripButton btnSetContractID;
        private System.Windows.Forms.Label label17;
    }
}
