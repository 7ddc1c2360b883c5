namespace ZrCheckClassAutoMachineSet
{
    partial class FormAutoMachineSet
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
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.lblCheckClass = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbTaskCodeWhere = new ZrControl.ZrDynamicTextBox(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txbTaskCodeFormat = new ZrControl.ZrDynamicTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.txbTaskCodeField = new ZrControl.ZrDynamicTextBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rbtClose = new System.Windows.Forms.RadioButton();
            this.rbtOpen = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvData = new ZrControl.DataGridViewEdit(this.components);
            this.ShowName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueWhere = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsSendToTask = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TaskFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnSave,
            this.btnImport,
            this.btnExport,
            this.lblCheckClass});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(690, 38);
            this.toolStripOperate.TabIndex = 53;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 35);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 35);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnImport
            // 
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(36, 35);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 35);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblCheckClass
            // 
            this.lblCheckClass.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblCheckClass.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCheckClass.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblCheckClass.Name = "lblCheckClass";
            this.lblCheckClass.Size = new System.Drawing.Size(21, 35);
            this.lblCheckClass.Text = "空";
            this.lblCheckClass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.rbtClose);
            this.splitContainer1.Panel2.Controls.Add(this.rbtOpen);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(918, 520);
            this.splitContainer1.SplitterDistance = 224;
            this.splitContainer1.TabIndex = 2;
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
            this.lorvoVel1.Size = new System.Drawing.Size(224, 520);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txbTaskCodeWhere);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txbTaskCodeFormat);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txbTaskCodeField);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(11, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(667, 128);
            this.groupBox1.TabIndex = 61;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "编号格式设置";
            // 
            // txbTaskCodeWhere
            // 
            this.txbTaskCodeWhere.BorderColor = System.Drawing.Color.Red;
            this.txbTaskCodeWhere.Location = new System.Drawing.Point(100, 68);
            this.txbTaskCodeWhere.Multiline = true;
            this.txbTaskCodeWhere.Name = "txbTaskCodeWhere";
            this.txbTaskCodeWhere.Size = new System.Drawing.Size(549, 54);
            this.txbTaskCodeWhere.TabIndex = 65;
            this.txbTaskCodeWhere.ZrDescription = null;
            this.txbTaskCodeWhere.ZrEnumType = 0;
            this.txbTaskCodeWhere.ZrExplain = null;
            this.txbTaskCodeWhere.ZrField = null;
            this.txbTaskCodeWhere.ZrFieldLength = 0;
            this.txbTaskCodeWhere.ZrFormat = null;
            this.txbTaskCodeWhere.ZrIsNotNull = false;
            this.txbTaskCodeWhere.ZrIsReadOnly = false;
            this.txbTaskCodeWhere.ZrShowLabelName = null;
            this.txbTaskCodeWhere.ZrShowMode = 0;
            this.txbTaskCodeWhere.ZrTable = null;
            this.txbTaskCodeWhere.ZrVerify = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 64;
            this.label7.Text = "固定过滤条件";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(231, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(239, 12);
            this.label6.TabIndex = 63;
            this.label6.Text = "编号格式示例：样品编号 {A,B,C} @Day";
            // 
            // txbTaskCodeFormat
            // 
            this.txbTaskCodeFormat.BorderColor = System.Drawing.Color.Red;
            this.txbTaskCodeFormat.Location = new System.Drawing.Point(290, 39);
            this.txbTaskCodeFormat.Name = "txbTaskCodeFormat";
            this.txbTaskCodeFormat.Size = new System.Drawing.Size(359, 21);
            this.txbTaskCodeFormat.TabIndex = 3;
            this.txbTaskCodeFormat.ZrDescription = null;
            this.txbTaskCodeFormat.ZrEnumType = 0;
            this.txbTaskCodeFormat.ZrExplain = null;
            this.txbTaskCodeFormat.ZrField = null;
            this.txbTaskCodeFormat.ZrFieldLength = 0;
            this.txbTaskCodeFormat.ZrFormat = null;
            this.txbTaskCodeFormat.ZrIsNotNull = false;
            this.txbTaskCodeFormat.ZrIsReadOnly = false;
            this.txbTaskCodeFormat.ZrShowLabelName = null;
            this.txbTaskCodeFormat.ZrShowMode = 0;
            this.txbTaskCodeFormat.ZrTable = null;
            this.txbTaskCodeFormat.ZrVerify = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "编号格式";
            // 
            // txbTaskCodeField
            // 
            this.txbTaskCodeField.BorderColor = System.Drawing.Color.Red;
            this.txbTaskCodeField.Location = new System.Drawing.Point(100, 39);
            this.txbTaskCodeField.Name = "txbTaskCodeField";
            this.txbTaskCodeField.Size = new System.Drawing.Size(100, 21);
            this.txbTaskCodeField.TabIndex = 1;
            this.txbTaskCodeField.Text = "SampleID";
            this.txbTaskCodeField.ZrDescription = null;
            this.txbTaskCodeField.ZrEnumType = 0;
            this.txbTaskCodeField.ZrExplain = null;
            this.txbTaskCodeField.ZrField = null;
            this.txbTaskCodeField.ZrFieldLength = 0;
            this.txbTaskCodeField.ZrFormat = null;
            this.txbTaskCodeField.ZrIsNotNull = false;
            this.txbTaskCodeField.ZrIsReadOnly = false;
            this.txbTaskCodeField.ZrShowLabelName = null;
            this.txbTaskCodeField.ZrShowMode = 0;
            this.txbTaskCodeField.ZrTable = null;
            this.txbTaskCodeField.ZrVerify = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "下发表字段名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(373, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 60;
            this.label3.Text = "自动试验开启状态：";
            this.label3.Visible = false;
            // 
            // rbtClose
            // 
            this.rbtClose.AutoSize = true;
            this.rbtClose.Checked = true;
            this.rbtClose.Location = new System.Drawing.Point(545, 45);
            this.rbtClose.Name = "rbtClose";
            this.rbtClose.Size = new System.Drawing.Size(47, 16);
            this.rbtClose.TabIndex = 59;
            this.rbtClose.TabStop = true;
            this.rbtClose.Text = "关闭";
            this.rbtClose.UseVisualStyleBackColor = true;
            this.rbtClose.Visible = false;
            // 
            // rbtOpen
            // 
            this.rbtOpen.AutoSize = true;
            this.rbtOpen.Location = new System.Drawing.Point(492, 45);
            this.rbtOpen.Name = "rbtOpen";
            this.rbtOpen.Size = new System.Drawing.Size(47, 16);
            this.rbtOpen.TabIndex = 58;
            this.rbtOpen.Text = "开启";
            this.rbtOpen.UseVisualStyleBackColor = true;
            this.rbtOpen.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(9, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(452, 12);
            this.label2.TabIndex = 57;
            this.label2.Text = "配置提示  公共信息表：t1    流程表：t2     项目表：t3     参数表：B";
            // 
            // dgvData
            // 
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ShowName,
            this.ValueFrom,
            this.ValueWhere,
            this.IsSendToTask,
            this.TaskFieldName});
            this.dgvData.Location = new System.Drawing.Point(7, 213);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.Size = new System.Drawing.Size(679, 304);
            this.dgvData.TabIndex = 54;
            // 
            // ShowName
            // 
            this.ShowName.HeaderText = "展示字段";
            this.ShowName.Name = "ShowName";
            // 
            // ValueFrom
            // 
            this.ValueFrom.HeaderText = "取值来源";
            this.ValueFrom.Name = "ValueFrom";
            this.ValueFrom.Width = 110;
            // 
            // ValueWhere
            // 
            this.ValueWhere.HeaderText = "取值条件";
            this.ValueWhere.Name = "ValueWhere";
            this.ValueWhere.Width = 200;
            // 
            // IsSendToTask
            // 
            this.IsSendToTask.HeaderText = "是否下发";
            this.IsSendToTask.Name = "IsSendToTask";
            this.IsSendToTask.Width = 70;
            // 
            // TaskFieldName
            // 
            this.TaskFieldName.HeaderText = "任务下发表字段";
            this.TaskFieldName.Name = "TaskFieldName";
            this.TaskFieldName.Width = 150;
            // 
            // FormAutoMachineSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 520);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormAutoMachineSet";
            this.Text = "检测项目自动试验设置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }

        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private ZrControl.DataGridViewEdit dgvData;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbtClose;
        private System.Windows.Forms.RadioButton rbtOpen;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZrControl.ZrDynamicTextBox txbTaskCodeFormat;
        private System.Windows.Forms.Label label5;
        private ZrControl.ZrDynamicTextBox txbTaskCodeField;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private ZrControl.ZrDynamicTextBox txbTaskCodeWhere;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShowName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueWhere;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsSendToTask;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaskFieldName;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripLabel lblCheckClass;
    }
}
