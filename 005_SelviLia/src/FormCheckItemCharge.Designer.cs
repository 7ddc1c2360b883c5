namespace SelviLia
{
    partial class FormCheckItemCharge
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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgvData = new ZrControl.DataGridViewEdit(this.components);
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDataSub = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRefshSub = new System.Windows.Forms.ToolStripButton();
            this.btnAddSub = new System.Windows.Forms.ToolStripButton();
            this.btnModifySub = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteSub = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnValidate = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.导出Excel模版填写ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.导入ExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cmbChargeSystem = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnChargeSubSet = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataSub)).BeginInit();
            this.toolStrip1.SuspendLayout();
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
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1114, 473);
            this.splitContainer1.SplitterDistance = 266;
            this.splitContainer1.TabIndex = 13;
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
            this.lorvoVel1.Size = new System.Drawing.Size(266, 473);
            this.lorvoVel1.TabIndex = 11;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 38);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvData);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgvDataSub);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer2.Size = new System.Drawing.Size(844, 435);
            this.splitContainer2.SplitterDistance = 267;
            this.splitContainer2.TabIndex = 52;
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
            this.CheckItemMoney,
            this.Unit,
            this.Remark,
            this.SubCount,
            this.CheckItemGuid});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(844, 267);
            this.dgvData.TabIndex = 10;
            this.dgvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellClick);
            this.dgvData.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvData_EditingControlShowing);
            // 
            // RowID
            // 
            this.RowID.HeaderText = "RowID";
            this.RowID.MinimumWidth = 20;
            this.RowID.Name = "RowID";
            this.RowID.Visible = false;
            // 
            // CheckItemName
            // 
            this.CheckItemName.FillWeight = 341.2208F;
            this.CheckItemName.HeaderText = "检测参数名称";
            this.CheckItemName.MinimumWidth = 150;
            this.CheckItemName.Name = "CheckItemName";
            this.CheckItemName.ReadOnly = true;
            this.CheckItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CheckItemAlias
            // 
            this.CheckItemAlias.FillWeight = 5.417588F;
            this.CheckItemAlias.HeaderText = "自定义名称";
            this.CheckItemAlias.MinimumWidth = 150;
            this.CheckItemAlias.Name = "CheckItemAlias";
            this.CheckItemAlias.ReadOnly = true;
            this.CheckItemAlias.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Status
            // 
            this.Status.FillWeight = 27.92571F;
            this.Status.HeaderText = "状态";
            this.Status.MinimumWidth = 60;
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CheckItemMoney
            // 
            this.CheckItemMoney.FillWeight = 98.19089F;
            this.CheckItemMoney.HeaderText = "金额";
            this.CheckItemMoney.MinimumWidth = 100;
            this.CheckItemMoney.Name = "CheckItemMoney";
            this.CheckItemMoney.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Unit
            // 
            this.Unit.FillWeight = 121.8274F;
            this.Unit.HeaderText = "单位";
            this.Unit.MinimumWidth = 60;
            this.Unit.Name = "Unit";
            this.Unit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Remark
            // 
            this.Remark.FillWeight = 5.417588F;
            this.Remark.HeaderText = "备注";
            this.Remark.MinimumWidth = 300;
            this.Remark.Name = "Remark";
            // 
            // SubCount
            // 
            this.SubCount.HeaderText = "SubCount";
            this.SubCount.Name = "SubCount";
            this.SubCount.Visible = false;
            // 
            // CheckItemGuid
            // 
            this.CheckItemGuid.HeaderText = "CheckItemGuid";
            this.CheckItemGuid.Name = "CheckItemGuid";
            this.CheckItemGuid.Visible = false;
            // 
            // dgvDataSub
            // 
            this.dgvDataSub.AllowUserToAddRows = false;
            this.dgvDataSub.AllowUserToDeleteRows = false;
            this.dgvDataSub.AllowUserToResizeColumns = false;
            this.dgvDataSub.AllowUserToResizeRows = false;
            this.dgvDataSub.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDataSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataSub.GridColor = System.Drawing.Color.LightGray;
            this.dgvDataSub.Location = new System.Drawing.Point(0, 38);
            this.dgvDataSub.MultiSelect = false;
            this.dgvDataSub.Name = "dgvDataSub";
            this.dgvDataSub.ReadOnly = true;
            this.dgvDataSub.RowHeadersVisible = false;
            this.dgvDataSub.RowTemplate.Height = 23;
            this.dgvDataSub.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataSub.Size = new System.Drawing.Size(844, 126);
            this.dgvDataSub.TabIndex = 53;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefshSub,
            this.btnAddSub,
            this.btnModifySub,
            this.btnDeleteSub,
            this.toolStripLabel1,
            this.btnValidate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(844, 38);
            this.toolStrip1.TabIndex = 52;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnRefshSub
            // 
            this.btnRefshSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefshSub.Name = "btnRefshSub";
            this.btnRefshSub.Size = new System.Drawing.Size(44, 35);
            this.btnRefshSub.Text = "刷新";
            this.btnRefshSub.Click += new System.EventHandler(this.btnRefshSub_Click);
            // 
            // btnAddSub
            // 
            this.btnAddSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddSub.Name = "btnAddSub";
            this.btnAddSub.Size = new System.Drawing.Size(44, 35);
            this.btnAddSub.Text = "新增";
            this.btnAddSub.Click += new System.EventHandler(this.btnAddSub_Click);
            // 
            // btnModifySub
            // 
            this.btnModifySub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModifySub.Name = "btnModifySub";
            this.btnModifySub.Size = new System.Drawing.Size(44, 35);
            this.btnModifySub.Text = "修改";
            this.btnModifySub.Click += new System.EventHandler(this.btnModifySub_Click);
            // 
            // btnDeleteSub
            // 
            this.btnDeleteSub.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteSub.Name = "btnDeleteSub";
            this.btnDeleteSub.Size = new System.Drawing.Size(44, 35);
            this.btnDeleteSub.Text = "删除";
            this.btnDeleteSub.Click += new System.EventHandler(this.btnDeleteSub_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(102, 35);
            this.toolStripLabel1.Text = "↓ 细项设置";
            // 
            // btnValidate
            // 
            this.btnValidate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(44, 35);
            this.btnValidate.Text = "验证";
            this.btnValidate.Visible = false;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.toolStripDropDownButton1,
            this.btnCopy,
            this.toolStripLabel2,
            this.cmbChargeSystem,
            this.toolStripSeparator1,
            this.btnRefresh,
            this.toolStripSeparator2,
            this.btnSave,
            this.btnChargeSubSet});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(844, 38);
            this.toolStripOperate.TabIndex = 51;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(44, 35);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出Excel模版填写ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.导入ExcelToolStripMenuItem});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(53, 35);
            this.toolStripDropDownButton1.Text = "工具";
            // 
            // 导出Excel模版填写ToolStripMenuItem
            // 
            this.导出Excel模版填写ToolStripMenuItem.Name = "导出Excel模版填写ToolStripMenuItem";
            this.导出Excel模版填写ToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.导出Excel模版填写ToolStripMenuItem.Text = "导出Excel模版填写";
            this.导出Excel模版填写ToolStripMenuItem.Click += new System.EventHandler(this.导出Excel模版填写ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(209, 6);
            // 
            // 导入ExcelToolStripMenuItem
            // 
            this.导入ExcelToolStripMenuItem.Name = "导入ExcelToolStripMenuItem";
            this.导入ExcelToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.导入ExcelToolStripMenuItem.Text = "导入Excel";
            this.导入ExcelToolStripMenuItem.Click += new System.EventHandler(this.导入ExcelToolStripMenuItem_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(108, 35);
            this.btnCopy.Text = "复制价格体系";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(72, 35);
            this.toolStripLabel2.Text = "价格体系";
            this.toolStripLabel2.ToolTipText = "系统参数设置可以增加分类";
            // 
            // cmbChargeSystem
            // 
            this.cmbChargeSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChargeSystem.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbChargeSystem.Name = "cmbChargeSystem";
            this.cmbChargeSystem.Size = new System.Drawing.Size(200, 38);
            this.cmbChargeSystem.SelectedIndexChanged += new System.EventHandler(this.cmbChargeSystem_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(44, 35);
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 35);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnChargeSubSet
            // 
            this.btnChargeSubSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChargeSubSet.Name = "btnChargeSubSet";
            this.btnChargeSubSet.Size = new System.Drawing.Size(76, 35);
            this.btnChargeSubSet.Text = "细项设置";
            this.btnChargeSubSet.Visible = false;
            this.btnChargeSubSet.Click += new System.EventHandler(this.btnChargeSubSet_Click);
            // 
            // FormCheckItemCharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 473);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormCheckItemCharge";
            this.Text = "检测参数价格设置";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataSub)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnChargeSubSet;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ZrControl.DataGridViewEdit dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemGuid;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRefshSub;
        private System.Windows.Forms.ToolStripButton btnAddSub;
        private System.Windows.Forms.ToolStripButton btnModifySub;
        private System.Windows.Forms.ToolStripButton btnDeleteSub;
        private System.Windows.Forms.DataGridView dgvDataSub;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton btnValidate;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox cmbChargeSystem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem 导出Excel模版填写ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导入ExcelToolStripMenuItem;
    }
}
