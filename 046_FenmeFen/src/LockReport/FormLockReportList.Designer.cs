namespace FenmeFen.LockReport
{
    partial class FormLockReportList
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLockReportList));
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnIgnore = new System.Windows.Forms.ToolStripButton();
            this.btnOpenTrial = new System.Windows.Forms.ToolStripButton();
            this.brnRefsh = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 39);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(629, 277);
            this.dgvData.TabIndex = 101;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brnRefsh,
            this.btnIgnore,
            this.btnOpenTrial});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(629, 39);
            this.toolStripOperate.TabIndex = 100;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnIgnore
            // 
            this.btnIgnore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(33, 36);
            this.btnIgnore.Text = "忽略";
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // btnOpenTrial
            // 
            this.btnOpenTrial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpenTrial.Name = "btnOpenTrial";
            this.btnOpenTrial.Size = new System.Drawing.Size(57, 36);
            this.btnOpenTrial.Text = "打开试验";
            this.btnOpenTrial.Click += new System.EventHandler(this.btnOpenTrial_Click);
            // 
            // brnRefsh
            // 
            this.brnRefsh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.brnRefsh.Image = ((System.Drawing.Image)(resources.GetObject("brnRefsh.Image")));
            this.brnRefsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.brnRefsh.Name = "brnRefsh";
            this.brnRefsh.Size = new System.Drawing.Size(33, 36);
            this.brnRefsh.Text = "刷新";
            this.brnRefsh.Click += new System.EventHandler(this.brnRefsh_Click);
            // 
            // FormLockReportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 316);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormLockReportList";
            this.Text = "报告锁定列表";
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnIgnore;
        private System.Windows.Forms.ToolStripButton btnOpenTrial;
        private System.Windows.Forms.ToolStripButton brnRefsh;
    }
}
