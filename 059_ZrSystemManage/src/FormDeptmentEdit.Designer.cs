namespace ZrSystemManage
{
    partial class FormDeptmentEdit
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
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.txbDeptCode = new System.Windows.Forms.TextBox();
            this.label许可证号 = new System.Windows.Forms.Label();
            this.txbParentCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbDeptName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbLeader = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckbIsVirtual = new System.Windows.Forms.CheckBox();
            this.ckbIsProduction = new System.Windows.Forms.CheckBox();
            this.ckbStatus = new System.Windows.Forms.CheckBox();
            this.ckbIsTest = new System.Windows.Forms.CheckBox();
            this.ckbIsBusiness = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbParentName = new System.Windows.Forms.TextBox();
            this.btnSelectParent = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txbDisplayCode = new System.Windows.Forms.TextBox();
            this.btnSelectLeader = new System.Windows.Forms.Button();
            this.toolStripOperate.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(455, 38);
            this.toolStripOperate.TabIndex = 56;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 35);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txbDeptCode
            // 
            this.txbDeptCode.Location = new System.Drawing.Point(330, 78);
            this.txbDeptCode.Name = "txbDeptCode";
            this.txbDeptCode.ReadOnly = true;
            this.txbDeptCode.Size = new System.Drawing.Size(66, 21);
            this.txbDeptCode.TabIndex = 58;
            this.txbDeptCode.Visible = false;
            // 
            // label许可证号
            // 
            this.label许可证号.AutoSize = true;
            this.label许可证号.Location = new System.Drawing.Point(29, 59);
            this.label许可证号.Margin = new System.Windows.Forms.Padding(0);
            this.label许可证号.Name = "label许可证号";
            this.label许可证号.Size = new System.Drawing.Size(53, 12);
            this.label许可证号.TabIndex = 57;
            this.label许可证号.Text = "部门编码";
            this.label许可证号.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbParentCode
            // 
            this.txbParentCode.Location = new System.Drawing.Point(288, 78);
            this.txbParentCode.Name = "txbParentCode";
            this.txbParentCode.ReadOnly = true;
            this.txbParentCode.Size = new System.Drawing.Size(36, 21);
            this.txbParentCode.TabIndex = 60;
            this.txbParentCode.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(231, 61);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 59;
            this.label1.Text = "上级部门";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbDeptName
            // 
            this.txbDeptName.Location = new System.Drawing.Point(86, 98);
            this.txbDeptName.Name = "txbDeptName";
            this.txbDeptName.Size = new System.Drawing.Size(324, 21);
            this.txbDeptName.TabIndex = 62;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 102);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 61;
            this.label2.Text = "部门名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txbLeader
            // 
            this.txbLeader.Location = new System.Drawing.Point(86, 140);
            this.txbLeader.Name = "txbLeader";
            this.txbLeader.Size = new System.Drawing.Size(122, 21);
            this.txbLeader.TabIndex = 64;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 143);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 63;
            this.label3.Text = "部门负责人";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbIsVirtual
            // 
            this.ckbIsVirtual.AutoSize = true;
            this.ckbIsVirtual.Location = new System.Drawing.Point(20, 41);
            this.ckbIsVirtual.Margin = new System.Windows.Forms.Padding(2);
            this.ckbIsVirtual.Name = "ckbIsVirtual";
            this.ckbIsVirtual.Size = new System.Drawing.Size(72, 16);
            this.ckbIsVirtual.TabIndex = 65;
            this.ckbIsVirtual.Text = "虚拟部门";
            this.ckbIsVirtual.UseVisualStyleBackColor = true;
            // 
            // ckbIsProduction
            // 
            this.ckbIsProduction.AutoSize = true;
            this.ckbIsProduction.Location = new System.Drawing.Point(107, 41);
            this.ckbIsProduction.Margin = new System.Windows.Forms.Padding(2);
            this.ckbIsProduction.Name = "ckbIsProduction";
            this.ckbIsProduction.Size = new System.Drawing.Size(72, 16);
            this.ckbIsProduction.TabIndex = 66;
            this.ckbIsProduction.Text = "生产部门";
            this.ckbIsProduction.UseVisualStyleBackColor = true;
            this.ckbIsProduction.Click += new System.EventHandler(this.ckbIsProduction_Click);
            // 
            // ckbStatus
            // 
            this.ckbStatus.AutoSize = true;
            this.ckbStatus.Location = new System.Drawing.Point(86, 176);
            this.ckbStatus.Margin = new System.Windows.Forms.Padding(2);
            this.ckbStatus.Name = "ckbStatus";
            this.ckbStatus.Size = new System.Drawing.Size(48, 16);
            this.ckbStatus.TabIndex = 67;
            this.ckbStatus.Text = "有效";
            this.ckbStatus.UseVisualStyleBackColor = true;
            // 
            // ckbIsTest
            // 
            this.ckbIsTest.AutoSize = true;
            this.ckbIsTest.Location = new System.Drawing.Point(107, 81);
            this.ckbIsTest.Margin = new System.Windows.Forms.Padding(2);
            this.ckbIsTest.Name = "ckbIsTest";
            this.ckbIsTest.Size = new System.Drawing.Size(72, 16);
            this.ckbIsTest.TabIndex = 68;
            this.ckbIsTest.Text = "检测部门";
            this.ckbIsTest.UseVisualStyleBackColor = true;
            // 
            // ckbIsBusiness
            // 
            this.ckbIsBusiness.AutoSize = true;
            this.ckbIsBusiness.Location = new System.Drawing.Point(20, 81);
            this.ckbIsBusiness.Margin = new System.Windows.Forms.Padding(2);
            this.ckbIsBusiness.Name = "ckbIsBusiness";
            this.ckbIsBusiness.Size = new System.Drawing.Size(72, 16);
            this.ckbIsBusiness.TabIndex = 69;
            this.ckbIsBusiness.Text = "业务部门";
            this.ckbIsBusiness.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbIsVirtual);
            this.groupBox1.Controls.Add(this.ckbIsTest);
            this.groupBox1.Controls.Add(this.ckbIsBusiness);
            this.groupBox1.Controls.Add(this.ckbIsProduction);
            this.groupBox1.Location = new System.Drawing.Point(86, 206);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(227, 121);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "部门性质";
            // 
            // txbParentName
            // 
            this.txbParentName.Location = new System.Drawing.Point(288, 56);
            this.txbParentName.Name = "txbParentName";
            this.txbParentName.ReadOnly = true;
            this.txbParentName.Size = new System.Drawing.Size(122, 21);
            this.txbParentName.TabIndex = 71;
            // 
            // btnSelectParent
            // 
            this.btnSelectParent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectParent.Location = new System.Drawing.Point(414, 54);
            this.btnSelectParent.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectParent.Name = "btnSelectParent";
            this.btnSelectParent.Size = new System.Drawing.Size(22, 22);
            this.btnSelectParent.TabIndex = 72;
            this.btnSelectParent.UseVisualStyleBackColor = true;
            this.btnSelectParent.Click += new System.EventHandler(this.btnSelectParent_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(207, 82);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 73;
            this.label4.Text = "上级部门编码";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Visible = false;
            // 
            // txbDisplayCode
            // 
            this.txbDisplayCode.Location = new System.Drawing.Point(86, 54);
            this.txbDisplayCode.Name = "txbDisplayCode";
            this.txbDisplayCode.Size = new System.Drawing.Size(122, 21);
            this.txbDisplayCode.TabIndex = 74;
            // 
            // btnSelectLeader
            // 
            this.btnSelectLeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectLeader.Location = new System.Drawing.Point(213, 139);
            this.btnSelectLeader.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectLeader.Name = "btnSelectLeader";
            this.btnSelectLeader.Size = new System.Drawing.Size(22, 22);
            this.btnSelectLeader.TabIndex = 76;
            this.btnSelectLeader.UseVisualStyleBackColor = true;
            this.btnSelectLeader.Click += new System.EventHandler(this.btnSelectLeader_Click);
            // 
            // FormDeptmentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 372);
            this.Controls.Add(this.btnSelectLeader);
            this.Controls.Add(this.txbDisplayCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnSelectParent);
            this.Controls.Add(this.txbParentName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ckbStatus);
            this.Controls.Add(this.txbLeader);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbDeptName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbParentCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbDeptCode);
            this.Controls.Add(this.label许可证号);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormDeptmentEdit";
            this.Text = "部门编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        public System.Windows.Forms.TextBox txbDeptCode;
        private System.Windows.Forms.Label label许可证号;
        public System.Windows.Forms.TextBox txbParentCode;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txbDeptName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txbLeader;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ckbIsVirtual;
        private System.Windows.Forms.CheckBox ckbIsProduction;
        private System.Windows.Forms.CheckBox ckbStatus;
        private System.Windows.Forms.CheckBox ckbIsTest;
        private System.Windows.Forms.CheckBox ckbIsBusiness;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox txbParentName;
        private System.Windows.Forms.Button btnSelectParent;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txbDisplayCode;
        private System.Windows.Forms.Button btnSelectLeader;
    }
}
