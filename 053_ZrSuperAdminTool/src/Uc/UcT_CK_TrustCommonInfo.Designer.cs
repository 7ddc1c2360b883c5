namespace ZrSuperAdminTool.Uc
{
    partial class UcT_CK_TrustCommonInfo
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcT_CK_TrustCommonInfo));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txbConstructOrg = new System.Windows.Forms.TextBox();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTrustDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtpTrustDateEnd = new System.Windows.Forms.DateTimePicker();
            this.chb委托 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txb委托单位 = new System.Windows.Forms.TextBox();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbProjectCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnQuery = new System.Windows.Forms.ToolStripButton();
            this.btnSync = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteRepetitive = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnReSync = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSyncReport = new System.Windows.Forms.ToolStripButton();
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
            this.splitContainer1.Panel2.Controls.Add(this.winFormPager1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1200, 568);
            this.splitContainer1.SplitterDistance = 317;
            this.splitContainer1.TabIndex = 1;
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
            this.checkClassTreeForUser1.Margin = new System.Windows.Forms.Padding(2);
            this.checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            this.checkClassTreeForUser1.Size = new System.Drawing.Size(317, 568);
            this.checkClassTreeForUser1.TabIndex = 6;
            this.checkClassTreeForUser1.TupleZRCodePermission = null;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 100);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(879, 441);
            this.dataGridView1.TabIndex = 97;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 541);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(879, 27);
            this.winFormPager1.TabIndex = 96;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txbConstructOrg);
            this.panel1.Controls.Add(this.txbTrustID);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpTrustDateStart);
            this.panel1.Controls.Add(this.dtpTrustDateEnd);
            this.panel1.Controls.Add(this.chb委托);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txb委托单位);
            this.panel1.Controls.Add(this.txbProjectName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txbProjectCode);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(879, 65);
            this.panel1.TabIndex = 94;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(538, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 127;
            this.label2.Text = "施工单位";
            // 
            // txbConstructOrg
            // 
            this.txbConstructOrg.BackColor = System.Drawing.SystemColors.Window;
            this.txbConstructOrg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbConstructOrg.Location = new System.Drawing.Point(616, 36);
            this.txbConstructOrg.Name = "txbConstructOrg";
            this.txbConstructOrg.Size = new System.Drawing.Size(220, 26);
            this.txbConstructOrg.TabIndex = 128;
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(82, 7);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(151, 26);
            this.txbTrustID.TabIndex = 113;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 112;
            this.label1.Text = "委托编号";
            // 
            // dtpTrustDateStart
            // 
            this.dtpTrustDateStart.CustomFormat = "yyyy-MM-dd";
            this.dtpTrustDateStart.Enabled = false;
            this.dtpTrustDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTrustDateStart.Location = new System.Drawing.Point(616, 7);
            this.dtpTrustDateStart.Name = "dtpTrustDateStart";
            this.dtpTrustDateStart.Size = new System.Drawing.Size(109, 26);
            this.dtpTrustDateStart.TabIndex = 125;
            // 
            // dtpTrustDateEnd
            // 
            this.dtpTrustDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpTrustDateEnd.Enabled = false;
            this.dtpTrustDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTrustDateEnd.Location = new System.Drawing.Point(727, 7);
            this.dtpTrustDateEnd.Name = "dtpTrustDateEnd";
            this.dtpTrustDateEnd.Size = new System.Drawing.Size(109, 26);
            this.dtpTrustDateEnd.TabIndex = 126;
            // 
            // chb委托
            // 
            this.chb委托.AutoSize = true;
            this.chb委托.BackColor = System.Drawing.Color.Transparent;
            this.chb委托.ForeColor = System.Drawing.Color.Black;
            this.chb委托.Location = new System.Drawing.Point(524, 10);
            this.chb委托.Name = "chb委托";
            this.chb委托.Size = new System.Drawing.Size(91, 20);
            this.chb委托.TabIndex = 124;
            this.chb委托.Text = "委托日期";
            this.chb委托.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb委托.UseVisualStyleBackColor = false;
            this.chb委托.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label6.Location = new System.Drawing.Point(238, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 118;
            this.label6.Text = "委托单位";
            // 
            // txb委托单位
            // 
            this.txb委托单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb委托单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb委托单位.Location = new System.Drawing.Point(316, 36);
            this.txb委托单位.Name = "txb委托单位";
            this.txb委托单位.Size = new System.Drawing.Size(202, 26);
            this.txb委托单位.TabIndex = 123;
            // 
            // txbProjectName
            // 
            this.txbProjectName.BackColor = System.Drawing.SystemColors.Window;
            this.txbProjectName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbProjectName.Location = new System.Drawing.Point(316, 7);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(202, 26);
            this.txbProjectName.TabIndex = 121;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(241, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 117;
            this.label5.Text = "工程名称";
            // 
            // txbProjectCode
            // 
            this.txbProjectCode.BackColor = System.Drawing.SystemColors.Window;
            this.txbProjectCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbProjectCode.Location = new System.Drawing.Point(82, 36);
            this.txbProjectCode.Name = "txbProjectCode";
            this.txbProjectCode.Size = new System.Drawing.Size(151, 26);
            this.txbProjectCode.TabIndex = 120;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(7, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 116;
            this.label4.Text = "工程代码";
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnQuery,
            this.btnSync,
            this.btnDeleteRepetitive,
            this.btnDelete,
            this.btnReSync,
            this.toolStripSeparator1,
            this.btnSyncReport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(879, 35);
            this.toolStripOperate.TabIndex = 92;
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
            // btnSync
            // 
            this.btnSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(92, 32);
            this.btnSync.Text = "同步未存在";
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnDeleteRepetitive
            // 
            this.btnDeleteRepetitive.Enabled = false;
            this.btnDeleteRepetitive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteRepetitive.Name = "btnDeleteRepetitive";
            this.btnDeleteRepetitive.Size = new System.Drawing.Size(76, 32);
            this.btnDeleteRepetitive.Text = "删除重复";
            this.btnDeleteRepetitive.Click += new System.EventHandler(this.btnDeleteRepetitive_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(108, 32);
            this.btnDelete.Text = "删除选中数据";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnReSync
            // 
            this.btnReSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReSync.Name = "btnReSync";
            this.btnReSync.Size = new System.Drawing.Size(140, 32);
            this.btnReSync.Text = "重新同步选中数据";
            this.btnReSync.Click += new System.EventHandler(this.btnReSync_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // btnSyncReport
            // 
            this.btnSyncReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSyncReport.Name = "btnSyncReport";
            this.btnSyncReport.Size = new System.Drawing.Size(92, 32);
            this.btnSyncReport.Text = "同步报告表";
            this.btnSyncReport.Click += new System.EventHandler(this.btnSyncReport_Click);
            // 
            // UcT_CK_TrustCommonInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcT_CK_TrustCommonInfo";
            this.Size = new System.Drawing.Size(1200, 568);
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
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSync;
        private System.Windows.Forms.ToolStripButton btnDeleteRepetitive;
        private System.Windows.Forms.ToolStripButton btnQuery;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtpTrustDateStart;
        public System.Windows.Forms.DateTimePicker dtpTrustDateEnd;
        public System.Windows.Forms.CheckBox chb委托;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txb委托单位;
        public System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txbProjectCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txbConstructOrg;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnReSync;
        private System.Windows.Forms.DataGridView dataGridView1;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSyncReport;
    }
}
