namespace FenmeFen.Charge
{
    partial class FormPriceRecalCulate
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.手工折扣radioButton = new System.Windows.Forms.RadioButton();
            this.样品折扣radioButton = new System.Windows.Forms.RadioButton();
            this.工程折扣radioButton = new System.Windows.Forms.RadioButton();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnApplyAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.PriceCalculationProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.panel折扣模式 = new System.Windows.Forms.Panel();
            this.tspdiscount手工折扣 = new System.Windows.Forms.TextBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.panel折扣模式.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 435);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(910, 22);
            this.statusStrip1.TabIndex = 65;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 129);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(910, 306);
            this.dgvData.TabIndex = 66;
            this.dgvData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellValueChanged);
            // 
            // 手工折扣radioButton
            // 
            this.手工折扣radioButton.AutoSize = true;
            this.手工折扣radioButton.Font = new System.Drawing.Font("宋体", 12F);
            this.手工折扣radioButton.Location = new System.Drawing.Point(64, 68);
            this.手工折扣radioButton.Name = "手工折扣radioButton";
            this.手工折扣radioButton.Size = new System.Drawing.Size(130, 20);
            this.手工折扣radioButton.TabIndex = 2;
            this.手工折扣radioButton.Text = "手工折扣（%）";
            this.手工折扣radioButton.UseVisualStyleBackColor = true;
            this.手工折扣radioButton.CheckedChanged += new System.EventHandler(this.手工折扣radioButton_CheckedChanged);
            // 
            // 样品折扣radioButton
            // 
            this.样品折扣radioButton.AutoSize = true;
            this.样品折扣radioButton.Font = new System.Drawing.Font("宋体", 12F);
            this.样品折扣radioButton.Location = new System.Drawing.Point(64, 38);
            this.样品折扣radioButton.Name = "样品折扣radioButton";
            this.样品折扣radioButton.Size = new System.Drawing.Size(90, 20);
            this.样品折扣radioButton.TabIndex = 1;
            this.样品折扣radioButton.Text = "样品折扣";
            this.样品折扣radioButton.UseVisualStyleBackColor = true;
            this.样品折扣radioButton.CheckedChanged += new System.EventHandler(this.样品折扣radioButton_CheckedChanged);
            // 
            // 工程折扣radioButton
            // 
            this.工程折扣radioButton.AutoSize = true;
            this.工程折扣radioButton.Checked = true;
            this.工程折扣radioButton.Font = new System.Drawing.Font("宋体", 12F);
            this.工程折扣radioButton.Location = new System.Drawing.Point(64, 8);
            this.工程折扣radioButton.Name = "工程折扣radioButton";
            this.工程折扣radioButton.Size = new System.Drawing.Size(90, 20);
            this.工程折扣radioButton.TabIndex = 0;
            this.工程折扣radioButton.TabStop = true;
            this.工程折扣radioButton.Text = "工程折扣";
            this.工程折扣radioButton.UseVisualStyleBackColor = true;
            this.工程折扣radioButton.CheckedChanged += new System.EventHandler(this.工程折扣radioButton_CheckedChanged);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnApplyAll,
            this.toolStripSeparator1,
            this.btnSave,
            this.btnExport,
            this.PriceCalculationProgress});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(910, 31);
            this.toolStripOperate.TabIndex = 63;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnApplyAll.ForeColor = System.Drawing.Color.Black;
            this.btnApplyAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(76, 28);
            this.btnApplyAll.Text = "重算价格";
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 28);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(44, 28);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // PriceCalculationProgress
            // 
            this.PriceCalculationProgress.Name = "PriceCalculationProgress";
            this.PriceCalculationProgress.Size = new System.Drawing.Size(200, 28);
            this.PriceCalculationProgress.Visible = false;
            // 
            // panel折扣模式
            // 
            this.panel折扣模式.BackColor = System.Drawing.SystemColors.Control;
            this.panel折扣模式.Controls.Add(this.tspdiscount手工折扣);
            this.panel折扣模式.Controls.Add(this.样品折扣radioButton);
            this.panel折扣模式.Controls.Add(this.工程折扣radioButton);
            this.panel折扣模式.Controls.Add(this.手工折扣radioButton);
            this.panel折扣模式.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel折扣模式.Location = new System.Drawing.Point(0, 31);
            this.panel折扣模式.Name = "panel折扣模式";
            this.panel折扣模式.Size = new System.Drawing.Size(910, 98);
            this.panel折扣模式.TabIndex = 67;
            // 
            // tspdiscount手工折扣
            // 
            this.tspdiscount手工折扣.Enabled = false;
            this.tspdiscount手工折扣.Location = new System.Drawing.Point(190, 68);
            this.tspdiscount手工折扣.Name = "tspdiscount手工折扣";
            this.tspdiscount手工折扣.Size = new System.Drawing.Size(100, 21);
            this.tspdiscount手工折扣.TabIndex = 3;
            // 
            // FormPriceRecalCulate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 457);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.panel折扣模式);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.statusStrip1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormPriceRecalCulate";
            this.Text = "重算价格";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel折扣模式.ResumeLayout(false);
            this.panel折扣模式.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnApplyAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripProgressBar PriceCalculationProgress;
        private System.Windows.Forms.RadioButton 手工折扣radioButton;
        private System.Windows.Forms.RadioButton 样品折扣radioButton;
        private System.Windows.Forms.RadioButton 工程折扣radioButton;
        private System.Windows.Forms.Panel panel折扣模式;
        private System.Windows.Forms.TextBox tspdiscount手工折扣;
        private System.Windows.Forms.ToolStripButton btnExport;
    }
}
