namespace ObraTo.SmpStorage.Setting
{
    partial class FormStorageConfig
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.dgv = new System.Windows.Forms.DataGridView();
            this.ZrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.字段序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.字段名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.字段说明 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.顺序 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.归属域 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.setCompany = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgv);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(984, 511);
            this.splitContainer1.SplitterDistance = 328;
            this.splitContainer1.TabIndex = 0;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lorvoVel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(0, 0);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(328, 511);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ZrCode,
            this.字段序号,
            this.字段名,
            this.字段说明,
            this.顺序,
            this.归属域,
            this.FC});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.Color.PowderBlue;
            this.dgv.Location = new System.Drawing.Point(0, 38);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(652, 473);
            this.dgv.TabIndex = 55;
            // 
            // ZrCode
            // 
            this.ZrCode.HeaderText = "ZrCode";
            this.ZrCode.Name = "ZrCode";
            this.ZrCode.Visible = false;
            // 
            // 字段序号
            // 
            this.字段序号.HeaderText = "字段序号";
            this.字段序号.Name = "字段序号";
            this.字段序号.ReadOnly = true;
            this.字段序号.Visible = false;
            this.字段序号.Width = 120;
            // 
            // 字段名
            // 
            this.字段名.FillWeight = 120F;
            this.字段名.HeaderText = "字段名";
            this.字段名.Name = "字段名";
            this.字段名.ReadOnly = true;
            this.字段名.Width = 120;
            // 
            // 字段说明
            // 
            this.字段说明.HeaderText = "字段说明";
            this.字段说明.Name = "字段说明";
            this.字段说明.ReadOnly = true;
            // 
            // 顺序
            // 
            this.顺序.HeaderText = "顺序";
            this.顺序.Name = "顺序";
            // 
            // 归属域
            // 
            this.归属域.DisplayStyleForCurrentCellOnly = true;
            this.归属域.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.归属域.HeaderText = "归属域";
            this.归属域.Name = "归属域";
            // 
            // FC
            // 
            this.FC.HeaderText = "FC";
            this.FC.Name = "FC";
            this.FC.Visible = false;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnClear,
            this.btnSave,
            this.setCompany});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(652, 38);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnClear
            // 
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(44, 35);
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 35);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // setCompany
            // 
            this.setCompany.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setCompany.Name = "setCompany";
            this.setCompany.Size = new System.Drawing.Size(76, 35);
            this.setCompany.Text = "设置单位";
            this.setCompany.Click += new System.EventHandler(this.setCompany_Click);
            // 
            // FormStorageConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 511);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormStorageConfig";
            this.Text = "样品入库获取值配置";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn 字段序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 字段名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 字段说明;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顺序;
        private System.Windows.Forms.DataGridViewComboBoxColumn 归属域;
        private System.Windows.Forms.DataGridViewTextBoxColumn FC;
        private System.Windows.Forms.ToolStripButton setCompany;
    }
}
