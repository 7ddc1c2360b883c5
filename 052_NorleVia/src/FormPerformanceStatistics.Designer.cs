namespace NorleVia
{
    partial class FormPerformanceStatistics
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
            this.components = new System.ComponentModel.Container();
            this.tvDepartment = new System.Windows.Forms.TreeView();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.btnSearch = new System.Windows.Forms.Button();
            this.dtp试验From = new System.Windows.Forms.DateTimePicker();
            this.dtp试验Tooo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // tvDepartment
            // 
            this.tvDepartment.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvDepartment.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tvDepartment.ItemHeight = 22;
            this.tvDepartment.Location = new System.Drawing.Point(0, 0);
            this.tvDepartment.Name = "tvDepartment";
            this.tvDepartment.Size = new System.Drawing.Size(180, 430);
            this.tvDepartment.TabIndex = 52;
            this.tvDepartment.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDepartment_AfterSelect);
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
            this.dgvData.Location = new System.Drawing.Point(180, 37);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(452, 392);
            this.dgvData.TabIndex = 53;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(460, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(64, 21);
            this.btnSearch.TabIndex = 130;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtp试验From
            // 
            this.dtp试验From.CustomFormat = "yyyy-MM-dd";
            this.dtp试验From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp试验From.Location = new System.Drawing.Point(267, 12);
            this.dtp试验From.Name = "dtp试验From";
            this.dtp试验From.Size = new System.Drawing.Size(85, 21);
            this.dtp试验From.TabIndex = 132;
            // 
            // dtp试验Tooo
            // 
            this.dtp试验Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp试验Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp试验Tooo.Location = new System.Drawing.Point(364, 12);
            this.dtp试验Tooo.Name = "dtp试验Tooo";
            this.dtp试验Tooo.Size = new System.Drawing.Size(85, 21);
            this.dtp试验Tooo.TabIndex = 133;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(199, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 134;
            this.label1.Text = "试验日期：";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(541, 12);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(64, 21);
            this.btnExport.TabIndex = 135;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FormPerformanceStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 430);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dtp试验From);
            this.Controls.Add(this.dtp试验Tooo);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.tvDepartment);
            this.Name = "FormPerformanceStatistics";
            this.Text = "绩效统计";
            this.Load += new System.EventHandler(this.FormWorkingHoursStatistics_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tvDepartment;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.DateTimePicker dtp试验From;
        public System.Windows.Forms.DateTimePicker dtp试验Tooo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExport;
    }
}
