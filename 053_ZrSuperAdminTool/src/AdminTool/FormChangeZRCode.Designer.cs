namespace ZrSuperAdminTool.AdminTool
{
    partial class FormChangeZRCode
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txbInspectID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbTaskID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnQuery = new System.Windows.Forms.ToolStripButton();
            this.btnChange = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnModifyIDs = new System.Windows.Forms.ToolStripButton();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.checkClassTreeForUser1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(999, 417);
            this.splitContainer1.SplitterDistance = 283;
            this.splitContainer1.TabIndex = 116;
            // 
            // checkClassTreeForUser1
            // 
            this.checkClassTreeForUser1.BackColor = System.Drawing.Color.White;
            this.checkClassTreeForUser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkClassTreeForUser1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkClassTreeForUser1.IsNotShowConditionPanel = false;
            this.checkClassTreeForUser1.IsShowConditionPanel = false;
            this.checkClassTreeForUser1.IsUserDefinitionClickEvent = false;
            this.checkClassTreeForUser1.Location = new System.Drawing.Point(0, 0);
            this.checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            this.checkClassTreeForUser1.Size = new System.Drawing.Size(283, 417);
            this.checkClassTreeForUser1.TabIndex = 0;
            this.checkClassTreeForUser1.TupleZRCodePermission = null;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 93);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(712, 324);
            this.dataGridView1.TabIndex = 117;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txbInspectID);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txbTaskID);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.toolStripOperate);
            this.panel1.Controls.Add(this.txbProjectName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txbReportID);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txbTrustID);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbSampleID);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 93);
            this.panel1.TabIndex = 116;
            // 
            // txbInspectID
            // 
            this.txbInspectID.Location = new System.Drawing.Point(71, 69);
            this.txbInspectID.Name = "txbInspectID";
            this.txbInspectID.Size = new System.Drawing.Size(100, 21);
            this.txbInspectID.TabIndex = 97;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 96;
            this.label5.Text = "送检编号";
            // 
            // txbTaskID
            // 
            this.txbTaskID.Location = new System.Drawing.Point(240, 69);
            this.txbTaskID.Name = "txbTaskID";
            this.txbTaskID.Size = new System.Drawing.Size(100, 21);
            this.txbTaskID.TabIndex = 95;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(185, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 94;
            this.label6.Text = "任务编号";
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnQuery,
            this.btnChange,
            this.toolStripLabel1,
            this.btnModifyIDs});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(712, 35);
            this.toolStripOperate.TabIndex = 93;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnQuery
            // 
            this.btnQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(44, 32);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnChange
            // 
            this.btnChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(44, 32);
            this.btnChange.Text = "转移";
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(353, 32);
            this.toolStripLabel1.Text = "注意：此操作是按委托去更新，其次是样品编号，最后是报告编号";
            this.toolStripLabel1.Visible = false;
            // 
            // btnModifyIDs
            // 
            this.btnModifyIDs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModifyIDs.Name = "btnModifyIDs";
            this.btnModifyIDs.Size = new System.Drawing.Size(76, 32);
            this.btnModifyIDs.Text = "修改编号";
            this.btnModifyIDs.Visible = false;
            this.btnModifyIDs.Click += new System.EventHandler(this.btnModifyIDs_Click);
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(600, 41);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(100, 21);
            this.txbProjectName.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(545, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "工程名称";
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(426, 41);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(100, 21);
            this.txbReportID.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(348, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "原始报告编号";
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(71, 41);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(100, 21);
            this.txbTrustID.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "委托编号";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(240, 41);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(100, 21);
            this.txbSampleID.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(185, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "样品编号";
            // 
            // FormChangeZRCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 417);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormChangeZRCode";
            this.Text = "项目转移";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser checkClassTreeForUser1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnQuery;
        private System.Windows.Forms.ToolStripButton btnChange;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton btnModifyIDs;
        private System.Windows.Forms.TextBox txbInspectID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbTaskID;
        private System.Windows.Forms.Label label6;
    }
}
