namespace ZrWitnessManage
{
    partial class FormWitnessRepeatList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripButton btnSelected;
        private System.Windows.Forms.DataGridView dgvData;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSelected = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSelected});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
            this.toolStripOperate.Size = new System.Drawing.Size(563, 36);
            this.toolStripOperate.TabIndex = 57;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSelected
            // 
            this.btnSelected.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Size = new System.Drawing.Size(44, 33);
            this.btnSelected.Text = "选定";
            this.btnSelected.Click += new System.EventHandler(this.btnSelected_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 36);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(563, 312);
            this.dgvData.TabIndex = 58;
            this.dgvData.DoubleClick += new System.EventHandler(this.btnSelected_Click);
            // 
            // FormWitnessRepeatList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(563, 348);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWitnessRepeatList";
            this.Text = "人员选择";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
