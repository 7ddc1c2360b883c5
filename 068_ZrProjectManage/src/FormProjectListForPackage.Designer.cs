namespace ZrProjectManage
{
    partial class FormProjectListForPackage
    {
        /// <summary>
        /// 设计器必需的变量。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectListForPackage));
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Department = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContactTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastLoginTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameSign = new System.Windows.Forms.DataGridViewImageColumn();
            this.IsFilterZrCode = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PassWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbIsDiscount = new ZrControl.ZrDynamicComboBox(this.components);
            this.txb委托人 = new ZrControl.ZrDynamicTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbIsPackage = new ZrControl.ZrDynamicComboBox(this.components);
            this.btnQuery = new System.Windows.Forms.Button();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.txbProjectCode = new ZrControl.ZrDynamicTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txbProjectName = new ZrControl.ZrDynamicTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDetectionType = new ZrControl.ZrDynamicComboBox(this.components);
            this.dataGridViewDefault1 = new ZrControl.DataGridViewDefault(this.components);
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefault1)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserName
            // 
            this.UserName.HeaderText = "姓名";
            this.UserName.Name = "UserName";
            // 
            // Department
            // 
            this.Department.HeaderText = "Department";
            this.Department.Name = "Department";
            this.Department.Visible = false;
            // 
            // Address
            // 
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            this.Address.Visible = false;
            // 
            // JobNumber
            // 
            this.JobNumber.HeaderText = "JobNumber";
            this.JobNumber.Name = "JobNumber";
            this.JobNumber.Visible = false;
            // 
            // ContactTel
            // 
            this.ContactTel.HeaderText = "联系电话";
            this.ContactTel.Name = "ContactTel";
            // 
            // CardID
            // 
            this.CardID.HeaderText = "身份证号";
            this.CardID.Name = "CardID";
            // 
            // LastLoginTime
            // 
            this.LastLoginTime.HeaderText = "最后一次登录时间";
            this.LastLoginTime.Name = "LastLoginTime";
            // 
            // Status
            // 
            this.Status.HeaderText = "状态";
            this.Status.Name = "Status";
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NameSign
            // 
            this.NameSign.HeaderText = "签名";
            this.NameSign.Name = "NameSign";
            // 
            // IsFilterZrCode
            // 
            this.IsFilterZrCode.HeaderText = "项目过滤";
            this.IsFilterZrCode.Name = "IsFilterZrCode";
            this.IsFilterZrCode.ReadOnly = true;
            // 
            // PassWord
            // 
            this.PassWord.HeaderText = "密码";
            this.PassWord.Name = "PassWord";
            this.PassWord.Visible = false;
            // 
            // UserCode
            // 
            this.UserCode.HeaderText = "账号";
            this.UserCode.Name = "UserCode";
            // 
            // UserID
            // 
            this.UserID.HeaderText = "UserID";
            this.UserID.Name = "UserID";
            this.UserID.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(108, 25);
            this.tabControl1.Location = new System.Drawing.Point(0, 30);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(815, 501);
            this.tabControl1.TabIndex = 68;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.cmbIsDiscount);
            this.tabPage1.Controls.Add(this.txb委托人);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cmbIsPackage);
            this.tabPage1.Controls.Add(this.btnQuery);
            this.tabPage1.Controls.Add(this.winFormPager1);
            this.tabPage1.Controls.Add(this.txbProjectCode);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txbProjectName);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cmbDetectionType);
            this.tabPage1.Controls.Add(this.dataGridViewDefault1);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(807, 468);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "本地单位信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(572, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 82;
            this.label6.Text = "工程折扣";
            // 
            // cmbIsDiscount
            // 
            this.cmbIsDiscount.BorderColor = System.Drawing.Color.Red;
            this.cmbIsDiscount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsDiscount.FormattingEnabled = true;
            this.cmbIsDiscount.Items.AddRange(new object[] {
            "",
            "是",
            "否"});
            this.cmbIsDiscount.Location = new System.Drawing.Point(627, 32);
            this.cmbIsDiscount.Name = "cmbIsDiscount";
            this.cmbIsDiscount.Size = new System.Drawing.Size(71, 20);
            this.cmbIsDiscount.TabIndex = 81;
            this.cmbIsDiscount.ZrDescription = null;
            this.cmbIsDiscount.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.字典;
            this.cmbIsDiscount.ZrExplain = null;
            this.cmbIsDiscount.ZrField = null;
            this.cmbIsDiscount.ZrFieldLength = 0;
            this.cmbIsDiscount.ZrFormat = null;
            this.cmbIsDiscount.ZrIsNotNull = false;
            this.cmbIsDiscount.ZrIsReadOnly = false;
            this.cmbIsDiscount.ZrTable = null;
            this.cmbIsDiscount.ZrVerify = null;
            // 
            // txb委托人
            // 
            this.txb委托人.BorderColor = System.Drawing.Color.Red;
            this.txb委托人.Location = new System.Drawing.Point(435, 32);
            this.txb委托人.Name = "txb委托人";
            this.txb委托人.Size = new System.Drawing.Size(114, 21);
            this.txb委托人.TabIndex = 80;
            this.txb委托人.ZrDescription = null;
            this.txb委托人.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.字典;
            this.txb委托人.ZrExplain = null;
            this.txb委托人.ZrField = null;
            this.txb委托人.ZrFieldLength = 0;
            this.txb委托人.ZrFormat = null;
            this.txb委托人.ZrIsNotNull = false;
            this.txb委托人.ZrIsReadOnly = false;
            this.txb委托人.ZrShowLabelName = null;
            this.txb委托人.ZrShowMode = (int)ZrControl.DynamicTextboxShowModeEnum.TwoLine;
            this.txb委托人.ZrTable = null;
            this.txb委托人.ZrVerify = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(387, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 79;
            this.label5.Text = "委托人";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(194, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 78;
            this.label4.Text = "工程包干";
            // 
            // cmbIsPackage
            // 
            this.cmbIsPackage.BorderColor = System.Drawing.Color.Red;
            this.cmbIsPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsPackage.FormattingEnabled = true;
            this.cmbIsPackage.Items.AddRange(new object[] {
            "",
            "是",
            "否"});
            this.cmbIsPackage.Location = new System.Drawing.Point(254, 32);
            this.cmbIsPackage.Name = "cmbIsPackage";
            this.cmbIsPackage.Size = new System.Drawing.Size(114, 20);
            this.cmbIsPackage.TabIndex = 77;
            this.cmbIsPackage.ZrDescription = null;
            this.cmbIsPackage.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.字典;
            this.cmbIsPackage.ZrExplain = null;
            this.cmbIsPackage.ZrField = null;
            this.cmbIsPackage.ZrFieldLength = 0;
            this.cmbIsPackage.ZrFormat = null;
            this.cmbIsPackage.ZrIsNotNull = false;
            this.cmbIsPackage.ZrIsReadOnly = false;
            this.cmbIsPackage.ZrTable = null;
            this.cmbIsPackage.ZrVerify = null;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(732, 9);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(67, 36);
            this.btnQuery.TabIndex = 76;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(2, 440);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(803, 26);
            this.winFormPager1.TabIndex = 75;
            // 
            // txbProjectCode
            // 
            this.txbProjectCode.BorderColor = System.Drawing.Color.Red;
            this.txbProjectCode.Location = new System.Drawing.Point(72, 31);
            this.txbProjectCode.Name = "txbProjectCode";
            this.txbProjectCode.Size = new System.Drawing.Size(114, 21);
            this.txbProjectCode.TabIndex = 74;
            this.txbProjectCode.ZrDescription = null;
            this.txbProjectCode.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.字典;
            this.txbProjectCode.ZrExplain = null;
            this.txbProjectCode.ZrField = null;
            this.txbProjectCode.ZrFieldLength = 0;
            this.txbProjectCode.ZrFormat = null;
            this.txbProjectCode.ZrIsNotNull = false;
            this.txbProjectCode.ZrIsReadOnly = false;
            this.txbProjectCode.ZrShowLabelName = null;
            this.txbProjectCode.ZrShowMode = (int)ZrControl.DynamicTextboxShowModeEnum.TwoLine;
            this.txbProjectCode.ZrTable = null;
            this.txbProjectCode.ZrVerify = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 73;
            this.label3.Text = "工程代码";
            // 
            // txbProjectName
            // 
            this.txbProjectName.BorderColor = System.Drawing.Color.Red;
            this.txbProjectName.Location = new System.Drawing.Point(254, 5);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(444, 21);
            this.txbProjectName.TabIndex = 72;
            this.txbProjectName.ZrDescription = null;
            this.txbProjectName.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.字典;
            this.txbProjectName.ZrExplain = null;
            this.txbProjectName.ZrField = null;
            this.txbProjectName.ZrFieldLength = 0;
            this.txbProjectName.ZrFormat = null;
            this.txbProjectName.ZrIsNotNull = false;
            this.txbProjectName.ZrIsReadOnly = false;
            this.txbProjectName.ZrShowLabelName = null;
            this.txbProjectName.ZrShowMode = (int)ZrControl.DynamicTextboxShowModeEnum.TwoLine;
            this.txbProjectName.ZrTable = null;
            this.txbProjectName.ZrVerify = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(194, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 71;
            this.label2.Text = "工程名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 70;
            this.label1.Text = "工程类型";
            // 
            // cmbDetectionType
            // 
            this.cmbDetectionType.BorderColor = System.Drawing.Color.Red;
            this.cmbDetectionType.FormattingEnabled = true;
            this.cmbDetectionType.Location = new System.Drawing.Point(72, 5);
            this.cmbDetectionType.Name = "cmbDetectionType";
            this.cmbDetectionType.Size = new System.Drawing.Size(114, 20);
            this.cmbDetectionType.TabIndex = 69;
            this.cmbDetectionType.ZrDescription = null;
            this.cmbDetectionType.ZrEnumType = (int)ZrControl.EnumList.DynamicControlEnum.字典;
            this.cmbDetectionType.ZrExplain = null;
            this.cmbDetectionType.ZrField = null;
            this.cmbDetectionType.ZrFieldLength = 0;
            this.cmbDetectionType.ZrFormat = null;
            this.cmbDetectionType.ZrIsNotNull = false;
            this.cmbDetectionType.ZrIsReadOnly = false;
            this.cmbDetectionType.ZrTable = null;
            this.cmbDetectionType.ZrVerify = null;
            // 
            // dataGridViewDefault1
            // 
            this.dataGridViewDefault1.AllowUserToAddRows = false;
            this.dataGridViewDefault1.AllowUserToDeleteRows = false;
            this.dataGridViewDefault1.AllowUserToResizeRows = false;
            this.dataGridViewDefault1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDefault1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewDefault1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDefault1.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewDefault1.Location = new System.Drawing.Point(4, 57);
            this.dataGridViewDefault1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewDefault1.MultiSelect = false;
            this.dataGridViewDefault1.Name = "dataGridViewDefault1";
            this.dataGridViewDefault1.ReadOnly = true;
            this.dataGridViewDefault1.RowHeadersVisible = false;
            this.dataGridViewDefault1.RowTemplate.Height = 23;
            this.dataGridViewDefault1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDefault1.Size = new System.Drawing.Size(801, 378);
            this.dataGridViewDefault1.TabIndex = 68;
            this.dataGridViewDefault1.DoubleClick += new System.EventHandler(this.dataGridViewDefault1_DoubleClick);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEdit});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(815, 30);
            this.toolStripOperate.TabIndex = 59;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 27);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // FormProjectListForPackage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormProjectListForPackage";
            this.Text = "工程列表";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefault1)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Department;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContactTel;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastLoginTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewImageColumn NameSign;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsFilterZrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PassWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserID;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private ZrControl.DataGridViewDefault dataGridViewDefault1;
        private ZrControl.ZrDynamicTextBox txbProjectCode;
        private System.Windows.Forms.Label label3;
        private ZrControl.ZrDynamicTextBox txbProjectName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZrControl.ZrDynamicComboBox cmbDetectionType;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label4;
        private ZrControl.ZrDynamicComboBox cmbIsPackage;
        private ZrControl.ZrDynamicTextBox txb委托人;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private ZrControl.ZrDynamicComboBox cmbIsDiscount;
    }
}
