namespace NorleVia
{
    partial class FormWorkingHoursSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWorkingHoursSet));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvData = new ZrControl.DataGridViewEdit(this.components);
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemHoursSub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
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
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1039, 536);
            this.splitContainer1.SplitterDistance = 215;
            this.splitContainer1.TabIndex = 1;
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
            this.lorvoVel1.Size = new System.Drawing.Size(215, 536);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvData);
            this.panel1.Controls.Add(this.winFormPager1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 499);
            this.panel1.TabIndex = 55;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeColumns = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RowID,
            this.CheckItemName,
            this.CheckItemAlias,
            this.Status,
            this.CheckItemHours,
            this.CheckItemHoursSub});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(820, 472);
            this.dgvData.TabIndex = 10;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 472);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(820, 27);
            this.winFormPager1.TabIndex = 0;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(820, 37);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 34);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // RowID
            // 
            this.RowID.DataPropertyName = "RowID";
            this.RowID.HeaderText = "RowID";
            this.RowID.MinimumWidth = 20;
            this.RowID.Name = "RowID";
            this.RowID.Visible = false;
            // 
            // CheckItemName
            // 
            this.CheckItemName.DataPropertyName = "CheckItemName";
            this.CheckItemName.FillWeight = 341.2208F;
            this.CheckItemName.HeaderText = "检测参数名称";
            this.CheckItemName.MinimumWidth = 150;
            this.CheckItemName.Name = "CheckItemName";
            this.CheckItemName.ReadOnly = true;
            this.CheckItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CheckItemAlias
            // 
            this.CheckItemAlias.DataPropertyName = "CheckItemAlias";
            this.CheckItemAlias.FillWeight = 5.417588F;
            this.CheckItemAlias.HeaderText = "自定义名称";
            this.CheckItemAlias.MinimumWidth = 150;
            this.CheckItemAlias.Name = "CheckItemAlias";
            this.CheckItemAlias.ReadOnly = true;
            this.CheckItemAlias.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.FillWeight = 27.92571F;
            this.Status.HeaderText = "状态";
            this.Status.MinimumWidth = 60;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CheckItemHours
            // 
            this.CheckItemHours.DataPropertyName = "CheckItemHours";
            this.CheckItemHours.HeaderText = "主检工时";
            this.CheckItemHours.Name = "CheckItemHours";
            // 
            // CheckItemHoursSub
            // 
            this.CheckItemHoursSub.HeaderText = "参与工时";
            this.CheckItemHoursSub.Name = "CheckItemHoursSub";
            // 
            // FormWorkingHours
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1039, 536);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormWorkingHours";
            this.Text = "工时设置";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.Panel panel1;
        private ZrControl.DataGridViewEdit dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemHoursSub;
    }
}
