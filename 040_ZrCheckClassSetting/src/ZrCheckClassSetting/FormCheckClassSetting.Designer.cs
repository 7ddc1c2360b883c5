namespace ZrCheckClassSetting
{
    partial class FormCheckClassSetting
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.ZRCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StandradCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CheckClassType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TestPersonCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChargeMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsGather = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsReportAlert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TableNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DllFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnBatchEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.结论展示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.pdf固定书签位置设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.检测工作时效定额配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.检测项目其他设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.附件项目私有字段对照ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.海迈平台检测项目设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1170, 533);
            this.panel2.TabIndex = 63;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1170, 533);
            this.splitContainer1.SplitterDistance = 273;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 68;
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
            this.lorvoVel1.Margin = new System.Windows.Forms.Padding(2);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(273, 533);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ZRCode,
            this.StandradCode,
            this.CheckClassName,
            this.Status,
            this.CheckClassType,
            this.TestPersonCount,
            this.ChargeMode,
            this.IsGather,
            this.IsReportAlert,
            this.TableNames,
            this.DllFileName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(2, 30);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(897, 500);
            this.dgvData.TabIndex = 60;
            // 
            // ZRCode
            // 
            this.ZRCode.HeaderText = "中润标准编码";
            this.ZRCode.Name = "ZRCode";
            this.ZRCode.ReadOnly = true;
            // 
            // StandradCode
            // 
            this.StandradCode.HeaderText = "规范标准编码";
            this.StandradCode.Name = "StandradCode";
            this.StandradCode.ReadOnly = true;
            // 
            // CheckClassName
            // 
            this.CheckClassName.HeaderText = "检测项目名称";
            this.CheckClassName.Name = "CheckClassName";
            this.CheckClassName.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.HeaderText = "状态";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // CheckClassType
            // 
            this.CheckClassType.HeaderText = "检测类别";
            this.CheckClassType.Name = "CheckClassType";
            this.CheckClassType.ReadOnly = true;
            // 
            // TestPersonCount
            // 
            this.TestPersonCount.HeaderText = "试验人数";
            this.TestPersonCount.Name = "TestPersonCount";
            this.TestPersonCount.ReadOnly = true;
            this.TestPersonCount.Visible = false;
            // 
            // ChargeMode
            // 
            this.ChargeMode.HeaderText = "收费方式";
            this.ChargeMode.Name = "ChargeMode";
            this.ChargeMode.ReadOnly = true;
            // 
            // IsGather
            // 
            this.IsGather.HeaderText = "试验采集";
            this.IsGather.Name = "IsGather";
            this.IsGather.ReadOnly = true;
            // 
            // IsReportAlert
            // 
            this.IsReportAlert.HeaderText = "报告提醒";
            this.IsReportAlert.Name = "IsReportAlert";
            this.IsReportAlert.ReadOnly = true;
            // 
            // TableNames
            // 
            this.TableNames.HeaderText = "表名";
            this.TableNames.Name = "TableNames";
            this.TableNames.ReadOnly = true;
            this.TableNames.Visible = false;
            // 
            // DllFileName
            // 
            this.DllFileName.HeaderText = "dll文件名";
            this.DllFileName.Name = "DllFileName";
            this.DllFileName.ReadOnly = true;
            this.DllFileName.Visible = false;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnEdit,
            this.btnBatchEdit,
            this.toolStripDropDownButton1});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(894, 28);
            this.toolStripOperate.TabIndex = 59;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(44, 25);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(44, 25);
            this.btnEdit.Text = "编辑";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnBatchEdit
            // 
            this.btnBatchEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBatchEdit.Name = "btnBatchEdit";
            this.btnBatchEdit.Size = new System.Drawing.Size(76, 25);
            this.btnBatchEdit.Text = "批量编辑";
            this.btnBatchEdit.Click += new System.EventHandler(this.btnBatchEdit_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.结论展示ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.pdf固定书签位置设置ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.检测工作时效定额配置ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.检测项目其他设置ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.附件项目私有字段对照ToolStripMenuItem,
            this.toolStripSeparator1,
            this.海迈平台检测项目设置ToolStripMenuItem});
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(53, 25);
            this.toolStripDropDownButton1.Text = "其他";
            // 
            // 结论展示ToolStripMenuItem
            // 
            this.结论展示ToolStripMenuItem.Name = "结论展示ToolStripMenuItem";
            this.结论展示ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.结论展示ToolStripMenuItem.Text = "总结论提示设置";
            this.结论展示ToolStripMenuItem.Click += new System.EventHandler(this.结论展示ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(233, 6);
            // 
            // pdf固定书签位置设置ToolStripMenuItem
            // 
            this.pdf固定书签位置设置ToolStripMenuItem.Name = "pdf固定书签位置设置ToolStripMenuItem";
            this.pdf固定书签位置设置ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.pdf固定书签位置设置ToolStripMenuItem.Text = "pdf固定书签设置";
            this.pdf固定书签位置设置ToolStripMenuItem.Click += new System.EventHandler(this.pdf固定书签位置设置ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(233, 6);
            // 
            // 检测工作时效定额配置ToolStripMenuItem
            // 
            this.检测工作时效定额配置ToolStripMenuItem.Name = "检测工作时效定额配置ToolStripMenuItem";
            this.检测工作时效定额配置ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.检测工作时效定额配置ToolStripMenuItem.Text = "检测工作时效定额配置";
            this.检测工作时效定额配置ToolStripMenuItem.Click += new System.EventHandler(this.检测工作时效定额配置ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(233, 6);
            // 
            // 检测项目其他设置ToolStripMenuItem
            // 
            this.检测项目其他设置ToolStripMenuItem.Name = "检测项目其他设置ToolStripMenuItem";
            this.检测项目其他设置ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.检测项目其他设置ToolStripMenuItem.Text = "检测项目其他设置";
            this.检测项目其他设置ToolStripMenuItem.Click += new System.EventHandler(this.检测项目其他设置ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(233, 6);
            // 
            // 附件项目私有字段对照ToolStripMenuItem
            // 
            this.附件项目私有字段对照ToolStripMenuItem.Name = "附件项目私有字段对照ToolStripMenuItem";
            this.附件项目私有字段对照ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.附件项目私有字段对照ToolStripMenuItem.Text = "附件项目私有字段对照";
            this.附件项目私有字段对照ToolStripMenuItem.Click += new System.EventHandler(this.附件项目私有字段对照ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(233, 6);
            // 
            // 海迈平台检测项目设置ToolStripMenuItem
            // 
            this.海迈平台检测项目设置ToolStripMenuItem.Name = "海迈平台检测项目设置ToolStripMenuItem";
            this.海迈平台检测项目设置ToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.海迈平台检测项目设置ToolStripMenuItem.Text = "海迈平台检测项目设置";
            this.海迈平台检测项目设置ToolStripMenuItem.Click += new System.EventHandler(this.海迈平台检测项目设置ToolStripMenuItem_Click);
            // 
            // FormCheckClassSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1170, 533);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormCheckClassSetting";
            this.Text = "检测项目设置";
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.ToolStripButton btnBatchEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZRCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn StandradCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckClassType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TestPersonCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChargeMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsGather;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsReportAlert;
        private System.Windows.Forms.DataGridViewTextBoxColumn TableNames;
        private System.Windows.Forms.DataGridViewTextBoxColumn DllFileName;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem 结论展示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pdf固定书签位置设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 检测工作时效定额配置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 检测项目其他设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 附件项目私有字段对照ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 海迈平台检测项目设置ToolStripMenuItem;

    }
}
