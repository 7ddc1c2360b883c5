namespace ZrSuperAdminTool.Uc
{
    partial class UcSystemInit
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckb_without_no_zrcode = new System.Windows.Forms.CheckBox();
            this.ckb_all_CHK_tables = new System.Windows.Forms.CheckBox();
            this.ckbF11 = new System.Windows.Forms.CheckBox();
            this.ckbReportModel = new System.Windows.Forms.CheckBox();
            this.ckbDll = new System.Windows.Forms.CheckBox();
            this.ckbUser = new System.Windows.Forms.CheckBox();
            this.ckbTable = new System.Windows.Forms.CheckBox();
            this.ckbWintess = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbIsDelEq1 = new System.Windows.Forms.CheckBox();
            this.ckbUI = new System.Windows.Forms.CheckBox();
            this.ckbDepartment = new System.Windows.Forms.CheckBox();
            this.ckbMachine = new System.Windows.Forms.CheckBox();
            this.ckbContract = new System.Windows.Forms.CheckBox();
            this.ckbProject = new System.Windows.Forms.CheckBox();
            this.ckbTrustData = new System.Windows.Forms.CheckBox();
            this.cmbDeleteMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ckb_without_no_zrcode);
            this.groupBox1.Controls.Add(this.ckb_all_CHK_tables);
            this.groupBox1.Controls.Add(this.ckbF11);
            this.groupBox1.Controls.Add(this.ckbReportModel);
            this.groupBox1.Controls.Add(this.ckbDll);
            this.groupBox1.Controls.Add(this.ckbUser);
            this.groupBox1.Controls.Add(this.ckbTable);
            this.groupBox1.Controls.Add(this.ckbWintess);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ckbIsDelEq1);
            this.groupBox1.Controls.Add(this.ckbUI);
            this.groupBox1.Controls.Add(this.ckbDepartment);
            this.groupBox1.Controls.Add(this.ckbMachine);
            this.groupBox1.Controls.Add(this.ckbContract);
            this.groupBox1.Controls.Add(this.ckbProject);
            this.groupBox1.Controls.Add(this.ckbTrustData);
            this.groupBox1.Controls.Add(this.cmbDeleteMode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkClassTreeForUser1);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1056, 555);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "系统初始化";
            // 
            // ckb_without_no_zrcode
            // 
            this.ckb_without_no_zrcode.AutoSize = true;
            this.ckb_without_no_zrcode.Checked = true;
            this.ckb_without_no_zrcode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_without_no_zrcode.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckb_without_no_zrcode.Location = new System.Drawing.Point(449, 125);
            this.ckb_without_no_zrcode.Name = "ckb_without_no_zrcode";
            this.ckb_without_no_zrcode.Size = new System.Drawing.Size(208, 18);
            this.ckb_without_no_zrcode.TabIndex = 28;
            this.ckb_without_no_zrcode.Text = "无 ZrCode 的表数据一并删除";
            this.ckb_without_no_zrcode.UseVisualStyleBackColor = true;
            // 
            // ckb_all_CHK_tables
            // 
            this.ckb_all_CHK_tables.AutoSize = true;
            this.ckb_all_CHK_tables.Checked = true;
            this.ckb_all_CHK_tables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_all_CHK_tables.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckb_all_CHK_tables.Location = new System.Drawing.Point(449, 99);
            this.ckb_all_CHK_tables.Name = "ckb_all_CHK_tables";
            this.ckb_all_CHK_tables.Size = new System.Drawing.Size(166, 18);
            this.ckb_all_CHK_tables.TabIndex = 27;
            this.ckb_all_CHK_tables.Text = "所有 T_CHK_ 开头的表";
            this.ckb_all_CHK_tables.UseVisualStyleBackColor = true;
            // 
            // ckbF11
            // 
            this.ckbF11.AutoSize = true;
            this.ckbF11.Checked = true;
            this.ckbF11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbF11.Location = new System.Drawing.Point(762, 140);
            this.ckbF11.Name = "ckbF11";
            this.ckbF11.Size = new System.Drawing.Size(171, 20);
            this.ckbF11.TabIndex = 26;
            this.ckbF11.Text = "13.清除 F11 默认域";
            this.ckbF11.UseVisualStyleBackColor = true;
            // 
            // ckbReportModel
            // 
            this.ckbReportModel.AutoSize = true;
            this.ckbReportModel.Checked = true;
            this.ckbReportModel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbReportModel.Location = new System.Drawing.Point(762, 99);
            this.ckbReportModel.Name = "ckbReportModel";
            this.ckbReportModel.Size = new System.Drawing.Size(291, 20);
            this.ckbReportModel.TabIndex = 25;
            this.ckbReportModel.Text = "12.删除检测项目对应的报告模版配置";
            this.ckbReportModel.UseVisualStyleBackColor = true;
            // 
            // ckbDll
            // 
            this.ckbDll.AutoSize = true;
            this.ckbDll.Checked = true;
            this.ckbDll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDll.Location = new System.Drawing.Point(413, 505);
            this.ckbDll.Name = "ckbDll";
            this.ckbDll.Size = new System.Drawing.Size(259, 20);
            this.ckbDll.TabIndex = 24;
            this.ckbDll.Text = "11.删除检测项目对用的执行文件";
            this.ckbDll.UseVisualStyleBackColor = true;
            this.ckbDll.CheckedChanged += new System.EventHandler(this.ckbData_CheckedChanged);
            // 
            // ckbUser
            // 
            this.ckbUser.AutoSize = true;
            this.ckbUser.Checked = true;
            this.ckbUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbUser.Location = new System.Drawing.Point(413, 391);
            this.ckbUser.Name = "ckbUser";
            this.ckbUser.Size = new System.Drawing.Size(315, 20);
            this.ckbUser.TabIndex = 20;
            this.ckbUser.Text = "8.清除用户信息（保留一个普通 admin）";
            this.ckbUser.UseVisualStyleBackColor = true;
            // 
            // ckbTable
            // 
            this.ckbTable.AutoSize = true;
            this.ckbTable.Checked = true;
            this.ckbTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTable.Location = new System.Drawing.Point(413, 467);
            this.ckbTable.Name = "ckbTable";
            this.ckbTable.Size = new System.Drawing.Size(211, 20);
            this.ckbTable.TabIndex = 23;
            this.ckbTable.Text = "10.删除检测项目对应的表";
            this.ckbTable.UseVisualStyleBackColor = true;
            this.ckbTable.CheckedChanged += new System.EventHandler(this.ckbData_CheckedChanged);
            // 
            // ckbWintess
            // 
            this.ckbWintess.AutoSize = true;
            this.ckbWintess.Checked = true;
            this.ckbWintess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbWintess.Location = new System.Drawing.Point(413, 201);
            this.ckbWintess.Name = "ckbWintess";
            this.ckbWintess.Size = new System.Drawing.Size(187, 20);
            this.ckbWintess.TabIndex = 22;
            this.ckbWintess.Text = "3.清除见证人单位信息";
            this.ckbWintess.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(428, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(305, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "收样、报告文件、流程、出入库、任务提醒、日志、曲线";
            // 
            // ckbIsDelEq1
            // 
            this.ckbIsDelEq1.AutoSize = true;
            this.ckbIsDelEq1.Checked = true;
            this.ckbIsDelEq1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbIsDelEq1.Location = new System.Drawing.Point(413, 429);
            this.ckbIsDelEq1.Name = "ckbIsDelEq1";
            this.ckbIsDelEq1.Size = new System.Drawing.Size(243, 20);
            this.ckbIsDelEq1.TabIndex = 19;
            this.ckbIsDelEq1.Text = "9.删除所有表 IsDel=1 的数据";
            this.ckbIsDelEq1.UseVisualStyleBackColor = true;
            // 
            // ckbUI
            // 
            this.ckbUI.AutoSize = true;
            this.ckbUI.Checked = true;
            this.ckbUI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbUI.Location = new System.Drawing.Point(413, 353);
            this.ckbUI.Name = "ckbUI";
            this.ckbUI.Size = new System.Drawing.Size(139, 20);
            this.ckbUI.TabIndex = 18;
            this.ckbUI.Text = "7.清除界面配置";
            this.ckbUI.UseVisualStyleBackColor = true;
            // 
            // ckbDepartment
            // 
            this.ckbDepartment.AutoSize = true;
            this.ckbDepartment.Checked = true;
            this.ckbDepartment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDepartment.Location = new System.Drawing.Point(413, 315);
            this.ckbDepartment.Name = "ckbDepartment";
            this.ckbDepartment.Size = new System.Drawing.Size(139, 20);
            this.ckbDepartment.TabIndex = 17;
            this.ckbDepartment.Text = "6.清除部门信息";
            this.ckbDepartment.UseVisualStyleBackColor = true;
            // 
            // ckbMachine
            // 
            this.ckbMachine.AutoSize = true;
            this.ckbMachine.Checked = true;
            this.ckbMachine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbMachine.Location = new System.Drawing.Point(413, 277);
            this.ckbMachine.Name = "ckbMachine";
            this.ckbMachine.Size = new System.Drawing.Size(139, 20);
            this.ckbMachine.TabIndex = 16;
            this.ckbMachine.Text = "5.清除设备信息";
            this.ckbMachine.UseVisualStyleBackColor = true;
            // 
            // ckbContract
            // 
            this.ckbContract.AutoSize = true;
            this.ckbContract.Checked = true;
            this.ckbContract.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbContract.Location = new System.Drawing.Point(413, 239);
            this.ckbContract.Name = "ckbContract";
            this.ckbContract.Size = new System.Drawing.Size(139, 20);
            this.ckbContract.TabIndex = 15;
            this.ckbContract.Text = "4.清除合同信息";
            this.ckbContract.UseVisualStyleBackColor = true;
            // 
            // ckbProject
            // 
            this.ckbProject.AutoSize = true;
            this.ckbProject.Checked = true;
            this.ckbProject.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbProject.Location = new System.Drawing.Point(413, 163);
            this.ckbProject.Name = "ckbProject";
            this.ckbProject.Size = new System.Drawing.Size(139, 20);
            this.ckbProject.TabIndex = 14;
            this.ckbProject.Text = "2.清除工程信息";
            this.ckbProject.UseVisualStyleBackColor = true;
            // 
            // ckbTrustData
            // 
            this.ckbTrustData.AutoSize = true;
            this.ckbTrustData.Checked = true;
            this.ckbTrustData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTrustData.Location = new System.Drawing.Point(413, 56);
            this.ckbTrustData.Name = "ckbTrustData";
            this.ckbTrustData.Size = new System.Drawing.Size(139, 20);
            this.ckbTrustData.TabIndex = 13;
            this.ckbTrustData.Text = "1.清除收样数据";
            this.ckbTrustData.UseVisualStyleBackColor = true;
            // 
            // cmbDeleteMode
            // 
            this.cmbDeleteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeleteMode.FormattingEnabled = true;
            this.cmbDeleteMode.Items.AddRange(new object[] {
            "勾选的删除",
            "勾选的保留"});
            this.cmbDeleteMode.Location = new System.Drawing.Point(413, 23);
            this.cmbDeleteMode.Name = "cmbDeleteMode";
            this.cmbDeleteMode.Size = new System.Drawing.Size(121, 24);
            this.cmbDeleteMode.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(367, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "模式";
            // 
            // checkClassTreeForUser1
            // 
            this.checkClassTreeForUser1.BackColor = System.Drawing.Color.White;
            this.checkClassTreeForUser1.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkClassTreeForUser1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkClassTreeForUser1.IsNotShowConditionPanel = false;
            this.checkClassTreeForUser1.IsShowConditionPanel = false;
            this.checkClassTreeForUser1.IsUserDefinitionClickEvent = false;
            this.checkClassTreeForUser1.Location = new System.Drawing.Point(4, 23);
            this.checkClassTreeForUser1.Margin = new System.Windows.Forms.Padding(2);
            this.checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            this.checkClassTreeForUser1.Size = new System.Drawing.Size(358, 528);
            this.checkClassTreeForUser1.TabIndex = 5;
            this.checkClassTreeForUser1.TupleZRCodePermission = ((System.Tuple<bool, System.Collections.Generic.List<string>>)(null));
            // 
            // btnOk
            // 
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.Red;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(785, 451);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(196, 63);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确认物理删除";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(782, 418);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(212, 16);
            this.label3.TabIndex = 29;
            this.label3.Text = "请注意是清除所有公司数据";
            // 
            // UcSystemInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcSystemInit";
            this.Size = new System.Drawing.Size(1056, 555);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOk;
        private LorvoVel.CheckClassTreeForUser checkClassTreeForUser1;
        private System.Windows.Forms.ComboBox cmbDeleteMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbTrustData;
        private System.Windows.Forms.CheckBox ckbIsDelEq1;
        private System.Windows.Forms.CheckBox ckbUI;
        private System.Windows.Forms.CheckBox ckbDepartment;
        private System.Windows.Forms.CheckBox ckbMachine;
        private System.Windows.Forms.CheckBox ckbContract;
        private System.Windows.Forms.CheckBox ckbProject;
        private System.Windows.Forms.CheckBox ckbUser;
        private System.Windows.Forms.CheckBox ckbWintess;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbTable;
        private System.Windows.Forms.CheckBox ckbDll;
        private System.Windows.Forms.CheckBox ckbReportModel;
        private System.Windows.Forms.CheckBox ckbF11;
        private System.Windows.Forms.CheckBox ckb_all_CHK_tables;
        private System.Windows.Forms.CheckBox ckb_without_no_zrcode;
        private System.Windows.Forms.Label label3;
    }
}
