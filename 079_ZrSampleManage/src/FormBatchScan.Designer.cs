namespace ZrSampleManage
{
    partial class FormBatchScan
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.TextBox txbCode;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn 样品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 样品编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 委托编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 委托单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 委托日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 当前状态;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.txbCode = new System.Windows.Forms.TextBox();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.ZrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.样品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.样品编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.委托编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.委托单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.委托日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.当前状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRemark = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnClose});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(775, 41);
            this.toolStripOperate.TabIndex = 56;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 38);
            this.btnSave.Text = "提交";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(36, 38);
            this.btnClose.Text = "取消";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txbCode
            // 
            this.txbCode.Location = new System.Drawing.Point(12, 58);
            this.txbCode.Name = "txbCode";
            this.txbCode.Size = new System.Drawing.Size(255, 21);
            this.txbCode.TabIndex = 57;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ZrCode,
            this.样品名称,
            this.样品编号,
            this.委托编号,
            this.委托单位,
            this.委托日期,
            this.当前状态});
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(3, 91);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(770, 301);
            this.dgvData.TabIndex = 58;
            // 
            // ZrCode
            // 
            this.ZrCode.HeaderText = "ZrCode";
            this.ZrCode.Name = "ZrCode";
            this.ZrCode.ReadOnly = true;
            this.ZrCode.Visible = false;
            // 
            // 样品名称
            // 
            this.样品名称.HeaderText = "样品名称";
            this.样品名称.Name = "样品名称";
            this.样品名称.ReadOnly = true;
            // 
            // 样品编号
            // 
            this.样品编号.HeaderText = "样品编号";
            this.样品编号.Name = "样品编号";
            this.样品编号.ReadOnly = true;
            // 
            // 委托编号
            // 
            this.委托编号.HeaderText = "委托编号";
            this.委托编号.Name = "委托编号";
            this.委托编号.ReadOnly = true;
            // 
            // 委托单位
            // 
            this.委托单位.HeaderText = "委托单位";
            this.委托单位.Name = "委托单位";
            this.委托单位.ReadOnly = true;
            // 
            // 委托日期
            // 
            this.委托日期.HeaderText = "委托日期";
            this.委托日期.Name = "委托日期";
            this.委托日期.ReadOnly = true;
            // 
            // 当前状态
            // 
            this.当前状态.HeaderText = "当前状态";
            this.当前状态.Name = "当前状态";
            this.当前状态.ReadOnly = true;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.ForeColor = System.Drawing.Color.Red;
            this.lblRemark.Location = new System.Drawing.Point(289, 61);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(185, 12);
            this.lblRemark.TabIndex = 59;
            this.lblRemark.Text = "当前：已扫描0组，其中可操作0组";
            // 
            // FormBatchScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 396);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.txbCode);
            this.Controls.Add(this.toolStripOperate);
            this.Name = "FormBatchScan";
            this.Text = "批量扫描";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
