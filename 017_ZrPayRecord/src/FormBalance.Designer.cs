namespace ZrPayRecord
{
    partial class FormBalance
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.panCondition = new System.Windows.Forms.Panel();
            this.lblTrustOrg = new System.Windows.Forms.Label();
            this.txbTrustOrg = new System.Windows.Forms.TextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.txbProjectName = new System.Windows.Forms.TextBox();
            this.cmbQueryType = new System.Windows.Forms.ComboBox();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCheck = new System.Windows.Forms.TabPage();
            this.dgvCheck = new ZrControl.DataGridViewDefault(this.components);
            this.tpOther = new System.Windows.Forms.TabPage();
            this.dgvOther = new ZrControl.DataGridViewDefault(this.components);
            this.tpPackage = new System.Windows.Forms.TabPage();
            this.dgvPackage = new ZrControl.DataGridViewDefault(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            this.panCondition.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheck)).BeginInit();
            this.tpOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).BeginInit();
            this.tpPackage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPackage)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panCondition);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1184, 561);
            this.splitContainer1.SplitterDistance = 240;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(0, 0);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(240, 561);
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnChangeShow,
                this.btnExport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(940, 25);
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panCondition
            // 
            this.panCondition.Controls.Add(this.lblTrustOrg);
            this.panCondition.Controls.Add(this.txbTrustOrg);
            this.panCondition.Controls.Add(this.lblProjectName);
            this.panCondition.Controls.Add(this.txbProjectName);
            this.panCondition.Controls.Add(this.cmbQueryType);
            this.panCondition.Controls.Add(this.dtpBegin);
            this.panCondition.Controls.Add(this.lblTo);
            this.panCondition.Controls.Add(this.dtpEnd);
            this.panCondition.Controls.Add(this.btnQuery);
            this.panCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCondition.Name = "panCondition";
            this.panCondition.Size = new System.Drawing.Size(940, 36);
            // 
            // lblTrustOrg
            // 
            this.lblTrustOrg.AutoSize = true;
            this.lblTrustOrg.Location = new System.Drawing.Point(6, 12);
            this.lblTrustOrg.Name = "lblTrustOrg";
            this.lblTrustOrg.Text = "委托单位";
            // 
            // txbTrustOrg
            // 
            this.txbTrustOrg.Location = new System.Drawing.Point(62, 8);
            this.txbTrustOrg.Name = "txbTrustOrg";
            this.txbTrustOrg.Size = new System.Drawing.Size(120, 21);
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(192, 12);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Text = "工程名称";
            // 
            // txbProjectName
            // 
            this.txbProjectName.Location = new System.Drawing.Point(248, 8);
            this.txbProjectName.Name = "txbProjectName";
            this.txbProjectName.Size = new System.Drawing.Size(120, 21);
            // 
            // cmbQueryType
            // 
            this.cmbQueryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQueryType.Location = new System.Drawing.Point(380, 8);
            this.cmbQueryType.Name = "cmbQueryType";
            this.cmbQueryType.Size = new System.Drawing.Size(100, 20);
            // 
            // dtpBegin
            // 
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegin.Location = new System.Drawing.Point(490, 8);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(110, 21);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(606, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(628, 8);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(750, 7);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCheck);
            this.tabControl1.Controls.Add(this.tpOther);
            this.tabControl1.Controls.Add(this.tpPackage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tpCheck
            // 
            this.tpCheck.Controls.Add(this.dgvCheck);
            this.tpCheck.Name = "tpCheck";
            this.tpCheck.Text = "检测收费";
            this.tpCheck.UseVisualStyleBackColor = true;
            // 
            // dgvCheck
            // 
            this.dgvCheck.AllowUserToAddRows = false;
            this.dgvCheck.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCheck.Name = "dgvCheck";
            this.dgvCheck.ReadOnly = true;
            this.dgvCheck.RowHeadersVisible = false;
            this.dgvCheck.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // tpOther
            // 
            this.tpOther.Controls.Add(this.dgvOther);
            this.tpOther.Name = "tpOther";
            this.tpOther.Text = "其它收费";
            this.tpOther.UseVisualStyleBackColor = true;
            // 
            // dgvOther
            // 
            this.dgvOther.AllowUserToAddRows = false;
            this.dgvOther.BackgroundColor = System.Drawing.Color.White;
            this.dgvOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOther.Name = "dgvOther";
            this.dgvOther.ReadOnly = true;
            this.dgvOther.RowHeadersVisible = false;
            this.dgvOther.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // tpPackage
            // 
            this.tpPackage.Controls.Add(this.dgvPackage);
            this.tpPackage.Name = "tpPackage";
            this.tpPackage.Text = "包干合同";
            this.tpPackage.UseVisualStyleBackColor = true;
            // 
            // dgvPackage
            // 
            this.dgvPackage.AllowUserToAddRows = false;
            this.dgvPackage.BackgroundColor = System.Drawing.Color.White;
            this.dgvPackage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPackage.Name = "dgvPackage";
            this.dgvPackage.ReadOnly = true;
            this.dgvPackage.RowHeadersVisible = false;
            this.dgvPackage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // FormBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormBalance";
            this.Text = "收费对账";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panCondition.ResumeLayout(false);
            this.panCondition.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheck)).EndInit();
            this.tpOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).EndInit();
            this.tpPackage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPackage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.Panel panCondition;
        private System.Windows.Forms.Label lblTrustOrg;
        private System.Windows.Forms.TextBox txbTrustOrg;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.ComboBox cmbQueryType;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpCheck;
        private ZrControl.DataGridViewDefault dgvCheck;
        private System.Windows.Forms.TabPage tpOther;
        private ZrControl.DataGridViewDefault dgvOther;
        private System.Windows.Forms.TabPage tpPackage;
        private ZrControl.DataGridViewDefault dgvPackage;
    }
}
