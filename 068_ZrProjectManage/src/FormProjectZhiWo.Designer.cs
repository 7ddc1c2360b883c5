namespace ZrProjectManage
{
    partial class FormProjectZhiWo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.Panel panel智握查询条件;
        private System.Windows.Forms.Button btnReset智握;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbprjName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbprjNum;
        private System.Windows.Forms.TextBox txbprjCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnQuery智握;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgv_projectPage;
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.panel智握查询条件 = new System.Windows.Forms.Panel();
            this.btnReset智握 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txbprjName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbprjNum = new System.Windows.Forms.TextBox();
            this.txbprjCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnQuery智握 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgv_projectPage = new System.Windows.Forms.DataGridView();
            this.toolStripOperate.SuspendLayout();
            this.panel智握查询条件.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_projectPage)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1074, 35);
            this.toolStripOperate.TabIndex = 60;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(43, 32);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panel智握查询条件
            // 
            this.panel智握查询条件.Controls.Add(this.btnReset智握);
            this.panel智握查询条件.Controls.Add(this.label1);
            this.panel智握查询条件.Controls.Add(this.txbprjName);
            this.panel智握查询条件.Controls.Add(this.label5);
            this.panel智握查询条件.Controls.Add(this.txbprjNum);
            this.panel智握查询条件.Controls.Add(this.txbprjCode);
            this.panel智握查询条件.Controls.Add(this.label7);
            this.panel智握查询条件.Controls.Add(this.btnQuery智握);
            this.panel智握查询条件.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel智握查询条件.Location = new System.Drawing.Point(0, 35);
            this.panel智握查询条件.Name = "panel智握查询条件";
            this.panel智握查询条件.Size = new System.Drawing.Size(1074, 60);
            this.panel智握查询条件.TabIndex = 61;
            // 
            // btnReset智握
            // 
            this.btnReset智握.Font = new System.Drawing.Font("宋体", 11F);
            this.btnReset智握.Location = new System.Drawing.Point(681, 18);
            this.btnReset智握.Name = "btnReset智握";
            this.btnReset智握.Size = new System.Drawing.Size(94, 23);
            this.btnReset智握.TabIndex = 63;
            this.btnReset智握.Text = "重置";
            this.btnReset智握.UseVisualStyleBackColor = true;
            this.btnReset智握.Click += new System.EventHandler(this.btnReset智握_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.Location = new System.Drawing.Point(108, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 15);
            this.label1.TabIndex = 57;
            this.label1.Text = "工程ID";
            // 
            // txbprjName
            // 
            this.txbprjName.Location = new System.Drawing.Point(472, 18);
            this.txbprjName.Name = "txbprjName";
            this.txbprjName.Size = new System.Drawing.Size(203, 21);
            this.txbprjName.TabIndex = 54;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.Location = new System.Drawing.Point(399, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 55;
            this.label5.Text = "工程名称";
            // 
            // txbprjNum
            // 
            this.txbprjNum.Location = new System.Drawing.Point(167, 18);
            this.txbprjNum.Name = "txbprjNum";
            this.txbprjNum.Size = new System.Drawing.Size(203, 21);
            this.txbprjNum.TabIndex = 56;
            // 
            // txbprjCode
            // 
            this.txbprjCode.Location = new System.Drawing.Point(868, 8);
            this.txbprjCode.Name = "txbprjCode";
            this.txbprjCode.Size = new System.Drawing.Size(203, 21);
            this.txbprjCode.TabIndex = 58;
            this.txbprjCode.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11F);
            this.label7.Location = new System.Drawing.Point(899, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 15);
            this.label7.TabIndex = 59;
            this.label7.Text = "工程代码";
            this.label7.Visible = false;
            // 
            // btnQuery智握
            // 
            this.btnQuery智握.Font = new System.Drawing.Font("宋体", 11F);
            this.btnQuery智握.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery智握.Location = new System.Drawing.Point(781, 8);
            this.btnQuery智握.Name = "btnQuery智握";
            this.btnQuery智握.Size = new System.Drawing.Size(85, 45);
            this.btnQuery智握.TabIndex = 15;
            this.btnQuery智握.Text = "查询";
            this.btnQuery智握.UseVisualStyleBackColor = true;
            this.btnQuery智握.Click += new System.EventHandler(this.btnQuery智握_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.dgv_projectPage);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 95);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1074, 634);
            this.panel2.TabIndex = 62;
            // 
            // dgv_projectPage
            // 
            this.dgv_projectPage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_projectPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_projectPage.Location = new System.Drawing.Point(0, 0);
            this.dgv_projectPage.MultiSelect = false;
            this.dgv_projectPage.Name = "dgv_projectPage";
            this.dgv_projectPage.RowTemplate.Height = 23;
            this.dgv_projectPage.Size = new System.Drawing.Size(1074, 634);
            this.dgv_projectPage.TabIndex = 0;
            this.dgv_projectPage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_projectPage_CellDoubleClick);
            this.dgv_projectPage.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_projectPage_DataBindingComplete);
            // 
            // FormProjectZhiWo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 729);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel智握查询条件);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormProjectZhiWo";
            this.Text = "工程互联互通";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel智握查询条件.ResumeLayout(false);
            this.panel智握查询条件.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_projectPage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
