namespace ZrCheckItemSet
{
    partial class FormCheckItems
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
            this.components = new System.ComponentModel.Container();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboEditBoxColumn1 = new Elephant.FormUtils.DataGridViewComboEditBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCheckItem = new ZrControl.DataGridViewDefault(this.components);
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsDefault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsSend = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MachineIDs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineIdsAlways = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckItemGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnUpdate = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnUp = new System.Windows.Forms.ToolStripButton();
            this.btnDown = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnThirdPartyName = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "RowID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 5F;
            this.dataGridViewTextBoxColumn2.HeaderText = "控件名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 140;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 5F;
            this.dataGridViewTextBoxColumn3.HeaderText = "字段中文名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 5F;
            this.dataGridViewTextBoxColumn4.HeaderText = "字段名称";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.FillWeight = 5F;
            this.dataGridViewTextBoxColumn5.HeaderText = "字段长度";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 60;
            // 
            // dataGridViewComboEditBoxColumn1
            // 
            this.dataGridViewComboEditBoxColumn1.FillWeight = 5F;
            this.dataGridViewComboEditBoxColumn1.HeaderText = "修约格式";
            this.dataGridViewComboEditBoxColumn1.Items.AddRange(new object[] {
            "",
            "yyyy-MM-dd",
            "1d",
            "0.1d",
            "0.01d"});
            this.dataGridViewComboEditBoxColumn1.Name = "dataGridViewComboEditBoxColumn1";
            this.dataGridViewComboEditBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.FillWeight = 5F;
            this.dataGridViewTextBoxColumn6.HeaderText = "校验格式";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 120;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.FillWeight = 5F;
            this.dataGridViewTextBoxColumn7.HeaderText = "Tab键顺序";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dgvCheckItem
            // 
            this.dgvCheckItem.AllowUserToAddRows = false;
            this.dgvCheckItem.AllowUserToDeleteRows = false;
            this.dgvCheckItem.AllowUserToResizeColumns = false;
            this.dgvCheckItem.AllowUserToResizeRows = false;
            this.dgvCheckItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCheckItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCheckItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RowID,
            this.CheckItemName,
            this.CheckItemAlias,
            this.CheckItemCode,
            this.CheckItemFlow,
            this.Status,
            this.IsDefault,
            this.IsAuto,
            this.IsSend,
            this.MachineIDs,
            this.MachineIdsAlways,
            this.CheckItemGuid});
            this.dgvCheckItem.GridColor = System.Drawing.Color.LightGray;
            this.dgvCheckItem.Location = new System.Drawing.Point(6, 47);
            this.dgvCheckItem.MultiSelect = false;
            this.dgvCheckItem.Name = "dgvCheckItem";
            this.dgvCheckItem.ReadOnly = true;
            this.dgvCheckItem.RowHeadersVisible = false;
            this.dgvCheckItem.RowTemplate.Height = 23;
            this.dgvCheckItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckItem.Size = new System.Drawing.Size(777, 457);
            this.dgvCheckItem.TabIndex = 9;
            // 
            // RowID
            // 
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.ReadOnly = true;
            this.RowID.Visible = false;
            // 
            // CheckItemName
            // 
            this.CheckItemName.HeaderText = "检测参数名称";
            this.CheckItemName.Name = "CheckItemName";
            this.CheckItemName.ReadOnly = true;
            // 
            // CheckItemAlias
            // 
            this.CheckItemAlias.HeaderText = "自定义名称";
            this.CheckItemAlias.Name = "CheckItemAlias";
            this.CheckItemAlias.ReadOnly = true;
            // 
            // CheckItemCode
            // 
            this.CheckItemCode.HeaderText = "检测参数代码";
            this.CheckItemCode.Name = "CheckItemCode";
            this.CheckItemCode.ReadOnly = true;
            // 
            // CheckItemFlow
            // 
            this.CheckItemFlow.HeaderText = "涉及的流程";
            this.CheckItemFlow.Name = "CheckItemFlow";
            this.CheckItemFlow.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.HeaderText = "状态";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // IsDefault
            // 
            this.IsDefault.HeaderText = "是否默认";
            this.IsDefault.Name = "IsDefault";
            this.IsDefault.ReadOnly = true;
            // 
            // IsAuto
            // 
            this.IsAuto.HeaderText = "判定方式";
            this.IsAuto.Name = "IsAuto";
            this.IsAuto.ReadOnly = true;
            // 
            // IsSend
            // 
            this.IsSend.HeaderText = "试验机下发参数";
            this.IsSend.Name = "IsSend";
            this.IsSend.ReadOnly = true;
            this.IsSend.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsSend.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // MachineIDs
            // 
            this.MachineIDs.HeaderText = "MachineIDs";
            this.MachineIDs.Name = "MachineIDs";
            this.MachineIDs.ReadOnly = true;
            this.MachineIDs.Visible = false;
            // 
            // MachineIdsAlways
            // 
            this.MachineIdsAlways.HeaderText = "MachineIdsAlways";
            this.MachineIdsAlways.Name = "MachineIdsAlways";
            this.MachineIdsAlways.ReadOnly = true;
            this.MachineIdsAlways.Visible = false;
            // 
            // CheckItemGuid
            // 
            this.CheckItemGuid.HeaderText = "CheckItemGuid";
            this.CheckItemGuid.Name = "CheckItemGuid";
            this.CheckItemGuid.ReadOnly = true;
            this.CheckItemGuid.Visible = false;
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
            this.lorvoVel1.Size = new System.Drawing.Size(251, 510);
            this.lorvoVel1.TabIndex = 11;
            this.lorvoVel1.TupleZRCodePermission = null;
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
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Panel2.Controls.Add(this.dgvCheckItem);
            this.splitContainer1.Size = new System.Drawing.Size(1047, 510);
            this.splitContainer1.SplitterDistance = 251;
            this.splitContainer1.TabIndex = 12;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnUpdate,
            this.btnDelete,
            this.btnUp,
            this.btnDown,
            this.btnSave,
            this.toolStripSeparator1,
            this.btnImport,
            this.btnExport,
            this.toolStripSeparator2,
            this.btnThirdPartyName});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(792, 38);
            this.toolStripOperate.TabIndex = 51;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(44, 35);
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(44, 35);
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(44, 35);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUp
            // 
            this.btnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(44, 35);
            this.btnUp.Text = "上移";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(44, 35);
            this.btnDown.Text = "下移";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 35);
            this.btnSave.Text = "保存顺序";
            this.btnSave.Click += new System.EventHandler(this.btnSaveOrder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnImport
            // 
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(44, 35);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(44, 35);
            this.btnExport.Text = "导出";
            this.btnExport.ToolTipText = "所有项目全部导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // btnThirdPartyName
            // 
            this.btnThirdPartyName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnThirdPartyName.Name = "btnThirdPartyName";
            this.btnThirdPartyName.Size = new System.Drawing.Size(108, 35);
            this.btnThirdPartyName.Text = "三方名称设置";
            this.btnThirdPartyName.ToolTipText = "三方名称设置";
            this.btnThirdPartyName.Click += new System.EventHandler(this.btnThirdPartyName_Click);
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.FillWeight = 5F;
            this.dataGridViewComboBoxColumn1.HeaderText = "字段类型";
            this.dataGridViewComboBoxColumn1.Items.AddRange(new object[] {
            "文本",
            "整数",
            "小数",
            "日期",
            "是否",
            "图片"});
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.Width = 80;
            // 
            // FormCheckItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 510);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormCheckItems";
            this.Text = "检测参数编辑";
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckItem)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        private ZrControl.DataGridViewDefault dgvCheckItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Elephant.FormUtils.DataGridViewComboEditBoxColumn dataGridViewComboEditBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnUpdate;
        private System.Windows.Forms.ToolStripButton btnUp;
        private System.Windows.Forms.ToolStripButton btnDown;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnThirdPartyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemFlow;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsDefault;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsAuto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineIDs;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineIdsAlways;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemGuid;
    }
}
