namespace ObraTo.SmpStorage.InStorage
{
    partial class FormInStorageList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Searchpanel = new System.Windows.Forms.Panel();
            this.txbStorageUserName = new ZrControl.ZrDynamicComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txbInType = new ZrControl.ZrDynamicComboBox(this.components);
            this.txbInStorageName = new ZrControl.ZrDynamicComboBox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.Resetbtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textSampleID = new System.Windows.Forms.TextBox();
            this.textInOrderID = new System.Windows.Forms.TextBox();
            this.chb入库 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtp入库Tooo = new System.Windows.Forms.DateTimePicker();
            this.dtp入库From = new System.Windows.Forms.DateTimePicker();
            this.chb制单 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp制单From = new System.Windows.Forms.DateTimePicker();
            this.dtp制单Tooo = new System.Windows.Forms.DateTimePicker();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btn导出 = new System.Windows.Forms.ToolStripButton();
            this.btnUpdate = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.Searchpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.winFormPager1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1034, 517);
            this.splitContainer1.SplitterDistance = 261;
            this.splitContainer1.TabIndex = 0;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lorvoVel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(0, 0);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(261, 100);
            this.lorvoVel1.TabIndex = 2;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 34);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.Searchpanel);
            this.splitContainer2.Panel2.Controls.Add(this.dgvData);
            this.splitContainer2.Size = new System.Drawing.Size(1034, 452);
            this.splitContainer2.SplitterDistance = 73;
            this.splitContainer2.TabIndex = 144;
            // 
            // Searchpanel
            // 
            this.Searchpanel.Controls.Add(this.txbStorageUserName);
            this.Searchpanel.Controls.Add(this.label1);
            this.Searchpanel.Controls.Add(this.txbInType);
            this.Searchpanel.Controls.Add(this.txbInStorageName);
            this.Searchpanel.Controls.Add(this.label6);
            this.Searchpanel.Controls.Add(this.Resetbtn);
            this.Searchpanel.Controls.Add(this.label2);
            this.Searchpanel.Controls.Add(this.btnSearch);
            this.Searchpanel.Controls.Add(this.label3);
            this.Searchpanel.Controls.Add(this.label7);
            this.Searchpanel.Controls.Add(this.textSampleID);
            this.Searchpanel.Controls.Add(this.textInOrderID);
            this.Searchpanel.Controls.Add(this.chb入库);
            this.Searchpanel.Controls.Add(this.label19);
            this.Searchpanel.Controls.Add(this.dtp入库Tooo);
            this.Searchpanel.Controls.Add(this.dtp入库From);
            this.Searchpanel.Controls.Add(this.chb制单);
            this.Searchpanel.Controls.Add(this.label4);
            this.Searchpanel.Controls.Add(this.dtp制单From);
            this.Searchpanel.Controls.Add(this.dtp制单Tooo);
            this.Searchpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Searchpanel.Location = new System.Drawing.Point(0, 0);
            this.Searchpanel.Name = "Searchpanel";
            this.Searchpanel.Size = new System.Drawing.Size(1034, 73);
            this.Searchpanel.TabIndex = 143;
            // 
            // txbStorageUserName
            // 
            this.txbStorageUserName.BorderColor = System.Drawing.Color.Red;
            this.txbStorageUserName.FormattingEnabled = true;
            this.txbStorageUserName.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.txbStorageUserName.Location = new System.Drawing.Point(70, 48);
            this.txbStorageUserName.Name = "txbStorageUserName";
            this.txbStorageUserName.Size = new System.Drawing.Size(97, 20);
            this.txbStorageUserName.TabIndex = 871;
            this.txbStorageUserName.ZrDescription = "样品管理仓管员";
            this.txbStorageUserName.ZrEnumType = 2;
            this.txbStorageUserName.ZrField = "样品管理仓管员";
            this.txbStorageUserName.ZrFieldLength = 60;
            this.txbStorageUserName.ZrFormat = null;
            this.txbStorageUserName.ZrIsNotNull = false;
            this.txbStorageUserName.ZrIsReadOnly = false;
            this.txbStorageUserName.ZrTable = null;
            this.txbStorageUserName.ZrVerify = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 51);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 870;
            this.label1.Text = "仓管员";
            // 
            // txbInType
            // 
            this.txbInType.BorderColor = System.Drawing.Color.Red;
            this.txbInType.FormattingEnabled = true;
            this.txbInType.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.txbInType.Location = new System.Drawing.Point(245, 25);
            this.txbInType.Name = "txbInType";
            this.txbInType.Size = new System.Drawing.Size(97, 20);
            this.txbInType.TabIndex = 869;
            this.txbInType.ZrDescription = "样品管理入库类别";
            this.txbInType.ZrEnumType = 2;
            this.txbInType.ZrField = "样品管理入库类别";
            this.txbInType.ZrFieldLength = 60;
            this.txbInType.ZrFormat = null;
            this.txbInType.ZrIsNotNull = false;
            this.txbInType.ZrIsReadOnly = false;
            this.txbInType.ZrTable = null;
            this.txbInType.ZrVerify = null;
            // 
            // txbInStorageName
            // 
            this.txbInStorageName.BorderColor = System.Drawing.Color.Red;
            this.txbInStorageName.FormattingEnabled = true;
            this.txbInStorageName.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.txbInStorageName.Location = new System.Drawing.Point(245, 2);
            this.txbInStorageName.Name = "txbInStorageName";
            this.txbInStorageName.Size = new System.Drawing.Size(97, 20);
            this.txbInStorageName.TabIndex = 868;
            this.txbInStorageName.ZrDescription = "样品管理仓库名称";
            this.txbInStorageName.ZrEnumType = 2;
            this.txbInStorageName.ZrField = "样品管理仓库名称";
            this.txbInStorageName.ZrFieldLength = 60;
            this.txbInStorageName.ZrFormat = null;
            this.txbInStorageName.ZrIsNotNull = false;
            this.txbInStorageName.ZrIsReadOnly = false;
            this.txbInStorageName.ZrTable = null;
            this.txbInStorageName.ZrVerify = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 5);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 134;
            this.label6.Text = "入库单号";
            // 
            // Resetbtn
            // 
            this.Resetbtn.Location = new System.Drawing.Point(638, 25);
            this.Resetbtn.Name = "Resetbtn";
            this.Resetbtn.Size = new System.Drawing.Size(124, 21);
            this.Resetbtn.TabIndex = 142;
            this.Resetbtn.Text = "重置";
            this.Resetbtn.UseVisualStyleBackColor = true;
            this.Resetbtn.Click += new System.EventHandler(this.Resetbtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(187, 28);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 57;
            this.label2.Text = "入库类别";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(638, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(124, 21);
            this.btnSearch.TabIndex = 117;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 28);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 120;
            this.label3.Text = "样品编号";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(187, 5);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 136;
            this.label7.Text = "仓库名称";
            // 
            // textSampleID
            // 
            this.textSampleID.Location = new System.Drawing.Point(70, 25);
            this.textSampleID.Name = "textSampleID";
            this.textSampleID.Size = new System.Drawing.Size(97, 21);
            this.textSampleID.TabIndex = 121;
            // 
            // textInOrderID
            // 
            this.textInOrderID.Location = new System.Drawing.Point(70, 2);
            this.textInOrderID.Name = "textInOrderID";
            this.textInOrderID.Size = new System.Drawing.Size(97, 21);
            this.textInOrderID.TabIndex = 135;
            // 
            // chb入库
            // 
            this.chb入库.AutoSize = true;
            this.chb入库.BackColor = System.Drawing.Color.Transparent;
            this.chb入库.ForeColor = System.Drawing.Color.Black;
            this.chb入库.Location = new System.Drawing.Point(363, 5);
            this.chb入库.Name = "chb入库";
            this.chb入库.Size = new System.Drawing.Size(72, 16);
            this.chb入库.TabIndex = 123;
            this.chb入库.Text = "入库时间";
            this.chb入库.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb入库.UseVisualStyleBackColor = false;
            this.chb入库.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.DarkGray;
            this.label19.Location = new System.Drawing.Point(524, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 12);
            this.label19.TabIndex = 122;
            this.label19.Text = "-";
            // 
            // dtp入库Tooo
            // 
            this.dtp入库Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp入库Tooo.Enabled = false;
            this.dtp入库Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp入库Tooo.Location = new System.Drawing.Point(536, 2);
            this.dtp入库Tooo.Name = "dtp入库Tooo";
            this.dtp入库Tooo.Size = new System.Drawing.Size(85, 21);
            this.dtp入库Tooo.TabIndex = 125;
            // 
            // dtp入库From
            // 
            this.dtp入库From.CustomFormat = "yyyy-MM-dd";
            this.dtp入库From.Enabled = false;
            this.dtp入库From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp入库From.Location = new System.Drawing.Point(439, 2);
            this.dtp入库From.Name = "dtp入库From";
            this.dtp入库From.Size = new System.Drawing.Size(85, 21);
            this.dtp入库From.TabIndex = 124;
            // 
            // chb制单
            // 
            this.chb制单.AutoSize = true;
            this.chb制单.BackColor = System.Drawing.Color.Transparent;
            this.chb制单.ForeColor = System.Drawing.Color.Black;
            this.chb制单.Location = new System.Drawing.Point(363, 28);
            this.chb制单.Name = "chb制单";
            this.chb制单.Size = new System.Drawing.Size(72, 16);
            this.chb制单.TabIndex = 127;
            this.chb制单.Text = "制单日期";
            this.chb制单.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb制单.UseVisualStyleBackColor = false;
            this.chb制单.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.DarkGray;
            this.label4.Location = new System.Drawing.Point(524, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 12);
            this.label4.TabIndex = 126;
            this.label4.Text = "-";
            // 
            // dtp制单From
            // 
            this.dtp制单From.CustomFormat = "yyyy-MM-dd";
            this.dtp制单From.Enabled = false;
            this.dtp制单From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp制单From.Location = new System.Drawing.Point(439, 25);
            this.dtp制单From.Name = "dtp制单From";
            this.dtp制单From.Size = new System.Drawing.Size(85, 21);
            this.dtp制单From.TabIndex = 128;
            // 
            // dtp制单Tooo
            // 
            this.dtp制单Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp制单Tooo.Enabled = false;
            this.dtp制单Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp制单Tooo.Location = new System.Drawing.Point(536, 25);
            this.dtp制单Tooo.Name = "dtp制单Tooo";
            this.dtp制单Tooo.Size = new System.Drawing.Size(85, 21);
            this.dtp制单Tooo.TabIndex = 129;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1034, 375);
            this.dgvData.TabIndex = 55;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(0, 486);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1034, 31);
            this.winFormPager1.TabIndex = 56;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnAdd,
            this.btnUpdate,
            this.btnOpen,
            this.btnDel,
            this.btn导出});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1034, 34);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(44, 31);
            this.btnChangeShow.Text = "显示";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(44, 31);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(44, 31);
            this.btnOpen.Text = "查看";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btn导出
            // 
            this.btn导出.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn导出.Name = "btn导出";
            this.btn导出.Size = new System.Drawing.Size(44, 31);
            this.btn导出.Text = "导出";
            this.btn导出.Click += new System.EventHandler(this.btn导出_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(44, 31);
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDel
            // 
            this.btnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(44, 31);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // FormInStorageList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 517);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormInStorageList";
            this.Text = "样品入库台账";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.Searchpanel.ResumeLayout(false);
            this.Searchpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private ZrControl.DataGridViewDefault dgvData;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.TextBox textSampleID;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker dtp制单From;
        public System.Windows.Forms.DateTimePicker dtp制单Tooo;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckBox chb制单;
        public System.Windows.Forms.DateTimePicker dtp入库From;
        public System.Windows.Forms.DateTimePicker dtp入库Tooo;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.CheckBox chb入库;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textInOrderID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button Resetbtn;
        private System.Windows.Forms.Panel Searchpanel;
        private System.Windows.Forms.ToolStripButton btn导出;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private ZrControl.ZrDynamicComboBox txbInType;
        private ZrControl.ZrDynamicComboBox txbInStorageName;
        private ZrControl.ZrDynamicComboBox txbStorageUserName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton btnUpdate;
        private System.Windows.Forms.ToolStripButton btnDel;
    }
}
