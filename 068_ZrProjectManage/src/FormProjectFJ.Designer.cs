namespace ZrProjectManage
{
    partial class FormProjectFJ
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private ZrControl.DataGridViewDefault dgvData;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txbQualityOrgName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbSafeOrgName = new System.Windows.Forms.TextBox();
            this.txbProvincePrjNum = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txbConsCorpName = new System.Windows.Forms.TextBox();
            this.txbCorpName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(801, 35);
            this.toolStripOperate.TabIndex = 60;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 32);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(5, 93);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(787, 331);
            this.dgvData.TabIndex = 70;
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(356, 40);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(108, 21);
            this.txbProjectName.TabIndex = 76;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(296, 43);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 74;
            this.label25.Text = "工程名称";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(724, 40);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(65, 23);
            this.btnQuery.TabIndex = 84;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txbQualityOrgName
            // 
            this.txbQualityOrgName.Location = new System.Drawing.Point(588, 67);
            this.txbQualityOrgName.Name = "txbQualityOrgName";
            this.txbQualityOrgName.Size = new System.Drawing.Size(108, 21);
            this.txbQualityOrgName.TabIndex = 94;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(480, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 93;
            this.label7.Text = "质量监督机构名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 85;
            this.label3.Text = "工程代码";
            // 
            // txbSafeOrgName
            // 
            this.txbSafeOrgName.Location = new System.Drawing.Point(356, 67);
            this.txbSafeOrgName.Name = "txbSafeOrgName";
            this.txbSafeOrgName.Size = new System.Drawing.Size(108, 21);
            this.txbSafeOrgName.TabIndex = 92;
            // 
            // txbProvincePrjNum
            // 
            this.txbProvincePrjNum.Location = new System.Drawing.Point(119, 40);
            this.txbProvincePrjNum.Name = "txbProvincePrjNum";
            this.txbProvincePrjNum.Size = new System.Drawing.Size(108, 21);
            this.txbProvincePrjNum.TabIndex = 86;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(248, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 12);
            this.label8.TabIndex = 91;
            this.label8.Text = "安全监督机构名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 87;
            this.label4.Text = "建设单位机构名称";
            // 
            // txbConsCorpName
            // 
            this.txbConsCorpName.Location = new System.Drawing.Point(588, 40);
            this.txbConsCorpName.Name = "txbConsCorpName";
            this.txbConsCorpName.Size = new System.Drawing.Size(108, 21);
            this.txbConsCorpName.TabIndex = 90;
            // 
            // txbCorpName
            // 
            this.txbCorpName.Location = new System.Drawing.Point(119, 67);
            this.txbCorpName.Name = "txbCorpName";
            this.txbCorpName.Size = new System.Drawing.Size(108, 21);
            this.txbCorpName.TabIndex = 88;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(528, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 89;
            this.label9.Text = "施工单位";
            // 
            // FormProjectFJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 428);
            this.Controls.Add(this.txbQualityOrgName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbSafeOrgName);
            this.Controls.Add(this.txbProvincePrjNum);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txbConsCorpName);
            this.Controls.Add(this.txbCorpName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.txbProjectName);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStripOperate);
            this.Name = "FormProjectFJ";
            this.Text = "工程互联互通";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txbQualityOrgName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbSafeOrgName;
        private System.Windows.Forms.TextBox txbProvincePrjNum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbConsCorpName;
        private System.Windows.Forms.TextBox txbCorpName;
        private System.Windows.Forms.Label label9;
    }
}
