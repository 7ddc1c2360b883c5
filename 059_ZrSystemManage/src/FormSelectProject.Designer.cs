using ZrControl;
using ZrDbComponent;
namespace ZrSystemManage
{
    partial class FormSelectProject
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectProject));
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
            this.btnQuery = new System.Windows.Forms.Button();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.txbProjectCode = new ZrControl.ZrDynamicTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txbProjectName = new ZrControl.ZrDynamicTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDetectionType = new ZrControl.ZrDynamicComboBox(this.components);
            this.dataGridViewDefault1 = new ZrControl.DataGridViewDefault(this.components);
            this.chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ProjectCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetectionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EntrustOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConstructOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.监理单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.设计单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EntrustAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProjectGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSelected = new System.Windows.Forms.ToolStripButton();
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
            this.tabControl1.Size = new System.Drawing.Size(784, 501);
            this.tabControl1.TabIndex = 68;
            // 
            // tabPage1
            // 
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
            this.tabPage1.Size = new System.Drawing.Size(776, 468);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "本地单位信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(630, 5);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(69, 23);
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
            this.winFormPager1.Size = new System.Drawing.Size(772, 26);
            this.winFormPager1.TabIndex = 75;
            // 
            // txbProjectCode
            // 
            this.txbProjectCode.BorderColor = System.Drawing.Color.Red;
            this.txbProjectCode.Location = new System.Drawing.Point(292, 6);
            this.txbProjectCode.Name = "txbProjectCode";
            this.txbProjectCode.Size = new System.Drawing.Size(133, 21);
            this.txbProjectCode.TabIndex = 74;
            this.txbProjectCode.ZrDescription = null;
            this.txbProjectCode.ZrEnumType = 0;
            this.txbProjectCode.ZrField = null;
            this.txbProjectCode.ZrFieldLength = 0;
            this.txbProjectCode.ZrFormat = null;
            this.txbProjectCode.ZrIsNotNull = false;
            this.txbProjectCode.ZrIsReadOnly = false;
            this.txbProjectCode.ZrTable = null;
            this.txbProjectCode.ZrVerify = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(237, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 73;
            this.label3.Text = "工程代码";
            // 
            // txbProjectName
            // 
            this.txbProjectName.BorderColor = System.Drawing.Color.Red;
            this.txbProjectName.Location = new System.Drawing.Point(491, 5);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(133, 21);
            this.txbProjectName.TabIndex = 72;
            this.txbProjectName.ZrDescription = null;
            this.txbProjectName.ZrEnumType = 0;
            this.txbProjectName.ZrField = null;
            this.txbProjectName.ZrFieldLength = 0;
            this.txbProjectName.ZrFormat = null;
            this.txbProjectName.ZrIsNotNull = false;
            this.txbProjectName.ZrIsReadOnly = false;
            this.txbProjectName.ZrTable = null;
            this.txbProjectName.ZrVerify = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(431, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 71;
            this.label2.Text = "工程名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 70;
            this.label1.Text = "工程类型";
            // 
            // cmbDetectionType
            // 
            this.cmbDetectionType.BorderColor = System.Drawing.Color.Red;
            this.cmbDetectionType.FormattingEnabled = true;
            this.cmbDetectionType.Location = new System.Drawing.Point(98, 6);
            this.cmbDetectionType.Name = "cmbDetectionType";
            this.cmbDetectionType.Size = new System.Drawing.Size(133, 20);
            this.cmbDetectionType.TabIndex = 69;
            this.cmbDetectionType.ZrDescription = null;
            this.cmbDetectionType.ZrEnumType = 0;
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
            this.dataGridViewDefault1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chk,
            this.ProjectCode,
            this.ProjectName,
            this.DetectionType,
            this.EntrustOrg,
            this.ConstructOrg,
            this.监理单位,
            this.设计单位,
            this.EntrustAddress,
            this.ProjectGuid});
            this.dataGridViewDefault1.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewDefault1.Location = new System.Drawing.Point(4, 33);
            this.dataGridViewDefault1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewDefault1.Name = "dataGridViewDefault1";
            this.dataGridViewDefault1.RowHeadersVisible = false;
            this.dataGridViewDefault1.RowTemplate.Height = 23;
            this.dataGridViewDefault1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDefault1.Size = new System.Drawing.Size(770, 402);
            this.dataGridViewDefault1.TabIndex = 68;
            // 
            // chk
            // 
            this.chk.DataPropertyName = "chk";
            this.chk.FalseValue = "";
            this.chk.HeaderText = "选择";
            this.chk.Name = "chk";
            this.chk.Width = 35;
            // 
            // ProjectCode
            // 
            this.ProjectCode.DataPropertyName = "ProjectCode";
            this.ProjectCode.HeaderText = "工程代码";
            this.ProjectCode.Name = "ProjectCode";
            this.ProjectCode.Width = 78;
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            this.ProjectName.HeaderText = "工程名称";
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.Width = 78;
            // 
            // DetectionType
            // 
            this.DetectionType.DataPropertyName = "DetectionType";
            this.DetectionType.HeaderText = "检测类别";
            this.DetectionType.Name = "DetectionType";
            this.DetectionType.Width = 78;
            // 
            // EntrustOrg
            // 
            this.EntrustOrg.DataPropertyName = "EntrustOrg";
            this.EntrustOrg.HeaderText = "委托单位名称";
            this.EntrustOrg.Name = "EntrustOrg";
            this.EntrustOrg.Width = 72;
            // 
            // ConstructOrg
            // 
            this.ConstructOrg.DataPropertyName = "ConstructOrg";
            this.ConstructOrg.HeaderText = "施工单位";
            this.ConstructOrg.Name = "ConstructOrg";
            this.ConstructOrg.Width = 61;
            // 
            // 监理单位
            // 
            this.监理单位.DataPropertyName = "监理单位";
            this.监理单位.HeaderText = "监理单位";
            this.监理单位.Name = "监理单位";
            this.监理单位.Width = 61;
            // 
            // 设计单位
            // 
            this.设计单位.DataPropertyName = "设计单位";
            this.设计单位.HeaderText = "设计单位";
            this.设计单位.Name = "设计单位";
            this.设计单位.Width = 61;
            // 
            // EntrustAddress
            // 
            this.EntrustAddress.DataPropertyName = "EntrustAddress";
            this.EntrustAddress.HeaderText = "委托单位地址";
            this.EntrustAddress.Name = "EntrustAddress";
            this.EntrustAddress.Width = 72;
            // 
            // ProjectGuid
            // 
            this.ProjectGuid.DataPropertyName = "ProjectGuid";
            this.ProjectGuid.HeaderText = "ProjectGuid";
            this.ProjectGuid.Name = "ProjectGuid";
            this.ProjectGuid.Visible = false;
            this.ProjectGuid.Width = 96;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelected});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(784, 30);
            this.toolStripOperate.TabIndex = 59;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSelected
            // 
            this.btnSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Size = new System.Drawing.Size(36, 27);
            this.btnSelected.Text = "选定";
            this.btnSelected.Click += new System.EventHandler(this.btnSelected_Click);
            // 
            // FormSelectProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripOperate);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormSelectProject";
            this.Text = "工程列表";
            this.Load += new System.EventHandler(this.FormProjectList_Load);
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
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private DataGridViewDefault dataGridViewDefault1;
        private System.Windows.Forms.ToolStripButton btnSelected;
        private ZrDynamicTextBox txbProjectCode;
        private System.Windows.Forms.Label label3;
        private ZrDynamicTextBox txbProjectName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZrDynamicComboBox cmbDetectionType;
        private WinFormPager winFormPager1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chk;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DetectionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn EntrustOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConstructOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn 监理单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 设计单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn EntrustAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectGuid;
    }
}
