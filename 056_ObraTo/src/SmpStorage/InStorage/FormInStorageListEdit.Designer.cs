namespace ObraTo.SmpStorage.InStorage
{
    partial class FormInStorageListEdit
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.lblNodeName = new System.Windows.Forms.ToolStripLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp制单日期 = new System.Windows.Forms.DateTimePicker();
            this.dtp入库日期 = new System.Windows.Forms.DateTimePicker();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label9 = new System.Windows.Forms.Label();
            this.txbRemark = new System.Windows.Forms.TextBox();
            this.deldetail = new System.Windows.Forms.Button();
            this.adddetail = new System.Windows.Forms.Button();
            this.txbStorageUserName = new ZrControl.ZrDynamicComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txbInType = new ZrControl.ZrDynamicComboBox(this.components);
            this.txbInStorageName = new ZrControl.ZrDynamicComboBox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textInOrderID = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.ZrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InOrdeFKID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZrCodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SampleSpecies = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpecificationModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StrengthGrade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderCompany = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.txbCreateUserName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textSampleID = new System.Windows.Forms.TextBox();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnCancel,
            this.lblNodeName});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(959, 39);
            this.toolStripOperate.TabIndex = 52;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 36);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(44, 36);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblNodeName
            // 
            this.lblNodeName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblNodeName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNodeName.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new System.Drawing.Size(0, 36);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(574, 10);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 83;
            this.label8.Text = "入库日期";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(742, 18);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 85;
            this.label3.Text = "制单日期";
            // 
            // dtp制单日期
            // 
            this.dtp制单日期.CustomFormat = "yyyy-MM-dd";
            this.dtp制单日期.Enabled = false;
            this.dtp制单日期.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp制单日期.Location = new System.Drawing.Point(798, 14);
            this.dtp制单日期.Name = "dtp制单日期";
            this.dtp制单日期.Size = new System.Drawing.Size(112, 21);
            this.dtp制单日期.TabIndex = 125;
            // 
            // dtp入库日期
            // 
            this.dtp入库日期.CustomFormat = "yyyy-MM-dd";
            this.dtp入库日期.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp入库日期.Location = new System.Drawing.Point(630, 6);
            this.dtp入库日期.Name = "dtp入库日期";
            this.dtp入库日期.Size = new System.Drawing.Size(112, 21);
            this.dtp入库日期.TabIndex = 126;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.txbRemark);
            this.splitContainer1.Panel1.Controls.Add(this.deldetail);
            this.splitContainer1.Panel1.Controls.Add(this.adddetail);
            this.splitContainer1.Panel1.Controls.Add(this.txbStorageUserName);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.txbInType);
            this.splitContainer1.Panel1.Controls.Add(this.txbInStorageName);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.textInOrderID);
            this.splitContainer1.Panel1.Controls.Add(this.dtp入库日期);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(959, 486);
            this.splitContainer1.SplitterDistance = 65;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 870;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(46, 38);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 881;
            this.label9.Text = "备注";
            // 
            // txbRemark
            // 
            this.txbRemark.Location = new System.Drawing.Point(78, 34);
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new System.Drawing.Size(292, 21);
            this.txbRemark.TabIndex = 882;
            // 
            // deldetail
            // 
            this.deldetail.Location = new System.Drawing.Point(769, 34);
            this.deldetail.Name = "deldetail";
            this.deldetail.Size = new System.Drawing.Size(112, 23);
            this.deldetail.TabIndex = 880;
            this.deldetail.Text = "删除明细";
            this.deldetail.UseVisualStyleBackColor = true;
            this.deldetail.Click += new System.EventHandler(this.deldetail_Click);
            // 
            // adddetail
            // 
            this.adddetail.Location = new System.Drawing.Point(769, 6);
            this.adddetail.Name = "adddetail";
            this.adddetail.Size = new System.Drawing.Size(112, 23);
            this.adddetail.TabIndex = 879;
            this.adddetail.Text = "添加明细";
            this.adddetail.UseVisualStyleBackColor = true;
            this.adddetail.Click += new System.EventHandler(this.adddetail_Click);
            // 
            // txbStorageUserName
            // 
            this.txbStorageUserName.BorderColor = System.Drawing.Color.Red;
            this.txbStorageUserName.FormattingEnabled = true;
            this.txbStorageUserName.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.txbStorageUserName.Location = new System.Drawing.Point(438, 34);
            this.txbStorageUserName.Name = "txbStorageUserName";
            this.txbStorageUserName.Size = new System.Drawing.Size(112, 20);
            this.txbStorageUserName.TabIndex = 878;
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
            this.label1.Location = new System.Drawing.Point(394, 38);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 876;
            this.label1.Text = "仓管员";
            // 
            // txbInType
            // 
            this.txbInType.BorderColor = System.Drawing.Color.Red;
            this.txbInType.FormattingEnabled = true;
            this.txbInType.Items.AddRange(new object[] {
            "见证检验",
            "委托检验"});
            this.txbInType.Location = new System.Drawing.Point(438, 6);
            this.txbInType.Name = "txbInType";
            this.txbInType.Size = new System.Drawing.Size(112, 20);
            this.txbInType.TabIndex = 875;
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
            this.txbInStorageName.Location = new System.Drawing.Point(258, 6);
            this.txbInStorageName.Name = "txbInStorageName";
            this.txbInStorageName.Size = new System.Drawing.Size(112, 20);
            this.txbInStorageName.TabIndex = 874;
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
            this.label6.Location = new System.Drawing.Point(22, 10);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 871;
            this.label6.Text = "入库单号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(382, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 870;
            this.label2.Text = "入库类别";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(202, 10);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 873;
            this.label7.Text = "仓库名称";
            // 
            // textInOrderID
            // 
            this.textInOrderID.Location = new System.Drawing.Point(78, 6);
            this.textInOrderID.Name = "textInOrderID";
            this.textInOrderID.ReadOnly = true;
            this.textInOrderID.Size = new System.Drawing.Size(112, 21);
            this.textInOrderID.TabIndex = 872;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgv);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel2.Controls.Add(this.label5);
            this.splitContainer2.Panel2.Controls.Add(this.txbCreateUserName);
            this.splitContainer2.Panel2.Controls.Add(this.label4);
            this.splitContainer2.Panel2.Controls.Add(this.textSampleID);
            this.splitContainer2.Panel2.Controls.Add(this.dtp制单日期);
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Size = new System.Drawing.Size(959, 419);
            this.splitContainer2.SplitterDistance = 370;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 3;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ZrCode,
            this.FC,
            this.InOrdeFKID,
            this.ZrCodeName,
            this.SampleID,
            this.SampleSpecies,
            this.SpecificationModel,
            this.StrengthGrade,
            this.OrderSum,
            this.OrderCompany,
            this.Remark});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.Color.PowderBlue;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(959, 370);
            this.dgv.TabIndex = 2;
            // 
            // ZrCode
            // 
            this.ZrCode.HeaderText = "ZrCode";
            this.ZrCode.Name = "ZrCode";
            this.ZrCode.Visible = false;
            // 
            // FC
            // 
            this.FC.HeaderText = "FC";
            this.FC.Name = "FC";
            this.FC.Visible = false;
            // 
            // InOrdeFKID
            // 
            this.InOrdeFKID.HeaderText = "InOrdeFKID";
            this.InOrdeFKID.Name = "InOrdeFKID";
            this.InOrdeFKID.Visible = false;
            // 
            // ZrCodeName
            // 
            this.ZrCodeName.HeaderText = "检测项目";
            this.ZrCodeName.Name = "ZrCodeName";
            this.ZrCodeName.ReadOnly = true;
            this.ZrCodeName.Width = 120;
            // 
            // SampleID
            // 
            this.SampleID.FillWeight = 120F;
            this.SampleID.HeaderText = "样品编号";
            this.SampleID.Name = "SampleID";
            this.SampleID.ReadOnly = true;
            this.SampleID.Width = 120;
            // 
            // SampleSpecies
            // 
            this.SampleSpecies.HeaderText = "样品种类";
            this.SampleSpecies.Name = "SampleSpecies";
            this.SampleSpecies.ReadOnly = true;
            // 
            // SpecificationModel
            // 
            this.SpecificationModel.HeaderText = "规格型号";
            this.SpecificationModel.Name = "SpecificationModel";
            this.SpecificationModel.ReadOnly = true;
            this.SpecificationModel.Width = 120;
            // 
            // StrengthGrade
            // 
            this.StrengthGrade.HeaderText = "强度等级";
            this.StrengthGrade.Name = "StrengthGrade";
            this.StrengthGrade.ReadOnly = true;
            this.StrengthGrade.Width = 120;
            // 
            // OrderSum
            // 
            this.OrderSum.HeaderText = "数量";
            this.OrderSum.Name = "OrderSum";
            this.OrderSum.Width = 60;
            // 
            // OrderCompany
            // 
            this.OrderCompany.DisplayStyleForCurrentCellOnly = true;
            this.OrderCompany.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.OrderCompany.HeaderText = "单位";
            this.OrderCompany.Name = "OrderCompany";
            this.OrderCompany.Width = 60;
            // 
            // Remark
            // 
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.Width = 240;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(574, 18);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 875;
            this.label5.Text = "制单人";
            // 
            // txbCreateUserName
            // 
            this.txbCreateUserName.Location = new System.Drawing.Point(618, 14);
            this.txbCreateUserName.Name = "txbCreateUserName";
            this.txbCreateUserName.ReadOnly = true;
            this.txbCreateUserName.Size = new System.Drawing.Size(112, 21);
            this.txbCreateUserName.TabIndex = 876;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 18);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 873;
            this.label4.Text = "样品编号";
            this.label4.Visible = false;
            // 
            // textSampleID
            // 
            this.textSampleID.BackColor = System.Drawing.SystemColors.Info;
            this.textSampleID.Location = new System.Drawing.Point(78, 14);
            this.textSampleID.Name = "textSampleID";
            this.textSampleID.Size = new System.Drawing.Size(112, 21);
            this.textSampleID.TabIndex = 874;
            this.textSampleID.Visible = false;
            // 
            // FormInStorageListEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(959, 525);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripOperate);
            this.Name = "FormInStorageListEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "样品入库单";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private System.Windows.Forms.ToolStripLabel lblNodeName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker dtp制单日期;
        public System.Windows.Forms.DateTimePicker dtp入库日期;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZrControl.ZrDynamicComboBox txbInType;
        private ZrControl.ZrDynamicComboBox txbInStorageName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textInOrderID;
        private System.Windows.Forms.Label label1;
        private ZrControl.ZrDynamicComboBox txbStorageUserName;
        private System.Windows.Forms.Button deldetail;
        private System.Windows.Forms.Button adddetail;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textSampleID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbCreateUserName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FC;
        private System.Windows.Forms.DataGridViewTextBoxColumn InOrdeFKID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZrCodeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleSpecies;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpecificationModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn StrengthGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderSum;
        private System.Windows.Forms.DataGridViewComboBoxColumn OrderCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
    }
}
