namespace ZrCurve
{
    partial class FormCurveList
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.SampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BendDestoryValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rp02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除该曲线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.全部删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnView = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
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
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SampleID,
            this.SerialNo,
            this.Data2,
            this.Data3,
            this.Data1,
            this.BendDestoryValue,
            this.Rp02,
            this.AutoID});
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(4, 4);
            this.dgvData.Margin = new System.Windows.Forms.Padding(4);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(459, 303);
            this.dgvData.TabIndex = 0;
            // 
            // SampleID
            // 
            this.SampleID.HeaderText = "样品编号";
            this.SampleID.Name = "SampleID";
            this.SampleID.ReadOnly = true;
            // 
            // SerialNo
            // 
            this.SerialNo.HeaderText = "编号";
            this.SerialNo.Name = "SerialNo";
            this.SerialNo.ReadOnly = true;
            // 
            // Data2
            // 
            this.Data2.HeaderText = "Data2";
            this.Data2.Name = "Data2";
            this.Data2.ReadOnly = true;
            this.Data2.Visible = false;
            // 
            // Data3
            // 
            this.Data3.HeaderText = "Data3";
            this.Data3.Name = "Data3";
            this.Data3.ReadOnly = true;
            this.Data3.Visible = false;
            // 
            // Data1
            // 
            this.Data1.HeaderText = "Data1";
            this.Data1.Name = "Data1";
            this.Data1.ReadOnly = true;
            this.Data1.Visible = false;
            // 
            // BendDestoryValue
            // 
            this.BendDestoryValue.HeaderText = "BendDestoryValue";
            this.BendDestoryValue.Name = "BendDestoryValue";
            this.BendDestoryValue.ReadOnly = true;
            this.BendDestoryValue.Visible = false;
            // 
            // Rp02
            // 
            this.Rp02.HeaderText = "Rp02";
            this.Rp02.Name = "Rp02";
            this.Rp02.ReadOnly = true;
            this.Rp02.Visible = false;
            // 
            // AutoID
            // 
            this.AutoID.HeaderText = "AutoID";
            this.AutoID.Name = "AutoID";
            this.AutoID.ReadOnly = true;
            this.AutoID.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除该曲线ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.全部删除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(237, 54);
            // 
            // 删除该曲线ToolStripMenuItem
            // 
            this.删除该曲线ToolStripMenuItem.Name = "删除该曲线ToolStripMenuItem";
            this.删除该曲线ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.删除该曲线ToolStripMenuItem.Text = "删除该试验采集数据";
            this.删除该曲线ToolStripMenuItem.Click += new System.EventHandler(this.删除该试验采集数据ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(233, 6);
            // 
            // 全部删除ToolStripMenuItem
            // 
            this.全部删除ToolStripMenuItem.Name = "全部删除ToolStripMenuItem";
            this.全部删除ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.全部删除ToolStripMenuItem.Text = "删除全部试验采集数据";
            this.全部删除ToolStripMenuItem.Click += new System.EventHandler(this.删除全部试验采集数据ToolStripMenuItem_Click);
            // 
            // btnView
            // 
            this.btnView.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnView.Location = new System.Drawing.Point(194, 315);
            this.btnView.Margin = new System.Windows.Forms.Padding(4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(78, 43);
            this.btnView.TabIndex = 1;
            this.btnView.Text = "确定";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // FormCurveList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 363);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.dgvData);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCurveList";
            this.Text = "曲线列表";
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data1;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除该曲线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 全部删除ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn BendDestoryValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rp02;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoID;
    }
}
