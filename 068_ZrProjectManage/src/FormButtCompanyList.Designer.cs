namespace ZrProjectManage
{
    partial class FormButtCompanyList
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormButtCompanyList));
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
            this.txbContactPhone = new ZrControl.ZrDynamicTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txbContactPerson = new ZrControl.ZrDynamicTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnSelected = new System.Windows.Forms.ToolStripButton();
            this.btnBindProject = new System.Windows.Forms.ToolStripButton();
            this.btnColumnsSort = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbButtCompany = new ZrControl.ZrDynamicTextBox(this.components);
            this.toolStripOperate.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel2.SuspendLayout();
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
            // txbContactPhone
            // 
            this.txbContactPhone.BorderColor = System.Drawing.Color.Red;
            this.txbContactPhone.Location = new System.Drawing.Point(490, 8);
            this.txbContactPhone.Name = "txbContactPhone";
            this.txbContactPhone.Size = new System.Drawing.Size(133, 21);
            this.txbContactPhone.TabIndex = 80;
            this.txbContactPhone.ZrDescription = null;
            this.txbContactPhone.ZrEnumType = 0;
            this.txbContactPhone.ZrExplain = null;
            this.txbContactPhone.ZrField = null;
            this.txbContactPhone.ZrFieldLength = 0;
            this.txbContactPhone.ZrFormat = null;
            this.txbContactPhone.ZrIsNotNull = false;
            this.txbContactPhone.ZrIsReadOnly = false;
            this.txbContactPhone.ZrShowLabelName = null;
            this.txbContactPhone.ZrShowMode = 0;
            this.txbContactPhone.ZrTable = null;
            this.txbContactPhone.ZrVerify = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(433, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 79;
            this.label5.Text = "联系电话";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(629, 7);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(69, 23);
            this.btnQuery.TabIndex = 76;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txbContactPerson
            // 
            this.txbContactPerson.BorderColor = System.Drawing.Color.Red;
            this.txbContactPerson.Location = new System.Drawing.Point(277, 8);
            this.txbContactPerson.Name = "txbContactPerson";
            this.txbContactPerson.Size = new System.Drawing.Size(133, 21);
            this.txbContactPerson.TabIndex = 72;
            this.txbContactPerson.ZrDescription = null;
            this.txbContactPerson.ZrEnumType = 0;
            this.txbContactPerson.ZrExplain = null;
            this.txbContactPerson.ZrField = null;
            this.txbContactPerson.ZrFieldLength = 0;
            this.txbContactPerson.ZrFormat = null;
            this.txbContactPerson.ZrIsNotNull = false;
            this.txbContactPerson.ZrIsReadOnly = false;
            this.txbContactPerson.ZrShowLabelName = null;
            this.txbContactPerson.ZrShowMode = 0;
            this.txbContactPerson.ZrTable = null;
            this.txbContactPerson.ZrVerify = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(234, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 71;
            this.label2.Text = "联系人";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 70;
            this.label1.Text = "对接单位";
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExport,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnBindProject,
            this.btnSelected,
            this.btnColumnsSort});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(710, 30);
            this.toolStripOperate.TabIndex = 59;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 27);
            this.btnExport.Text = "导出";
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 27);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 27);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 27);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelected
            // 
            this.btnSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Size = new System.Drawing.Size(36, 27);
            this.btnSelected.Text = "选定";
            this.btnSelected.Click += new System.EventHandler(this.btnSelected_Click);
            // 
            // btnBindProject
            // 
            this.btnBindProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBindProject.Name = "btnBindProject";
            this.btnBindProject.Size = new System.Drawing.Size(60, 27);
            this.btnBindProject.Text = "绑定工程";
            this.btnBindProject.Click += new System.EventHandler(this.btnBindProject_Click);
            // 
            // btnColumnsSort
            // 
            this.btnColumnsSort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColumnsSort.Name = "btnColumnsSort";
            this.btnColumnsSort.Size = new System.Drawing.Size(48, 27);
            this.btnColumnsSort.Text = "列排序";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.winFormPager1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(710, 501);
            this.panel1.TabIndex = 69;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(710, 439);
            this.dataGridView1.TabIndex = 79;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 475);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(710, 26);
            this.winFormPager1.TabIndex = 78;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txbButtCompany);
            this.panel2.Controls.Add(this.txbContactPhone);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txbContactPerson);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(710, 36);
            this.panel2.TabIndex = 77;
            // 
            // txbButtCompany
            // 
            this.txbButtCompany.BorderColor = System.Drawing.Color.Red;
            this.txbButtCompany.Location = new System.Drawing.Point(77, 8);
            this.txbButtCompany.Name = "txbButtCompany";
            this.txbButtCompany.Size = new System.Drawing.Size(133, 21);
            this.txbButtCompany.TabIndex = 81;
            this.txbButtCompany.ZrDescription = null;
            this.txbButtCompany.ZrEnumType = 0;
            this.txbButtCompany.ZrExplain = null;
            this.txbButtCompany.ZrField = null;
            this.txbButtCompany.ZrFieldLength = 0;
            this.txbButtCompany.ZrFormat = null;
            this.txbButtCompany.ZrIsNotNull = false;
            this.txbButtCompany.ZrIsReadOnly = false;
            this.txbButtCompany.ZrShowLabelName = null;
            this.txbButtCompany.ZrShowMode = 0;
            this.txbButtCompany.ZrTable = null;
            this.txbButtCompany.ZrVerify = null;
            // 
            // FormButtCompanyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 531);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormButtCompanyList";
            this.Text = "对接单位管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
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
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnSelected;
        private ZrControl.ZrDynamicTextBox txbContactPerson;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnQuery;
        private ZrControl.ZrDynamicTextBox txbContactPhone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripButton btnColumnsSort;
        private System.Windows.Forms.Panel panel1;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.Panel panel2;
        private ZrControl.ZrDynamicTextBox txbButtCompany;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripButton btnBindProject;
    }
}
