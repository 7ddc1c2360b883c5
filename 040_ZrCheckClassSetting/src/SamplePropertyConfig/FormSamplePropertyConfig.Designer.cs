using System.ComponentModel;

namespace SamplePropertyConfig
{
    partial class FormSamplePropertyConfig
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnShowTreeUser;
        private System.Windows.Forms.TextBox txbCheckClass2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnShowTree;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgvSampleInfo;
        private System.Windows.Forms.DataGridView dgvCheckItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnReset;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSample;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConfigRowID;
        private System.Windows.Forms.DataGridViewButtonColumn SampleAdd;
        private System.Windows.Forms.DataGridViewButtonColumn SampleDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowID2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkCheckItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemAlias;
        private System.Windows.Forms.DataGridViewButtonColumn SetSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThirdCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseFieldResultName;
        private System.Windows.Forms.DataGridViewComboBoxColumn Controltype;
        private System.Windows.Forms.DataGridViewTextBoxColumn CheckItemFlow;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseDays;
        private System.Windows.Forms.DataGridViewButtonColumn ColCopy;
        private System.Windows.Forms.DataGridViewButtonColumn ColAdd;
        private System.Windows.Forms.DataGridViewButtonColumn ColDel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSamplePropertyConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            label5 = new System.Windows.Forms.Label();
            txbCheckClass = new System.Windows.Forms.TextBox();
            btnShowTreeUser = new System.Windows.Forms.Button();
            btnShowTree = new System.Windows.Forms.Button();
            txbCheckClass2 = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            toolStripOperate = new System.Windows.Forms.ToolStrip();
            btnReset = new System.Windows.Forms.ToolStripButton();
            btnSave = new System.Windows.Forms.ToolStripButton();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            dgvSampleInfo = new System.Windows.Forms.DataGridView();
            RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            chkSample = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SampleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ConfigRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SampleAdd = new System.Windows.Forms.DataGridViewButtonColumn();
            SampleDel = new System.Windows.Forms.DataGridViewButtonColumn();
            dgvCheckItem = new System.Windows.Forms.DataGridView();
            dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            RowID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            chkCheckItem = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            CheckItemAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SetSelect = new System.Windows.Forms.DataGridViewButtonColumn();
            CheckName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ThirdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            UseFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            UseFieldResultName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Controltype = new System.Windows.Forms.DataGridViewComboBoxColumn();
            CheckItemFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            UseDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCopy = new System.Windows.Forms.DataGridViewButtonColumn();
            ColAdd = new System.Windows.Forms.DataGridViewButtonColumn();
            ColDel = new System.Windows.Forms.DataGridViewButtonColumn();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvSampleInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvCheckItem).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(toolStripOperate);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1294, 69);
            panel1.TabIndex = 0;
            panel1.Paint += panel1_Paint;
            // 
            // panel2
            // 
            panel2.Controls.Add(label5);
            panel2.Controls.Add(txbCheckClass);
            panel2.Controls.Add(btnShowTreeUser);
            panel2.Controls.Add(btnShowTree);
            panel2.Controls.Add(txbCheckClass2);
            panel2.Controls.Add(label1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 31);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1294, 38);
            panel2.TabIndex = 60;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(16, 12);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(77, 12);
            label5.TabIndex = 53;
            label5.Text = "综合检测项目";
            // 
            // txbCheckClass
            // 
            txbCheckClass.BackColor = System.Drawing.SystemColors.Info;
            txbCheckClass.Location = new System.Drawing.Point(100, 8);
            txbCheckClass.Name = "txbCheckClass";
            txbCheckClass.ReadOnly = true;
            txbCheckClass.Size = new System.Drawing.Size(148, 21);
            txbCheckClass.TabIndex = 54;
            // 
            // btnShowTreeUser
            // 
            btnShowTreeUser.Image = (System.Drawing.Image)resources.GetObject("btnShowTreeUser.Image");
            btnShowTreeUser.Location = new System.Drawing.Point(534, 8);
            btnShowTreeUser.Name = "btnShowTreeUser";
            btnShowTreeUser.Size = new System.Drawing.Size(36, 25);
            btnShowTreeUser.TabIndex = 58;
            btnShowTreeUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnShowTreeUser.UseVisualStyleBackColor = true;
            btnShowTreeUser.Click += btnShowTreeUser_Click;
            // 
            // btnShowTree
            // 
            btnShowTree.Image = (System.Drawing.Image)resources.GetObject("btnShowTree.Image");
            btnShowTree.Location = new System.Drawing.Point(250, 7);
            btnShowTree.Name = "btnShowTree";
            btnShowTree.Size = new System.Drawing.Size(36, 25);
            btnShowTree.TabIndex = 55;
            btnShowTree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnShowTree.UseVisualStyleBackColor = true;
            btnShowTree.Click += btnShowTree_Click;
            // 
            // txbCheckClass2
            // 
            txbCheckClass2.BackColor = System.Drawing.SystemColors.Info;
            txbCheckClass2.Location = new System.Drawing.Point(384, 9);
            txbCheckClass2.Name = "txbCheckClass2";
            txbCheckClass2.ReadOnly = true;
            txbCheckClass2.Size = new System.Drawing.Size(148, 21);
            txbCheckClass2.TabIndex = 57;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(301, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 56;
            label1.Text = "平台检测项目";
            // 
            // toolStripOperate
            // 
            toolStripOperate.AutoSize = false;
            toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnReset, btnSave });
            toolStripOperate.Location = new System.Drawing.Point(0, 0);
            toolStripOperate.Name = "toolStripOperate";
            toolStripOperate.Size = new System.Drawing.Size(1294, 31);
            toolStripOperate.TabIndex = 59;
            toolStripOperate.Text = "toolStrip1";
            // 
            // btnReset
            // 
            btnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(44, 28);
            btnReset.Text = "重置";
            btnReset.Click += btnReset_Click;
            // 
            // btnSave
            // 
            btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(44, 28);
            btnSave.Text = "保存";
            btnSave.Click += btnSave_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 69);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(dgvSampleInfo);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(dgvCheckItem);
            splitContainer1.Size = new System.Drawing.Size(1294, 577);
            splitContainer1.SplitterDistance = 367;
            splitContainer1.TabIndex = 2;
            // 
            // dgvSampleInfo
            // 
            dgvSampleInfo.AllowUserToAddRows = false;
            dgvSampleInfo.AllowUserToDeleteRows = false;
            dgvSampleInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvSampleInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { RowID, chkSample, Description, SampleName, ConfigRowID, SampleAdd, SampleDel });
            dgvSampleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvSampleInfo.Location = new System.Drawing.Point(0, 0);
            dgvSampleInfo.Name = "dgvSampleInfo";
            dgvSampleInfo.RowHeadersVisible = false;
            dgvSampleInfo.RowTemplate.Height = 23;
            dgvSampleInfo.Size = new System.Drawing.Size(367, 577);
            dgvSampleInfo.TabIndex = 0;
            dgvSampleInfo.CellClick += dgvSampleInfo_CellClick;
            dgvSampleInfo.CellContentClick += dgvSampleInfo_CellContentClick;
            dgvSampleInfo.CellLeave += dgvSampleInfo_CellLeave;
            dgvSampleInfo.KeyUp += dgvSampleInfo_KeyUp;
            // 
            // RowID
            // 
            RowID.DataPropertyName = "RowID";
            RowID.HeaderText = "RowID";
            RowID.Name = "RowID";
            RowID.Visible = false;
            // 
            // chkSample
            // 
            chkSample.DataPropertyName = "chkSample";
            chkSample.HeaderText = "是否上传";
            chkSample.Name = "chkSample";
            chkSample.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            chkSample.Width = 80;
            // 
            // Description
            // 
            Description.DataPropertyName = "Description";
            Description.HeaderText = "样品信息";
            Description.Name = "Description";
            Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SampleName
            // 
            SampleName.DataPropertyName = "UseFieldName";
            SampleName.HeaderText = "平台样品名称";
            SampleName.Name = "SampleName";
            SampleName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ConfigRowID
            // 
            ConfigRowID.DataPropertyName = "configRowID";
            ConfigRowID.HeaderText = "ConfigRowID";
            ConfigRowID.Name = "ConfigRowID";
            ConfigRowID.Visible = false;
            // 
            // SampleAdd
            // 
            SampleAdd.DataPropertyName = "SampleAdd";
            SampleAdd.HeaderText = "";
            SampleAdd.Name = "SampleAdd";
            SampleAdd.Width = 40;
            // 
            // SampleDel
            // 
            SampleDel.DataPropertyName = "SampleDel";
            SampleDel.HeaderText = "";
            SampleDel.Name = "SampleDel";
            SampleDel.Width = 40;
            // 
            // dgvCheckItem
            // 
            dgvCheckItem.AllowUserToAddRows = false;
            dgvCheckItem.AllowUserToDeleteRows = false;
            dgvCheckItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCheckItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { RowID2, chkCheckItem, CheckItemAlias, SetSelect, CheckName, ThirdCode, UseFieldName, UseFieldResultName, Controltype, CheckItemFlow, UseDays, ColCopy, ColAdd, ColDel });
            dgvCheckItem.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvCheckItem.Location = new System.Drawing.Point(0, 0);
            dgvCheckItem.Name = "dgvCheckItem";
            dgvCheckItem.RowHeadersVisible = false;
            dgvCheckItem.RowTemplate.Height = 23;
            dgvCheckItem.Size = new System.Drawing.Size(923, 577);
            dgvCheckItem.TabIndex = 0;
            dgvCheckItem.CellClick += dgvCheckItem_CellClick;
            dgvCheckItem.CellDoubleClick += dgvCheckItem_CellDoubleClick;
            dgvCheckItem.CellLeave += dgvCheckItem_CellMouseLeave;
            dgvCheckItem.DataBindingComplete += dgvCheckItem_DataBindingComplete;
            dgvCheckItem.DataError += dgvCheckItem_DataError;
            dgvCheckItem.Click += dgvCheckItem_Click;
            dgvCheckItem.KeyUp += dgvCheckItem_KeyUp;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            dataGridViewCheckBoxColumn1.HeaderText = "是否上传";
            dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewCheckBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "RowID";
            dataGridViewTextBoxColumn1.HeaderText = "RowID";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "Description";
            dataGridViewTextBoxColumn2.HeaderText = "样品信息";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "UseFieldName";
            dataGridViewTextBoxColumn3.HeaderText = "平台样品名称";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.DataPropertyName = "configRowID";
            dataGridViewTextBoxColumn4.HeaderText = "ConfigRowID";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.HeaderText = "RowID2";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.DataPropertyName = "CheckItemAlias";
            dataGridViewTextBoxColumn6.HeaderText = "系统参数名称";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.DataPropertyName = "CheckName";
            dataGridViewTextBoxColumn7.HeaderText = "平台参数名称";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.DataPropertyName = "ThirdCode";
            dataGridViewTextBoxColumn8.HeaderText = "平台参数编码";
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.DataPropertyName = "UseFieldName";
            dataGridViewTextBoxColumn9.HeaderText = "结果值";
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.DataPropertyName = "UseFieldResultName";
            dataGridViewTextBoxColumn10.HeaderText = "单项判定";
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RowID2
            // 
            RowID2.DataPropertyName = "RowID";
            RowID2.HeaderText = "RowID2";
            RowID2.Name = "RowID2";
            RowID2.Visible = false;
            // 
            // chkCheckItem
            // 
            chkCheckItem.DataPropertyName = "chkItem";
            chkCheckItem.HeaderText = "是否上传";
            chkCheckItem.Name = "chkCheckItem";
            // 
            // CheckItemAlias
            // 
            CheckItemAlias.DataPropertyName = "CheckItemAlias";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            CheckItemAlias.DefaultCellStyle = dataGridViewCellStyle1;
            CheckItemAlias.HeaderText = "系统参数名称";
            CheckItemAlias.Name = "CheckItemAlias";
            CheckItemAlias.ReadOnly = true;
            // 
            // SetSelect
            // 
            SetSelect.DataPropertyName = "SetSelect";
            SetSelect.HeaderText = "平台参数对照";
            SetSelect.Name = "SetSelect";
            SetSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // CheckName
            // 
            CheckName.DataPropertyName = "CheckName";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            CheckName.DefaultCellStyle = dataGridViewCellStyle2;
            CheckName.HeaderText = "平台参数名称";
            CheckName.Name = "CheckName";
            CheckName.ReadOnly = true;
            CheckName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            CheckName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ThirdCode
            // 
            ThirdCode.DataPropertyName = "ThirdCode";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            ThirdCode.DefaultCellStyle = dataGridViewCellStyle3;
            ThirdCode.HeaderText = "平台参数编码";
            ThirdCode.Name = "ThirdCode";
            ThirdCode.ReadOnly = true;
            ThirdCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ThirdCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UseFieldName
            // 
            UseFieldName.DataPropertyName = "UseFieldName";
            UseFieldName.HeaderText = "结果值";
            UseFieldName.Name = "UseFieldName";
            UseFieldName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            UseFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UseFieldResultName
            // 
            UseFieldResultName.DataPropertyName = "UseFieldResultName";
            UseFieldResultName.HeaderText = "单项判定";
            UseFieldResultName.Name = "UseFieldResultName";
            UseFieldResultName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            UseFieldResultName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Controltype
            // 
            Controltype.DataPropertyName = "Controltype";
            Controltype.HeaderText = "获取方式";
            Controltype.Name = "Controltype";
            Controltype.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Controltype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CheckItemFlow
            // 
            CheckItemFlow.DataPropertyName = "CheckItemFlow";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            CheckItemFlow.DefaultCellStyle = dataGridViewCellStyle4;
            CheckItemFlow.HeaderText = "涉及龄期";
            CheckItemFlow.Name = "CheckItemFlow";
            CheckItemFlow.ReadOnly = true;
            // 
            // UseDays
            // 
            UseDays.DataPropertyName = "UseDays";
            UseDays.HeaderText = "龄期";
            UseDays.Name = "UseDays";
            // 
            // ColCopy
            // 
            ColCopy.DataPropertyName = "ColCopy";
            ColCopy.FillWeight = 40F;
            ColCopy.HeaderText = "";
            ColCopy.Name = "ColCopy";
            ColCopy.Text = "复制";
            ColCopy.Width = 40;
            // 
            // ColAdd
            // 
            ColAdd.DataPropertyName = "ColAdd";
            ColAdd.HeaderText = "";
            ColAdd.Name = "ColAdd";
            ColAdd.Text = "新增";
            ColAdd.Visible = false;
            ColAdd.Width = 40;
            // 
            // ColDel
            // 
            ColDel.DataPropertyName = "ColDel";
            ColDel.FillWeight = 40F;
            ColDel.HeaderText = "";
            ColDel.Name = "ColDel";
            ColDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            ColDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            ColDel.Text = "删除";
            ColDel.Width = 40;
            // 
            // FormSamplePropertyConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1294, 646);
            Controls.Add(splitContainer1);
            Controls.Add(panel1);
            Location = new System.Drawing.Point(0, 0);
            Name = "FormSamplePropertyConfig";
            Text = "一体化平台对接界面";
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            toolStripOperate.ResumeLayout(false);
            toolStripOperate.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvSampleInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvCheckItem).EndInit();
            ResumeLayout(false);
        }
    }
}
