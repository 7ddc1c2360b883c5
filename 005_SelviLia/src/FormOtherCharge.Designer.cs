namespace SelviLia
{
    partial class FormOtherCharge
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
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnQuery = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnDel = new System.Windows.Forms.ToolStripButton();
            this.panelQuery = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txbSearchKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbChargeType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbIsPay = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.groupEdit = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbProject = new System.Windows.Forms.TextBox();
            this.btnSelectProject = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txbChargeType = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txbChargeAmount = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpRegistDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.txbRemark = new System.Windows.Forms.TextBox();
            this.dgvData = new ZrControl.DataGridViewDefault();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate.SuspendLayout();
            this.panelQuery.SuspendLayout();
            this.groupEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnQuery, this.btnAdd, this.btnSave, this.btnDel });
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(900, 38);
            this.toolStripOperate.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(36, 35);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 35);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 35);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(36, 35);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.label1);
            this.panelQuery.Controls.Add(this.txbSearchKey);
            this.panelQuery.Controls.Add(this.label2);
            this.panelQuery.Controls.Add(this.cmbChargeType);
            this.panelQuery.Controls.Add(this.label3);
            this.panelQuery.Controls.Add(this.cmbIsPay);
            this.panelQuery.Controls.Add(this.label4);
            this.panelQuery.Controls.Add(this.dtpBegin);
            this.panelQuery.Controls.Add(this.label5);
            this.panelQuery.Controls.Add(this.dtpEnd);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuery.Location = new System.Drawing.Point(0, 38);
            this.panelQuery.Name = "panelQuery";
            this.panelQuery.Size = new System.Drawing.Size(900, 34);
            this.panelQuery.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Text = "工程";
            // 
            // txbSearchKey
            // 
            this.txbSearchKey.Location = new System.Drawing.Point(44, 6);
            this.txbSearchKey.Name = "txbSearchKey";
            this.txbSearchKey.Size = new System.Drawing.Size(130, 21);
            this.txbSearchKey.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(184, 10);
            this.label2.Name = "label2";
            this.label2.Text = "收费项目";
            // 
            // cmbChargeType
            // 
            this.cmbChargeType.Items.AddRange(new object[] { "全部" });
            this.cmbChargeType.Location = new System.Drawing.Point(244, 6);
            this.cmbChargeType.Name = "cmbChargeType";
            this.cmbChargeType.Size = new System.Drawing.Size(100, 20);
            this.cmbChargeType.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(354, 10);
            this.label3.Name = "label3";
            this.label3.Text = "收费状态";
            // 
            // cmbIsPay
            // 
            this.cmbIsPay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsPay.Items.AddRange(new object[] { "全部", "已收费", "未收费" });
            this.cmbIsPay.Location = new System.Drawing.Point(414, 6);
            this.cmbIsPay.Name = "cmbIsPay";
            this.cmbIsPay.Size = new System.Drawing.Size(80, 20);
            this.cmbIsPay.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(504, 10);
            this.label4.Name = "label4";
            this.label4.Text = "登记日期";
            // 
            // dtpBegin
            // 
            this.dtpBegin.Checked = false;
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegin.Location = new System.Drawing.Point(564, 6);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.ShowCheckBox = true;
            this.dtpBegin.Size = new System.Drawing.Size(120, 21);
            this.dtpBegin.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(688, 10);
            this.label5.Name = "label5";
            this.label5.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Checked = false;
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(708, 6);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.Size = new System.Drawing.Size(120, 21);
            this.dtpEnd.TabIndex = 4;
            // 
            // groupEdit
            // 
            this.groupEdit.Controls.Add(this.label6);
            this.groupEdit.Controls.Add(this.txbProject);
            this.groupEdit.Controls.Add(this.btnSelectProject);
            this.groupEdit.Controls.Add(this.label7);
            this.groupEdit.Controls.Add(this.txbChargeType);
            this.groupEdit.Controls.Add(this.label8);
            this.groupEdit.Controls.Add(this.txbChargeAmount);
            this.groupEdit.Controls.Add(this.label9);
            this.groupEdit.Controls.Add(this.dtpRegistDate);
            this.groupEdit.Controls.Add(this.label10);
            this.groupEdit.Controls.Add(this.txbRemark);
            this.groupEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupEdit.Location = new System.Drawing.Point(0, 72);
            this.groupEdit.Name = "groupEdit";
            this.groupEdit.Size = new System.Drawing.Size(900, 76);
            this.groupEdit.TabIndex = 2;
            this.groupEdit.TabStop = false;
            this.groupEdit.Text = "收费登记";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 22);
            this.label6.Name = "label6";
            this.label6.Text = "工程";
            // 
            // txbProject
            // 
            this.txbProject.Location = new System.Drawing.Point(44, 18);
            this.txbProject.Name = "txbProject";
            this.txbProject.ReadOnly = true;
            this.txbProject.Size = new System.Drawing.Size(250, 21);
            this.txbProject.TabIndex = 0;
            // 
            // btnSelectProject
            // 
            this.btnSelectProject.Location = new System.Drawing.Point(296, 17);
            this.btnSelectProject.Name = "btnSelectProject";
            this.btnSelectProject.Size = new System.Drawing.Size(48, 23);
            this.btnSelectProject.Text = "选择";
            this.btnSelectProject.UseVisualStyleBackColor = true;
            this.btnSelectProject.Click += new System.EventHandler(this.btnSelectProject_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(354, 22);
            this.label7.Name = "label7";
            this.label7.Text = "收费项目";
            // 
            // txbChargeType
            // 
            this.txbChargeType.Location = new System.Drawing.Point(414, 18);
            this.txbChargeType.Name = "txbChargeType";
            this.txbChargeType.Size = new System.Drawing.Size(130, 21);
            this.txbChargeType.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(554, 22);
            this.label8.Name = "label8";
            this.label8.Text = "收费金额";
            // 
            // txbChargeAmount
            // 
            this.txbChargeAmount.Location = new System.Drawing.Point(614, 18);
            this.txbChargeAmount.Name = "txbChargeAmount";
            this.txbChargeAmount.Size = new System.Drawing.Size(100, 21);
            this.txbChargeAmount.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 50);
            this.label9.Name = "label9";
            this.label9.Text = "登记日期";
            // 
            // dtpRegistDate
            // 
            this.dtpRegistDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRegistDate.Location = new System.Drawing.Point(68, 46);
            this.dtpRegistDate.Name = "dtpRegistDate";
            this.dtpRegistDate.Size = new System.Drawing.Size(120, 21);
            this.dtpRegistDate.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(354, 50);
            this.label10.Name = "label10";
            this.label10.Text = "备注";
            // 
            // txbRemark
            // 
            this.txbRemark.Location = new System.Drawing.Point(414, 46);
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new System.Drawing.Size(300, 21);
            this.txbRemark.TabIndex = 4;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 148);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(900, 282);
            this.dgvData.TabIndex = 3;
            // 
            // winFormPager1
            // 
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Name = "winFormPager1";
            // 
            // FormOtherCharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 460);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.groupEdit);
            this.Controls.Add(this.panelQuery);
            this.Controls.Add(this.toolStripOperate);
            this.Name = "FormOtherCharge";
            this.Text = "其它收费";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panelQuery.ResumeLayout(false);
            this.panelQuery.PerformLayout();
            this.groupEdit.ResumeLayout(false);
            this.groupEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnQuery;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnDel;
        private System.Windows.Forms.Panel panelQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbSearchKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbChargeType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbIsPay;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.GroupBox groupEdit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbProject;
        private System.Windows.Forms.Button btnSelectProject;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbChargeType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbChargeAmount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpRegistDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbRemark;
        private ZrControl.DataGridViewDefault dgvData;
        private ZrDbComponent.WinFormPager winFormPager1;
    }
}
