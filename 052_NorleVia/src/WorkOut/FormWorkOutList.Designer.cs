namespace NorleVia.WorkOut
{
    partial class FormWorkOutList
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
            this.components = new System.ComponentModel.Container();
            this.ckbAuthDateTime = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtpAuthDateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpAuthDateTimeStart = new System.Windows.Forms.DateTimePicker();
            this.txbItemName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbItemClassify = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbJob = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txbApplyUserName = new System.Windows.Forms.TextBox();
            this.txbPerformanceClassify = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.txbApplyUserCode = new ZrControl.ZrDynamicTextBox(this.components);
            this.btnSelectOtherPerson = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ckbApplyDateTime = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpApplyDateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpApplyDateTimeStart = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnModify = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnPass = new System.Windows.Forms.ToolStripButton();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDept = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckbAuthDateTime
            // 
            this.ckbAuthDateTime.AutoSize = true;
            this.ckbAuthDateTime.BackColor = System.Drawing.Color.Transparent;
            this.ckbAuthDateTime.ForeColor = System.Drawing.Color.Black;
            this.ckbAuthDateTime.Location = new System.Drawing.Point(20, 227);
            this.ckbAuthDateTime.Name = "ckbAuthDateTime";
            this.ckbAuthDateTime.Size = new System.Drawing.Size(72, 16);
            this.ckbAuthDateTime.TabIndex = 904;
            this.ckbAuthDateTime.Text = "审核日期";
            this.ckbAuthDateTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ckbAuthDateTime.UseVisualStyleBackColor = false;
            this.ckbAuthDateTime.CheckedChanged += new System.EventHandler(this.ckbAuthDateTime_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(175, 230);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 903;
            this.label19.Text = "-";
            // 
            // dtpAuthDateTimeEnd
            // 
            this.dtpAuthDateTimeEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpAuthDateTimeEnd.Enabled = false;
            this.dtpAuthDateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAuthDateTimeEnd.Location = new System.Drawing.Point(186, 225);
            this.dtpAuthDateTimeEnd.Name = "dtpAuthDateTimeEnd";
            this.dtpAuthDateTimeEnd.Size = new System.Drawing.Size(81, 21);
            this.dtpAuthDateTimeEnd.TabIndex = 902;
            // 
            // dtpAuthDateTimeStart
            // 
            this.dtpAuthDateTimeStart.CustomFormat = "yyyy-MM-dd";
            this.dtpAuthDateTimeStart.Enabled = false;
            this.dtpAuthDateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAuthDateTimeStart.Location = new System.Drawing.Point(93, 225);
            this.dtpAuthDateTimeStart.Name = "dtpAuthDateTimeStart";
            this.dtpAuthDateTimeStart.Size = new System.Drawing.Size(81, 21);
            this.dtpAuthDateTimeStart.TabIndex = 901;
            // 
            // txbItemName
            // 
            this.txbItemName.Location = new System.Drawing.Point(93, 113);
            this.txbItemName.Name = "txbItemName";
            this.txbItemName.Size = new System.Drawing.Size(157, 21);
            this.txbItemName.TabIndex = 893;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 894;
            this.label6.Text = "申请事项";
            // 
            // txbItemClassify
            // 
            this.txbItemClassify.Location = new System.Drawing.Point(93, 87);
            this.txbItemClassify.Name = "txbItemClassify";
            this.txbItemClassify.Size = new System.Drawing.Size(157, 21);
            this.txbItemClassify.TabIndex = 887;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(37, 89);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 888;
            this.label16.Text = "申请类别";
            // 
            // txbJob
            // 
            this.txbJob.Location = new System.Drawing.Point(93, 35);
            this.txbJob.Name = "txbJob";
            this.txbJob.Size = new System.Drawing.Size(157, 21);
            this.txbJob.TabIndex = 886;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(37, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 885;
            this.label13.Text = "申请人员";
            // 
            // txbApplyUserName
            // 
            this.txbApplyUserName.Location = new System.Drawing.Point(93, 9);
            this.txbApplyUserName.Name = "txbApplyUserName";
            this.txbApplyUserName.Size = new System.Drawing.Size(157, 21);
            this.txbApplyUserName.TabIndex = 884;
            this.txbApplyUserName.TextChanged += new System.EventHandler(this.txbUserName_TextChanged);
            // 
            // txbPerformanceClassify
            // 
            this.txbPerformanceClassify.Location = new System.Drawing.Point(93, 61);
            this.txbPerformanceClassify.Name = "txbPerformanceClassify";
            this.txbPerformanceClassify.Size = new System.Drawing.Size(157, 21);
            this.txbPerformanceClassify.TabIndex = 881;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(61, 37);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 882;
            this.label14.Text = "职务";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(37, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 883;
            this.label15.Text = "绩效分类";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(61, 172);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 871;
            this.label11.Text = "状态";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(93, 168);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(157, 20);
            this.cmbStatus.TabIndex = 870;
            // 
            // txbApplyUserCode
            // 
            this.txbApplyUserCode.BorderColor = System.Drawing.Color.Red;
            this.txbApplyUserCode.Location = new System.Drawing.Point(256, 35);
            this.txbApplyUserCode.Name = "txbApplyUserCode";
            this.txbApplyUserCode.ReadOnly = true;
            this.txbApplyUserCode.Size = new System.Drawing.Size(41, 21);
            this.txbApplyUserCode.TabIndex = 869;
            this.txbApplyUserCode.Visible = false;
            this.txbApplyUserCode.ZrDescription = "其他试验人员ID";
            this.txbApplyUserCode.ZrEnumType = 0;
            this.txbApplyUserCode.ZrExplain = null;
            this.txbApplyUserCode.ZrField = "CheckOtherPersonID@Day";
            this.txbApplyUserCode.ZrFieldLength = 60;
            this.txbApplyUserCode.ZrFormat = null;
            this.txbApplyUserCode.ZrIsNotNull = false;
            this.txbApplyUserCode.ZrIsReadOnly = true;
            this.txbApplyUserCode.ZrShowLabelName = null;
            this.txbApplyUserCode.ZrShowMode = 0;
            this.txbApplyUserCode.ZrTable = "T_CK_CheckFlowInfo";
            this.txbApplyUserCode.ZrVerify = null;
            // 
            // btnSelectOtherPerson
            // 
            this.btnSelectOtherPerson.Location = new System.Drawing.Point(256, 9);
            this.btnSelectOtherPerson.Name = "btnSelectOtherPerson";
            this.btnSelectOtherPerson.Size = new System.Drawing.Size(41, 23);
            this.btnSelectOtherPerson.TabIndex = 180;
            this.btnSelectOtherPerson.Text = "选择";
            this.btnSelectOtherPerson.UseVisualStyleBackColor = true;
            this.btnSelectOtherPerson.Click += new System.EventHandler(this.btnSelectOtherPerson_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(44, 34);
            this.btnExport.Text = "导出";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(160, 264);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 179;
            this.btnClear.Text = "清空条件";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.cmbDept);
            this.splitContainer1.Panel1.Controls.Add(this.ckbAuthDateTime);
            this.splitContainer1.Panel1.Controls.Add(this.label19);
            this.splitContainer1.Panel1.Controls.Add(this.dtpAuthDateTimeEnd);
            this.splitContainer1.Panel1.Controls.Add(this.dtpAuthDateTimeStart);
            this.splitContainer1.Panel1.Controls.Add(this.txbItemName);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.txbItemClassify);
            this.splitContainer1.Panel1.Controls.Add(this.label16);
            this.splitContainer1.Panel1.Controls.Add(this.txbJob);
            this.splitContainer1.Panel1.Controls.Add(this.label13);
            this.splitContainer1.Panel1.Controls.Add(this.txbApplyUserName);
            this.splitContainer1.Panel1.Controls.Add(this.txbPerformanceClassify);
            this.splitContainer1.Panel1.Controls.Add(this.label14);
            this.splitContainer1.Panel1.Controls.Add(this.label15);
            this.splitContainer1.Panel1.Controls.Add(this.label11);
            this.splitContainer1.Panel1.Controls.Add(this.cmbStatus);
            this.splitContainer1.Panel1.Controls.Add(this.txbApplyUserCode);
            this.splitContainer1.Panel1.Controls.Add(this.btnSelectOtherPerson);
            this.splitContainer1.Panel1.Controls.Add(this.btnClear);
            this.splitContainer1.Panel1.Controls.Add(this.ckbApplyDateTime);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.dtpApplyDateTimeEnd);
            this.splitContainer1.Panel1.Controls.Add(this.dtpApplyDateTimeStart);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.winFormPager1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1174, 571);
            this.splitContainer1.SplitterDistance = 305;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 155;
            // 
            // ckbApplyDateTime
            // 
            this.ckbApplyDateTime.BackColor = System.Drawing.Color.Transparent;
            this.ckbApplyDateTime.ForeColor = System.Drawing.Color.Black;
            this.ckbApplyDateTime.Location = new System.Drawing.Point(20, 194);
            this.ckbApplyDateTime.Name = "ckbApplyDateTime";
            this.ckbApplyDateTime.Size = new System.Drawing.Size(72, 30);
            this.ckbApplyDateTime.TabIndex = 164;
            this.ckbApplyDateTime.Text = "计划开始日期";
            this.ckbApplyDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbApplyDateTime.UseVisualStyleBackColor = false;
            this.ckbApplyDateTime.CheckedChanged += new System.EventHandler(this.ckbApplyDateTime_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 197);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 163;
            this.label2.Text = "-";
            // 
            // dtpApplyDateTimeEnd
            // 
            this.dtpApplyDateTimeEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpApplyDateTimeEnd.Enabled = false;
            this.dtpApplyDateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpApplyDateTimeEnd.Location = new System.Drawing.Point(186, 196);
            this.dtpApplyDateTimeEnd.Name = "dtpApplyDateTimeEnd";
            this.dtpApplyDateTimeEnd.Size = new System.Drawing.Size(81, 21);
            this.dtpApplyDateTimeEnd.TabIndex = 162;
            // 
            // dtpApplyDateTimeStart
            // 
            this.dtpApplyDateTimeStart.CustomFormat = "yyyy-MM-dd";
            this.dtpApplyDateTimeStart.Enabled = false;
            this.dtpApplyDateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpApplyDateTimeStart.Location = new System.Drawing.Point(93, 196);
            this.dtpApplyDateTimeStart.Name = "dtpApplyDateTimeStart";
            this.dtpApplyDateTimeStart.Size = new System.Drawing.Size(81, 21);
            this.dtpApplyDateTimeStart.TabIndex = 161;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(67, 264);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(81, 23);
            this.btnQuery.TabIndex = 148;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 37);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(867, 503);
            this.dgvData.TabIndex = 145;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(0, 540);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(867, 31);
            this.winFormPager1.TabIndex = 144;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnModify,
            this.btnDelete,
            this.btnPass,
            this.btnBack,
            this.btnExport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.toolStripOperate.Size = new System.Drawing.Size(867, 37);
            this.toolStripOperate.TabIndex = 142;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(44, 34);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(44, 34);
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(44, 34);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPass
            // 
            this.btnPass.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPass.Name = "btnPass";
            this.btnPass.Size = new System.Drawing.Size(76, 34);
            this.btnPass.Text = "审核通过";
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // btnBack
            // 
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(44, 34);
            this.btnBack.Text = "驳回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(61, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 906;
            this.label1.Text = "部门";
            // 
            // cmbDept
            // 
            this.cmbDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDept.FormattingEnabled = true;
            this.cmbDept.Location = new System.Drawing.Point(93, 142);
            this.cmbDept.Name = "cmbDept";
            this.cmbDept.Size = new System.Drawing.Size(157, 20);
            this.cmbDept.TabIndex = 905;
            // 
            // FormWorkOutList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1174, 571);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormWorkOutList";
            this.Text = "加班外出事务";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.CheckBox ckbAuthDateTime;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.DateTimePicker dtpAuthDateTimeEnd;
        public System.Windows.Forms.DateTimePicker dtpAuthDateTimeStart;
        private System.Windows.Forms.TextBox txbItemName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbItemClassify;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txbJob;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txbApplyUserName;
        private System.Windows.Forms.TextBox txbPerformanceClassify;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbStatus;
        private ZrControl.ZrDynamicTextBox txbApplyUserCode;
        private System.Windows.Forms.Button btnSelectOtherPerson;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.CheckBox ckbApplyDateTime;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dtpApplyDateTimeEnd;
        public System.Windows.Forms.DateTimePicker dtpApplyDateTimeStart;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnModify;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnPass;
        private System.Windows.Forms.DataGridView dgvData;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.ToolStripButton btnBack;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDept;
    }
}
