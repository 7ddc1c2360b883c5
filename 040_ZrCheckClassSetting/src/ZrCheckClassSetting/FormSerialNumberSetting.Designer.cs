namespace ZrCheckClassSetting
{
    partial class FormSerialNumberSetting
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle70 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle71 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle72 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle73 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvSampleID = new ZrControl.DataGridViewEdit(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvReportID = new ZrControl.DataGridViewEdit(this.components);
            this.colNameReportID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsShareReportID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbReportID_Mode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbReportID_Prefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbReportID_HaveYear = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmbReportID_YearLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbReportID_Division1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbReportID_HaveMonth = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txbReportID_Division2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbReportID_HaveDay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txbReportID_Division3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbReportID_SerialMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cmbReportID_SerialLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbReportID_Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbReportID_Suffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbRestartSerialReportID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvTrustID = new System.Windows.Forms.DataGridView();
            this.TrustID_CKName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbTrustID_Prefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zrcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isdel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrustID_HaveYear = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TrustID_YearLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbTrustID_Division1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrustID_HaveMonth = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txbTrustID_Division2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrustID_HaveDay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txbTrustID_Division3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbTrustID_SerialMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TrustID_SerialLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbTrustID_Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbTrustID_Suffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbRestartSerialTrustID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvRecordID = new ZrControl.DataGridViewEdit(this.components);
            this.RecordID_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbRecordID_Mode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbRecordID_Prefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID_ZrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID_HaveYear = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmbRecordID_YearLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbRecordID_Division1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID_HaveMonth = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txbRecordID_Division2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID_HaveDay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txbRecordID_Division3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbRecordID_SerialMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cmbRecordID_SerialLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbRecordID_Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbRecordID_Suffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RestartSerialRecordID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn7 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn8 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn9 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn10 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colNameSampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsShareSampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbSampleID_Mode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbSampleID_Prefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbSampleID_HaveYear = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmbSampleID_YearLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbSampleID_Division1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbSampleID_HaveMonth = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txbSampleID_Division2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbSampleID_HaveDay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.txbSampleID_Division3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbSampleID_SerialMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cmbSampleID_SerialLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.txbSampleID_Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbSampleID_Suffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbRestartSerialSampleID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSampleID)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReportID)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustID)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecordID)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.toolStripMenuItem1.Text = "流水号全部依此设置";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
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
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1147, 515);
            this.splitContainer1.SplitterDistance = 226;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 64;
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
            this.lorvoVel1.Margin = new System.Windows.Forms.Padding(49);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(226, 515);
            this.lorvoVel1.TabIndex = 2;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(108, 28);
            this.tabControl1.Location = new System.Drawing.Point(0, 35);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(918, 480);
            this.tabControl1.TabIndex = 65;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvSampleID);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 32);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(910, 444);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "样品编号生成方式";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvSampleID
            // 
            this.dgvSampleID.AllowUserToAddRows = false;
            this.dgvSampleID.AllowUserToDeleteRows = false;
            this.dgvSampleID.AllowUserToOrderColumns = true;
            this.dgvSampleID.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgvSampleID.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSampleID.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSampleID.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvSampleID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSampleID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSampleID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSampleID.ColumnHeadersHeight = 30;
            this.dgvSampleID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNameSampleID,
            this.IsShareSampleID,
            this.cmbSampleID_Mode,
            this.txbSampleID_Prefix,
            this.ckbSampleID_HaveYear,
            this.cmbSampleID_YearLength,
            this.txbSampleID_Division1,
            this.ckbSampleID_HaveMonth,
            this.txbSampleID_Division2,
            this.ckbSampleID_HaveDay,
            this.txbSampleID_Division3,
            this.cmbSampleID_SerialMode,
            this.cmbSampleID_SerialLength,
            this.txbSampleID_Start,
            this.txbSampleID_Suffix,
            this.ckbRestartSerialSampleID});
            this.dgvSampleID.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSampleID.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSampleID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSampleID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSampleID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvSampleID.GridColor = System.Drawing.Color.LightGray;
            this.dgvSampleID.Location = new System.Drawing.Point(0, 33);
            this.dgvSampleID.Margin = new System.Windows.Forms.Padding(49);
            this.dgvSampleID.MultiSelect = false;
            this.dgvSampleID.Name = "dgvSampleID";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSampleID.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSampleID.RowHeadersVisible = false;
            this.dgvSampleID.RowHeadersWidth = 40;
            this.dgvSampleID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSampleID.RowTemplate.Height = 21;
            this.dgvSampleID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSampleID.Size = new System.Drawing.Size(910, 411);
            this.dgvSampleID.TabIndex = 65;
            this.dgvSampleID.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSampleID_DataError);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(910, 33);
            this.label2.TabIndex = 66;
            this.label2.Text = "                     注意：标识为共用流水号时，流水号的相关设置无效（流水号方式、位数、初始值、重新计数），请到共用流水号界面设置";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvReportID);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Location = new System.Drawing.Point(4, 32);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(910, 444);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "报告编号生成方式";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvReportID
            // 
            this.dgvReportID.AllowUserToAddRows = false;
            this.dgvReportID.AllowUserToDeleteRows = false;
            this.dgvReportID.AllowUserToOrderColumns = true;
            this.dgvReportID.AllowUserToResizeColumns = false;
            this.dgvReportID.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgvReportID.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvReportID.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvReportID.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvReportID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvReportID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReportID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvReportID.ColumnHeadersHeight = 30;
            this.dgvReportID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNameReportID,
            this.IsShareReportID,
            this.cmbReportID_Mode,
            this.txbReportID_Prefix,
            this.ckbReportID_HaveYear,
            this.cmbReportID_YearLength,
            this.txbReportID_Division1,
            this.ckbReportID_HaveMonth,
            this.txbReportID_Division2,
            this.ckbReportID_HaveDay,
            this.txbReportID_Division3,
            this.cmbReportID_SerialMode,
            this.cmbReportID_SerialLength,
            this.txbReportID_Start,
            this.txbReportID_Suffix,
            this.ckbRestartSerialReportID});
            this.dgvReportID.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReportID.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvReportID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReportID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvReportID.EnableHeadersVisualStyles = false;
            this.dgvReportID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvReportID.GridColor = System.Drawing.Color.LightGray;
            this.dgvReportID.Location = new System.Drawing.Point(0, 49);
            this.dgvReportID.Margin = new System.Windows.Forms.Padding(49);
            this.dgvReportID.MultiSelect = false;
            this.dgvReportID.Name = "dgvReportID";
            this.dgvReportID.ReadOnly = true;
            this.dgvReportID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReportID.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvReportID.RowHeadersVisible = false;
            this.dgvReportID.RowHeadersWidth = 25;
            this.dgvReportID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvReportID.RowTemplate.Height = 21;
            this.dgvReportID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReportID.Size = new System.Drawing.Size(910, 395);
            this.dgvReportID.TabIndex = 64;
            this.dgvReportID.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvReportID_DataError);
            // 
            // colNameReportID
            // 
            this.colNameReportID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNameReportID.DataPropertyName = "CheckClassName";
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            this.colNameReportID.DefaultCellStyle = dataGridViewCellStyle9;
            this.colNameReportID.HeaderText = "项目名称";
            this.colNameReportID.MinimumWidth = 120;
            this.colNameReportID.Name = "colNameReportID";
            this.colNameReportID.ReadOnly = true;
            this.colNameReportID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colNameReportID.Width = 120;
            // 
            // IsShareReportID
            // 
            this.IsShareReportID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            this.IsShareReportID.DefaultCellStyle = dataGridViewCellStyle10;
            this.IsShareReportID.HeaderText = "共用流水号";
            this.IsShareReportID.Name = "IsShareReportID";
            this.IsShareReportID.ReadOnly = true;
            this.IsShareReportID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cmbReportID_Mode
            // 
            this.cmbReportID_Mode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbReportID_Mode.DataPropertyName = "ReportID_Mode";
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            this.cmbReportID_Mode.DefaultCellStyle = dataGridViewCellStyle11;
            this.cmbReportID_Mode.HeaderText = "报告编号生成方式";
            this.cmbReportID_Mode.MinimumWidth = 150;
            this.cmbReportID_Mode.Name = "cmbReportID_Mode";
            this.cmbReportID_Mode.ReadOnly = true;
            this.cmbReportID_Mode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbReportID_Mode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbReportID_Mode.Width = 150;
            // 
            // txbReportID_Prefix
            // 
            this.txbReportID_Prefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbReportID_Prefix.DataPropertyName = "ReportID_Prefix";
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            this.txbReportID_Prefix.DefaultCellStyle = dataGridViewCellStyle12;
            this.txbReportID_Prefix.HeaderText = "前缀";
            this.txbReportID_Prefix.MinimumWidth = 60;
            this.txbReportID_Prefix.Name = "txbReportID_Prefix";
            this.txbReportID_Prefix.ReadOnly = true;
            this.txbReportID_Prefix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbReportID_Prefix.Width = 60;
            // 
            // ckbReportID_HaveYear
            // 
            this.ckbReportID_HaveYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbReportID_HaveYear.DataPropertyName = "ReportID_HaveYear";
            this.ckbReportID_HaveYear.HeaderText = "包含年份";
            this.ckbReportID_HaveYear.MinimumWidth = 80;
            this.ckbReportID_HaveYear.Name = "ckbReportID_HaveYear";
            this.ckbReportID_HaveYear.ReadOnly = true;
            this.ckbReportID_HaveYear.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ckbReportID_HaveYear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ckbReportID_HaveYear.Width = 80;
            // 
            // cmbReportID_YearLength
            // 
            this.cmbReportID_YearLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbReportID_YearLength.DataPropertyName = "ReportID_YearLength";
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            this.cmbReportID_YearLength.DefaultCellStyle = dataGridViewCellStyle13;
            this.cmbReportID_YearLength.HeaderText = "年份位数";
            this.cmbReportID_YearLength.MinimumWidth = 80;
            this.cmbReportID_YearLength.Name = "cmbReportID_YearLength";
            this.cmbReportID_YearLength.ReadOnly = true;
            this.cmbReportID_YearLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbReportID_YearLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbReportID_YearLength.Width = 80;
            // 
            // txbReportID_Division1
            // 
            this.txbReportID_Division1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbReportID_Division1.DataPropertyName = "ReportID_Division1";
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            this.txbReportID_Division1.DefaultCellStyle = dataGridViewCellStyle14;
            this.txbReportID_Division1.HeaderText = "分隔符";
            this.txbReportID_Division1.MinimumWidth = 80;
            this.txbReportID_Division1.Name = "txbReportID_Division1";
            this.txbReportID_Division1.ReadOnly = true;
            this.txbReportID_Division1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbReportID_Division1.Width = 80;
            // 
            // ckbReportID_HaveMonth
            // 
            this.ckbReportID_HaveMonth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbReportID_HaveMonth.DataPropertyName = "ReportID_HaveMonth";
            this.ckbReportID_HaveMonth.HeaderText = "包含月份";
            this.ckbReportID_HaveMonth.MinimumWidth = 80;
            this.ckbReportID_HaveMonth.Name = "ckbReportID_HaveMonth";
            this.ckbReportID_HaveMonth.ReadOnly = true;
            this.ckbReportID_HaveMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ckbReportID_HaveMonth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ckbReportID_HaveMonth.Width = 80;
            // 
            // txbReportID_Division2
            // 
            this.txbReportID_Division2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbReportID_Division2.DataPropertyName = "ReportID_Division2";
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            this.txbReportID_Division2.DefaultCellStyle = dataGridViewCellStyle15;
            this.txbReportID_Division2.HeaderText = "分隔符";
            this.txbReportID_Division2.MinimumWidth = 80;
            this.txbReportID_Division2.Name = "txbReportID_Division2";
            this.txbReportID_Division2.ReadOnly = true;
            this.txbReportID_Division2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbReportID_Division2.Width = 80;
            // 
            // ckbReportID_HaveDay
            // 
            this.ckbReportID_HaveDay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbReportID_HaveDay.DataPropertyName = "ReportID_HaveDay";
            this.ckbReportID_HaveDay.HeaderText = "包含日期";
            this.ckbReportID_HaveDay.MinimumWidth = 80;
            this.ckbReportID_HaveDay.Name = "ckbReportID_HaveDay";
            this.ckbReportID_HaveDay.ReadOnly = true;
            this.ckbReportID_HaveDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ckbReportID_HaveDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ckbReportID_HaveDay.Width = 80;
            // 
            // txbReportID_Division3
            // 
            this.txbReportID_Division3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbReportID_Division3.DataPropertyName = "ReportID_Division3";
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            this.txbReportID_Division3.DefaultCellStyle = dataGridViewCellStyle16;
            this.txbReportID_Division3.HeaderText = "分隔符";
            this.txbReportID_Division3.MinimumWidth = 80;
            this.txbReportID_Division3.Name = "txbReportID_Division3";
            this.txbReportID_Division3.ReadOnly = true;
            this.txbReportID_Division3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txbReportID_Division3.Width = 80;
            // 
            // cmbReportID_SerialMode
            // 
            this.cmbReportID_SerialMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbReportID_SerialMode.DataPropertyName = "ReportID_SerialMode";
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            this.cmbReportID_SerialMode.DefaultCellStyle = dataGridViewCellStyle17;
            this.cmbReportID_SerialMode.HeaderText = "流水号方式";
            this.cmbReportID_SerialMode.MinimumWidth = 100;
            this.cmbReportID_SerialMode.Name = "cmbReportID_SerialMode";
            this.cmbReportID_SerialMode.ReadOnly = true;
            this.cmbReportID_SerialMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbReportID_SerialMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cmbReportID_SerialLength
            // 
            this.cmbReportID_SerialLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbReportID_SerialLength.DataPropertyName = "ReportID_SerialLength";
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            this.cmbReportID_SerialLength.DefaultCellStyle = dataGridViewCellStyle18;
            this.cmbReportID_SerialLength.HeaderText = "流水号位数";
            this.cmbReportID_SerialLength.MinimumWidth = 100;
            this.cmbReportID_SerialLength.Name = "cmbReportID_SerialLength";
            this.cmbReportID_SerialLength.ReadOnly = true;
            this.cmbReportID_SerialLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbReportID_SerialLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // txbReportID_Start
            // 
            this.txbReportID_Start.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbReportID_Start.DataPropertyName = "ReportID_Start";
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
            this.txbReportID_Start.DefaultCellStyle = dataGridViewCellStyle19;
            this.txbReportID_Start.HeaderText = "流水号初始值";
            this.txbReportID_Start.MinimumWidth = 100;
            this.txbReportID_Start.Name = "txbReportID_Start";
            this.txbReportID_Start.ReadOnly = true;
            this.txbReportID_Start.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // txbReportID_Suffix
            // 
            this.txbReportID_Suffix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbReportID_Suffix.DataPropertyName = "ReportID_Suffix";
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            this.txbReportID_Suffix.DefaultCellStyle = dataGridViewCellStyle20;
            this.txbReportID_Suffix.HeaderText = "后缀";
            this.txbReportID_Suffix.MinimumWidth = 60;
            this.txbReportID_Suffix.Name = "txbReportID_Suffix";
            this.txbReportID_Suffix.ReadOnly = true;
            this.txbReportID_Suffix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbReportID_Suffix.Width = 60;
            // 
            // ckbRestartSerialReportID
            // 
            this.ckbRestartSerialReportID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbRestartSerialReportID.DataPropertyName = "RestartSerialReportID";
            this.ckbRestartSerialReportID.HeaderText = "重新计数";
            this.ckbRestartSerialReportID.Name = "ckbRestartSerialReportID";
            this.ckbRestartSerialReportID.ReadOnly = true;
            this.ckbRestartSerialReportID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(910, 49);
            this.label1.TabIndex = 65;
            this.label1.Text = "                     注意：报告编号设置为 取样品编号 的时候，只需设置前缀与后缀，其他设置无效\r\n                     注意：标识为共用流水号时，流水号的相关设置无效（流水号方式、位数、初始值、重新计数），请到共用流水号界面设置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvTrustID);
            this.tabPage3.Location = new System.Drawing.Point(4, 32);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(910, 444);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "委托编号生成方式";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgvTrustID
            // 
            this.dgvTrustID.AllowUserToAddRows = false;
            this.dgvTrustID.AllowUserToDeleteRows = false;
            this.dgvTrustID.AllowUserToOrderColumns = true;
            this.dgvTrustID.AllowUserToResizeColumns = false;
            this.dgvTrustID.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgvTrustID.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvTrustID.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTrustID.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvTrustID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTrustID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTrustID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvTrustID.ColumnHeadersHeight = 30;
            this.dgvTrustID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TrustID_CKName,
            this.txbTrustID_Prefix,
            this.RowID,
            this.zrcode,
            this.isdel,
            this.TrustID_HaveYear,
            this.TrustID_YearLength,
            this.txbTrustID_Division1,
            this.TrustID_HaveMonth,
            this.txbTrustID_Division2,
            this.TrustID_HaveDay,
            this.txbTrustID_Division3,
            this.cmbTrustID_SerialMode,
            this.TrustID_SerialLength,
            this.txbTrustID_Start,
            this.txbTrustID_Suffix,
            this.ckbRestartSerialTrustID});
            this.dgvTrustID.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTrustID.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvTrustID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrustID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTrustID.EnableHeadersVisualStyles = false;
            this.dgvTrustID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvTrustID.GridColor = System.Drawing.Color.LightGray;
            this.dgvTrustID.Location = new System.Drawing.Point(0, 0);
            this.dgvTrustID.Margin = new System.Windows.Forms.Padding(0);
            this.dgvTrustID.MultiSelect = false;
            this.dgvTrustID.Name = "dgvTrustID";
            this.dgvTrustID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTrustID.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvTrustID.RowHeadersVisible = false;
            this.dgvTrustID.RowHeadersWidth = 25;
            this.dgvTrustID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTrustID.RowTemplate.Height = 21;
            this.dgvTrustID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvTrustID.Size = new System.Drawing.Size(910, 444);
            this.dgvTrustID.TabIndex = 65;
            this.dgvTrustID.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTrustID_DataError);
            // 
            // TrustID_CKName
            // 
            this.TrustID_CKName.DataPropertyName = "Name";
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TrustID_CKName.DefaultCellStyle = dataGridViewCellStyle25;
            this.TrustID_CKName.HeaderText = "项目名称";
            this.TrustID_CKName.Name = "TrustID_CKName";
            this.TrustID_CKName.ReadOnly = true;
            // 
            // txbTrustID_Prefix
            // 
            this.txbTrustID_Prefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbTrustID_Prefix.DataPropertyName = "TrustID_Prefix";
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.Black;
            this.txbTrustID_Prefix.DefaultCellStyle = dataGridViewCellStyle26;
            this.txbTrustID_Prefix.HeaderText = "前缀";
            this.txbTrustID_Prefix.MinimumWidth = 60;
            this.txbTrustID_Prefix.Name = "txbTrustID_Prefix";
            this.txbTrustID_Prefix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbTrustID_Prefix.Width = 60;
            // 
            // RowID
            // 
            this.RowID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RowID.DataPropertyName = "RowID";
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RowID.Visible = false;
            // 
            // zrcode
            // 
            this.zrcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.zrcode.DataPropertyName = "ZrCode";
            this.zrcode.HeaderText = "ZrCode";
            this.zrcode.Name = "zrcode";
            this.zrcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.zrcode.Visible = false;
            // 
            // isdel
            // 
            this.isdel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.isdel.DataPropertyName = "IsDel";
            this.isdel.HeaderText = "isdel";
            this.isdel.Name = "isdel";
            this.isdel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isdel.Visible = false;
            // 
            // TrustID_HaveYear
            // 
            this.TrustID_HaveYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TrustID_HaveYear.DataPropertyName = "TrustID_HaveYear";
            this.TrustID_HaveYear.HeaderText = "包含年份";
            this.TrustID_HaveYear.MinimumWidth = 80;
            this.TrustID_HaveYear.Name = "TrustID_HaveYear";
            this.TrustID_HaveYear.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TrustID_HaveYear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TrustID_HaveYear.Width = 80;
            // 
            // TrustID_YearLength
            // 
            this.TrustID_YearLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TrustID_YearLength.DataPropertyName = "TrustID_YearLength";
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Black;
            this.TrustID_YearLength.DefaultCellStyle = dataGridViewCellStyle27;
            this.TrustID_YearLength.HeaderText = "年份位数";
            this.TrustID_YearLength.MinimumWidth = 80;
            this.TrustID_YearLength.Name = "TrustID_YearLength";
            this.TrustID_YearLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TrustID_YearLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TrustID_YearLength.Width = 80;
            // 
            // txbTrustID_Division1
            // 
            this.txbTrustID_Division1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbTrustID_Division1.DataPropertyName = "TrustID_Division1";
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.Black;
            this.txbTrustID_Division1.DefaultCellStyle = dataGridViewCellStyle28;
            this.txbTrustID_Division1.HeaderText = "分隔符";
            this.txbTrustID_Division1.MinimumWidth = 80;
            this.txbTrustID_Division1.Name = "txbTrustID_Division1";
            this.txbTrustID_Division1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbTrustID_Division1.Width = 80;
            // 
            // TrustID_HaveMonth
            // 
            this.TrustID_HaveMonth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TrustID_HaveMonth.DataPropertyName = "TrustID_HaveMonth";
            this.TrustID_HaveMonth.HeaderText = "包含月份";
            this.TrustID_HaveMonth.MinimumWidth = 80;
            this.TrustID_HaveMonth.Name = "TrustID_HaveMonth";
            this.TrustID_HaveMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TrustID_HaveMonth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TrustID_HaveMonth.Width = 80;
            // 
            // txbTrustID_Division2
            // 
            this.txbTrustID_Division2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbTrustID_Division2.DataPropertyName = "TrustID_Division2";
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.Black;
            this.txbTrustID_Division2.DefaultCellStyle = dataGridViewCellStyle29;
            this.txbTrustID_Division2.HeaderText = "分隔符";
            this.txbTrustID_Division2.MinimumWidth = 80;
            this.txbTrustID_Division2.Name = "txbTrustID_Division2";
            this.txbTrustID_Division2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbTrustID_Division2.Width = 80;
            // 
            // TrustID_HaveDay
            // 
            this.TrustID_HaveDay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TrustID_HaveDay.DataPropertyName = "TrustID_HaveDay";
            this.TrustID_HaveDay.HeaderText = "包含日期";
            this.TrustID_HaveDay.MinimumWidth = 80;
            this.TrustID_HaveDay.Name = "TrustID_HaveDay";
            this.TrustID_HaveDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TrustID_HaveDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.TrustID_HaveDay.Width = 80;
            // 
            // txbTrustID_Division3
            // 
            this.txbTrustID_Division3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbTrustID_Division3.DataPropertyName = "TrustID_Division3";
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.Black;
            this.txbTrustID_Division3.DefaultCellStyle = dataGridViewCellStyle30;
            this.txbTrustID_Division3.HeaderText = "分隔符";
            this.txbTrustID_Division3.MinimumWidth = 80;
            this.txbTrustID_Division3.Name = "txbTrustID_Division3";
            this.txbTrustID_Division3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbTrustID_Division3.Width = 80;
            // 
            // cmbTrustID_SerialMode
            // 
            this.cmbTrustID_SerialMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbTrustID_SerialMode.DataPropertyName = "TrustID_SerialMode";
            dataGridViewCellStyle31.ForeColor = System.Drawing.Color.Black;
            this.cmbTrustID_SerialMode.DefaultCellStyle = dataGridViewCellStyle31;
            this.cmbTrustID_SerialMode.HeaderText = "流水方式";
            this.cmbTrustID_SerialMode.Name = "cmbTrustID_SerialMode";
            this.cmbTrustID_SerialMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbTrustID_SerialMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // TrustID_SerialLength
            // 
            this.TrustID_SerialLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TrustID_SerialLength.DataPropertyName = "TrustID_SerialLength";
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.Black;
            this.TrustID_SerialLength.DefaultCellStyle = dataGridViewCellStyle32;
            this.TrustID_SerialLength.HeaderText = "流水号位数";
            this.TrustID_SerialLength.MinimumWidth = 100;
            this.TrustID_SerialLength.Name = "TrustID_SerialLength";
            this.TrustID_SerialLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TrustID_SerialLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // txbTrustID_Start
            // 
            this.txbTrustID_Start.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbTrustID_Start.DataPropertyName = "TrustID_Start";
            dataGridViewCellStyle33.ForeColor = System.Drawing.Color.Black;
            this.txbTrustID_Start.DefaultCellStyle = dataGridViewCellStyle33;
            this.txbTrustID_Start.HeaderText = "流水号初始值";
            this.txbTrustID_Start.Name = "txbTrustID_Start";
            this.txbTrustID_Start.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // txbTrustID_Suffix
            // 
            this.txbTrustID_Suffix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbTrustID_Suffix.DataPropertyName = "TrustID_Suffix";
            dataGridViewCellStyle34.ForeColor = System.Drawing.Color.Black;
            this.txbTrustID_Suffix.DefaultCellStyle = dataGridViewCellStyle34;
            this.txbTrustID_Suffix.HeaderText = "后缀";
            this.txbTrustID_Suffix.MinimumWidth = 60;
            this.txbTrustID_Suffix.Name = "txbTrustID_Suffix";
            this.txbTrustID_Suffix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbTrustID_Suffix.Width = 60;
            // 
            // ckbRestartSerialTrustID
            // 
            this.ckbRestartSerialTrustID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbRestartSerialTrustID.DataPropertyName = "RestartSerialTrustID";
            this.ckbRestartSerialTrustID.HeaderText = "重新计数";
            this.ckbRestartSerialTrustID.MinimumWidth = 80;
            this.ckbRestartSerialTrustID.Name = "ckbRestartSerialTrustID";
            this.ckbRestartSerialTrustID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ckbRestartSerialTrustID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ckbRestartSerialTrustID.Width = 80;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvRecordID);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Location = new System.Drawing.Point(4, 32);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(910, 444);
            this.tabPage4.TabIndex = 5;
            this.tabPage4.Text = "记录编号生成方式";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgvRecordID
            // 
            this.dgvRecordID.AllowUserToAddRows = false;
            this.dgvRecordID.AllowUserToDeleteRows = false;
            this.dgvRecordID.AllowUserToOrderColumns = true;
            this.dgvRecordID.AllowUserToResizeColumns = false;
            this.dgvRecordID.AllowUserToResizeRows = false;
            dataGridViewCellStyle35.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgvRecordID.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle35;
            this.dgvRecordID.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvRecordID.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvRecordID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRecordID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecordID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle36;
            this.dgvRecordID.ColumnHeadersHeight = 30;
            this.dgvRecordID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RecordID_Name,
            this.cmbRecordID_Mode,
            this.txbRecordID_Prefix,
            this.RecordID_ZrCode,
            this.RecordID_HaveYear,
            this.cmbRecordID_YearLength,
            this.txbRecordID_Division1,
            this.RecordID_HaveMonth,
            this.txbRecordID_Division2,
            this.RecordID_HaveDay,
            this.txbRecordID_Division3,
            this.cmbRecordID_SerialMode,
            this.cmbRecordID_SerialLength,
            this.txbRecordID_Start,
            this.txbRecordID_Suffix,
            this.RestartSerialRecordID});
            this.dgvRecordID.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle37.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle37.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRecordID.DefaultCellStyle = dataGridViewCellStyle37;
            this.dgvRecordID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecordID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRecordID.EnableHeadersVisualStyles = false;
            this.dgvRecordID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvRecordID.GridColor = System.Drawing.Color.LightGray;
            this.dgvRecordID.Location = new System.Drawing.Point(3, 52);
            this.dgvRecordID.Margin = new System.Windows.Forms.Padding(49);
            this.dgvRecordID.MultiSelect = false;
            this.dgvRecordID.Name = "dgvRecordID";
            this.dgvRecordID.ReadOnly = true;
            this.dgvRecordID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRecordID.RowHeadersDefaultCellStyle = dataGridViewCellStyle38;
            this.dgvRecordID.RowHeadersVisible = false;
            this.dgvRecordID.RowHeadersWidth = 25;
            this.dgvRecordID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRecordID.RowTemplate.Height = 21;
            this.dgvRecordID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecordID.Size = new System.Drawing.Size(904, 389);
            this.dgvRecordID.TabIndex = 66;
            this.dgvRecordID.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRecordID_DataError);
            // 
            // RecordID_Name
            // 
            this.RecordID_Name.DataPropertyName = "Name";
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle39.ForeColor = System.Drawing.Color.Black;
            this.RecordID_Name.DefaultCellStyle = dataGridViewCellStyle39;
            this.RecordID_Name.HeaderText = "项目名称";
            this.RecordID_Name.Name = "RecordID_Name";
            this.RecordID_Name.ReadOnly = true;
            // 
            // cmbRecordID_Mode
            // 
            this.cmbRecordID_Mode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbRecordID_Mode.DataPropertyName = "RecordID_Mode";
            dataGridViewCellStyle40.ForeColor = System.Drawing.Color.Black;
            this.cmbRecordID_Mode.DefaultCellStyle = dataGridViewCellStyle40;
            this.cmbRecordID_Mode.HeaderText = "记录编号生成方式";
            this.cmbRecordID_Mode.MinimumWidth = 150;
            this.cmbRecordID_Mode.Name = "cmbRecordID_Mode";
            this.cmbRecordID_Mode.ReadOnly = true;
            this.cmbRecordID_Mode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbRecordID_Mode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbRecordID_Mode.Width = 150;
            // 
            // txbRecordID_Prefix
            // 
            this.txbRecordID_Prefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbRecordID_Prefix.DataPropertyName = "RecordID_Prefix";
            dataGridViewCellStyle41.ForeColor = System.Drawing.Color.Black;
            this.txbRecordID_Prefix.DefaultCellStyle = dataGridViewCellStyle41;
            this.txbRecordID_Prefix.HeaderText = "前缀";
            this.txbRecordID_Prefix.MinimumWidth = 60;
            this.txbRecordID_Prefix.Name = "txbRecordID_Prefix";
            this.txbRecordID_Prefix.ReadOnly = true;
            this.txbRecordID_Prefix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbRecordID_Prefix.Width = 60;
            // 
            // RecordID_ZrCode
            // 
            this.RecordID_ZrCode.DataPropertyName = "ZrCode";
            this.RecordID_ZrCode.HeaderText = "RecordID_ZrCode";
            this.RecordID_ZrCode.Name = "RecordID_ZrCode";
            this.RecordID_ZrCode.ReadOnly = true;
            this.RecordID_ZrCode.Visible = false;
            // 
            // RecordID_HaveYear
            // 
            this.RecordID_HaveYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RecordID_HaveYear.DataPropertyName = "RecordID_HaveYear";
            this.RecordID_HaveYear.HeaderText = "包含年份";
            this.RecordID_HaveYear.MinimumWidth = 80;
            this.RecordID_HaveYear.Name = "RecordID_HaveYear";
            this.RecordID_HaveYear.ReadOnly = true;
            this.RecordID_HaveYear.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RecordID_HaveYear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RecordID_HaveYear.Width = 80;
            // 
            // cmbRecordID_YearLength
            // 
            this.cmbRecordID_YearLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbRecordID_YearLength.DataPropertyName = "RecordID_YearLength";
            dataGridViewCellStyle42.ForeColor = System.Drawing.Color.Black;
            this.cmbRecordID_YearLength.DefaultCellStyle = dataGridViewCellStyle42;
            this.cmbRecordID_YearLength.HeaderText = "年份位数";
            this.cmbRecordID_YearLength.MinimumWidth = 80;
            this.cmbRecordID_YearLength.Name = "cmbRecordID_YearLength";
            this.cmbRecordID_YearLength.ReadOnly = true;
            this.cmbRecordID_YearLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbRecordID_YearLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbRecordID_YearLength.Width = 80;
            // 
            // txbRecordID_Division1
            // 
            this.txbRecordID_Division1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbRecordID_Division1.DataPropertyName = "RecordID_Division1";
            dataGridViewCellStyle43.ForeColor = System.Drawing.Color.Black;
            this.txbRecordID_Division1.DefaultCellStyle = dataGridViewCellStyle43;
            this.txbRecordID_Division1.HeaderText = "分隔符";
            this.txbRecordID_Division1.MinimumWidth = 80;
            this.txbRecordID_Division1.Name = "txbRecordID_Division1";
            this.txbRecordID_Division1.ReadOnly = true;
            this.txbRecordID_Division1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbRecordID_Division1.Width = 80;
            // 
            // RecordID_HaveMonth
            // 
            this.RecordID_HaveMonth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RecordID_HaveMonth.DataPropertyName = "RecordID_HaveMonth";
            this.RecordID_HaveMonth.HeaderText = "包含月份";
            this.RecordID_HaveMonth.MinimumWidth = 80;
            this.RecordID_HaveMonth.Name = "RecordID_HaveMonth";
            this.RecordID_HaveMonth.ReadOnly = true;
            this.RecordID_HaveMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RecordID_HaveMonth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RecordID_HaveMonth.Width = 80;
            // 
            // txbRecordID_Division2
            // 
            this.txbRecordID_Division2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbRecordID_Division2.DataPropertyName = "RecordID_Division2";
            dataGridViewCellStyle44.ForeColor = System.Drawing.Color.Black;
            this.txbRecordID_Division2.DefaultCellStyle = dataGridViewCellStyle44;
            this.txbRecordID_Division2.HeaderText = "分隔符";
            this.txbRecordID_Division2.MinimumWidth = 80;
            this.txbRecordID_Division2.Name = "txbRecordID_Division2";
            this.txbRecordID_Division2.ReadOnly = true;
            this.txbRecordID_Division2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbRecordID_Division2.Width = 80;
            // 
            // RecordID_HaveDay
            // 
            this.RecordID_HaveDay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RecordID_HaveDay.DataPropertyName = "RecordID_HaveDay";
            this.RecordID_HaveDay.HeaderText = "包含日期";
            this.RecordID_HaveDay.MinimumWidth = 80;
            this.RecordID_HaveDay.Name = "RecordID_HaveDay";
            this.RecordID_HaveDay.ReadOnly = true;
            this.RecordID_HaveDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RecordID_HaveDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RecordID_HaveDay.Width = 80;
            // 
            // txbRecordID_Division3
            // 
            this.txbRecordID_Division3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbRecordID_Division3.DataPropertyName = "RecordID_Division3";
            dataGridViewCellStyle45.ForeColor = System.Drawing.Color.Black;
            this.txbRecordID_Division3.DefaultCellStyle = dataGridViewCellStyle45;
            this.txbRecordID_Division3.HeaderText = "分隔符";
            this.txbRecordID_Division3.MinimumWidth = 80;
            this.txbRecordID_Division3.Name = "txbRecordID_Division3";
            this.txbRecordID_Division3.ReadOnly = true;
            this.txbRecordID_Division3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbRecordID_Division3.Width = 80;
            // 
            // cmbRecordID_SerialMode
            // 
            this.cmbRecordID_SerialMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbRecordID_SerialMode.DataPropertyName = "RecordID_SerialMode";
            dataGridViewCellStyle46.ForeColor = System.Drawing.Color.Black;
            this.cmbRecordID_SerialMode.DefaultCellStyle = dataGridViewCellStyle46;
            this.cmbRecordID_SerialMode.HeaderText = "流水号方式";
            this.cmbRecordID_SerialMode.MinimumWidth = 100;
            this.cmbRecordID_SerialMode.Name = "cmbRecordID_SerialMode";
            this.cmbRecordID_SerialMode.ReadOnly = true;
            this.cmbRecordID_SerialMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbRecordID_SerialMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cmbRecordID_SerialLength
            // 
            this.cmbRecordID_SerialLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbRecordID_SerialLength.DataPropertyName = "RecordID_SerialLength";
            dataGridViewCellStyle47.ForeColor = System.Drawing.Color.Black;
            this.cmbRecordID_SerialLength.DefaultCellStyle = dataGridViewCellStyle47;
            this.cmbRecordID_SerialLength.HeaderText = "流水号位数";
            this.cmbRecordID_SerialLength.MinimumWidth = 100;
            this.cmbRecordID_SerialLength.Name = "cmbRecordID_SerialLength";
            this.cmbRecordID_SerialLength.ReadOnly = true;
            this.cmbRecordID_SerialLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbRecordID_SerialLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // txbRecordID_Start
            // 
            this.txbRecordID_Start.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbRecordID_Start.DataPropertyName = "RecordID_Start";
            dataGridViewCellStyle48.ForeColor = System.Drawing.Color.Black;
            this.txbRecordID_Start.DefaultCellStyle = dataGridViewCellStyle48;
            this.txbRecordID_Start.HeaderText = "流水号初始值";
            this.txbRecordID_Start.MinimumWidth = 100;
            this.txbRecordID_Start.Name = "txbRecordID_Start";
            this.txbRecordID_Start.ReadOnly = true;
            this.txbRecordID_Start.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // txbRecordID_Suffix
            // 
            this.txbRecordID_Suffix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbRecordID_Suffix.DataPropertyName = "RecordID_Suffix";
            dataGridViewCellStyle49.ForeColor = System.Drawing.Color.Black;
            this.txbRecordID_Suffix.DefaultCellStyle = dataGridViewCellStyle49;
            this.txbRecordID_Suffix.HeaderText = "后缀";
            this.txbRecordID_Suffix.MinimumWidth = 60;
            this.txbRecordID_Suffix.Name = "txbRecordID_Suffix";
            this.txbRecordID_Suffix.ReadOnly = true;
            this.txbRecordID_Suffix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbRecordID_Suffix.Width = 60;
            // 
            // RestartSerialRecordID
            // 
            this.RestartSerialRecordID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RestartSerialRecordID.DataPropertyName = "RestartSerialRecordID";
            this.RestartSerialRecordID.HeaderText = "重新计数";
            this.RestartSerialRecordID.Name = "RestartSerialRecordID";
            this.RestartSerialRecordID.ReadOnly = true;
            this.RestartSerialRecordID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(904, 49);
            this.label3.TabIndex = 67;
            this.label3.Text = "                     注意：记录编号设置为 取样品编号/取报告编号 的时候，只需设置前缀与后缀，其他设置无效";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.toolStripLabel1,
            this.btnImport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(918, 35);
            this.toolStripOperate.TabIndex = 59;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 32);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Gray;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(152, 32);
            this.toolStripLabel1.Text = "每页设置需单独保存";
            // 
            // btnImport
            // 
            this.btnImport.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(44, 32);
            this.btnImport.Text = "导入";
            this.btnImport.ToolTipText = "导入配置，无需导入的编号，不包含再文档里即可";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewComboBoxColumn1.DataPropertyName = "SampleID_Mode";
            dataGridViewCellStyle50.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn1.DefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridViewComboBoxColumn1.HeaderText = "样品编号生成方式";
            this.dataGridViewComboBoxColumn1.MinimumWidth = 150;
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn1.Width = 150;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewComboBoxColumn2.DataPropertyName = "SampleID_YearLength";
            dataGridViewCellStyle51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dataGridViewComboBoxColumn2.DefaultCellStyle = dataGridViewCellStyle51;
            this.dataGridViewComboBoxColumn2.FillWeight = 92.59259F;
            this.dataGridViewComboBoxColumn2.HeaderText = "年份位数";
            this.dataGridViewComboBoxColumn2.MinimumWidth = 80;
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn2.Width = 80;
            // 
            // dataGridViewComboBoxColumn3
            // 
            this.dataGridViewComboBoxColumn3.DataPropertyName = "SampleID_SerialMode";
            dataGridViewCellStyle52.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn3.DefaultCellStyle = dataGridViewCellStyle52;
            this.dataGridViewComboBoxColumn3.HeaderText = "流水号方式";
            this.dataGridViewComboBoxColumn3.MinimumWidth = 100;
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            this.dataGridViewComboBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn4
            // 
            this.dataGridViewComboBoxColumn4.DataPropertyName = "SampleID_SerialLength";
            dataGridViewCellStyle53.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn4.DefaultCellStyle = dataGridViewCellStyle53;
            this.dataGridViewComboBoxColumn4.HeaderText = "流水号位数";
            this.dataGridViewComboBoxColumn4.MinimumWidth = 100;
            this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
            this.dataGridViewComboBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewComboBoxColumn5
            // 
            this.dataGridViewComboBoxColumn5.DataPropertyName = "ReportID_Mode";
            dataGridViewCellStyle54.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn5.DefaultCellStyle = dataGridViewCellStyle54;
            this.dataGridViewComboBoxColumn5.HeaderText = "报告编号生成方式";
            this.dataGridViewComboBoxColumn5.MinimumWidth = 150;
            this.dataGridViewComboBoxColumn5.Name = "dataGridViewComboBoxColumn5";
            this.dataGridViewComboBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn5.Width = 150;
            // 
            // dataGridViewComboBoxColumn6
            // 
            this.dataGridViewComboBoxColumn6.DataPropertyName = "ReportID_YearLength";
            dataGridViewCellStyle55.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn6.DefaultCellStyle = dataGridViewCellStyle55;
            this.dataGridViewComboBoxColumn6.HeaderText = "年份位数";
            this.dataGridViewComboBoxColumn6.MinimumWidth = 80;
            this.dataGridViewComboBoxColumn6.Name = "dataGridViewComboBoxColumn6";
            this.dataGridViewComboBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn6.Width = 80;
            // 
            // dataGridViewComboBoxColumn7
            // 
            this.dataGridViewComboBoxColumn7.DataPropertyName = "ReportID_SerialMode";
            dataGridViewCellStyle56.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn7.DefaultCellStyle = dataGridViewCellStyle56;
            this.dataGridViewComboBoxColumn7.HeaderText = "流水号方式";
            this.dataGridViewComboBoxColumn7.MinimumWidth = 100;
            this.dataGridViewComboBoxColumn7.Name = "dataGridViewComboBoxColumn7";
            this.dataGridViewComboBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn8
            // 
            this.dataGridViewComboBoxColumn8.DataPropertyName = "ReportID_SerialLength";
            dataGridViewCellStyle57.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn8.DefaultCellStyle = dataGridViewCellStyle57;
            this.dataGridViewComboBoxColumn8.HeaderText = "流水号位数";
            this.dataGridViewComboBoxColumn8.MinimumWidth = 100;
            this.dataGridViewComboBoxColumn8.Name = "dataGridViewComboBoxColumn8";
            this.dataGridViewComboBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn9
            // 
            this.dataGridViewComboBoxColumn9.DataPropertyName = "TrustID_YearLength";
            dataGridViewCellStyle58.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn9.DefaultCellStyle = dataGridViewCellStyle58;
            this.dataGridViewComboBoxColumn9.HeaderText = "年份位数";
            this.dataGridViewComboBoxColumn9.MinimumWidth = 80;
            this.dataGridViewComboBoxColumn9.Name = "dataGridViewComboBoxColumn9";
            this.dataGridViewComboBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewComboBoxColumn9.Width = 80;
            // 
            // dataGridViewComboBoxColumn10
            // 
            this.dataGridViewComboBoxColumn10.DataPropertyName = "TrustID_SerialLength";
            dataGridViewCellStyle59.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewComboBoxColumn10.DefaultCellStyle = dataGridViewCellStyle59;
            this.dataGridViewComboBoxColumn10.HeaderText = "流水号位数";
            this.dataGridViewComboBoxColumn10.MinimumWidth = 100;
            this.dataGridViewComboBoxColumn10.Name = "dataGridViewComboBoxColumn10";
            this.dataGridViewComboBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colNameSampleID
            // 
            this.colNameSampleID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNameSampleID.DataPropertyName = "CheckClassName";
            dataGridViewCellStyle60.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle60.ForeColor = System.Drawing.Color.Black;
            this.colNameSampleID.DefaultCellStyle = dataGridViewCellStyle60;
            this.colNameSampleID.HeaderText = "项目名称";
            this.colNameSampleID.MinimumWidth = 120;
            this.colNameSampleID.Name = "colNameSampleID";
            this.colNameSampleID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colNameSampleID.Width = 120;
            // 
            // IsShareSampleID
            // 
            this.IsShareSampleID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle61.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle61.ForeColor = System.Drawing.Color.Black;
            this.IsShareSampleID.DefaultCellStyle = dataGridViewCellStyle61;
            this.IsShareSampleID.HeaderText = "共用流水号";
            this.IsShareSampleID.MinimumWidth = 80;
            this.IsShareSampleID.Name = "IsShareSampleID";
            this.IsShareSampleID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsShareSampleID.Width = 80;
            // 
            // cmbSampleID_Mode
            // 
            this.cmbSampleID_Mode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbSampleID_Mode.DataPropertyName = "SampleID_Mode";
            dataGridViewCellStyle62.ForeColor = System.Drawing.Color.Black;
            this.cmbSampleID_Mode.DefaultCellStyle = dataGridViewCellStyle62;
            this.cmbSampleID_Mode.HeaderText = "样品编号生成方式";
            this.cmbSampleID_Mode.MinimumWidth = 150;
            this.cmbSampleID_Mode.Name = "cmbSampleID_Mode";
            this.cmbSampleID_Mode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbSampleID_Mode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbSampleID_Mode.Width = 150;
            // 
            // txbSampleID_Prefix
            // 
            this.txbSampleID_Prefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbSampleID_Prefix.DataPropertyName = "SampleID_Prefix";
            dataGridViewCellStyle63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbSampleID_Prefix.DefaultCellStyle = dataGridViewCellStyle63;
            this.txbSampleID_Prefix.FillWeight = 129.6296F;
            this.txbSampleID_Prefix.HeaderText = "前缀";
            this.txbSampleID_Prefix.MinimumWidth = 60;
            this.txbSampleID_Prefix.Name = "txbSampleID_Prefix";
            this.txbSampleID_Prefix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbSampleID_Prefix.Width = 60;
            // 
            // ckbSampleID_HaveYear
            // 
            this.ckbSampleID_HaveYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbSampleID_HaveYear.DataPropertyName = "SampleID_HaveYear";
            dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle64.NullValue = false;
            this.ckbSampleID_HaveYear.DefaultCellStyle = dataGridViewCellStyle64;
            this.ckbSampleID_HaveYear.FillWeight = 92.59259F;
            this.ckbSampleID_HaveYear.HeaderText = "包含年份";
            this.ckbSampleID_HaveYear.MinimumWidth = 80;
            this.ckbSampleID_HaveYear.Name = "ckbSampleID_HaveYear";
            this.ckbSampleID_HaveYear.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ckbSampleID_HaveYear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ckbSampleID_HaveYear.Width = 80;
            // 
            // cmbSampleID_YearLength
            // 
            this.cmbSampleID_YearLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbSampleID_YearLength.DataPropertyName = "SampleID_YearLength";
            dataGridViewCellStyle65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cmbSampleID_YearLength.DefaultCellStyle = dataGridViewCellStyle65;
            this.cmbSampleID_YearLength.FillWeight = 92.59259F;
            this.cmbSampleID_YearLength.HeaderText = "年份位数";
            this.cmbSampleID_YearLength.MinimumWidth = 80;
            this.cmbSampleID_YearLength.Name = "cmbSampleID_YearLength";
            this.cmbSampleID_YearLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbSampleID_YearLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbSampleID_YearLength.Width = 80;
            // 
            // txbSampleID_Division1
            // 
            this.txbSampleID_Division1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbSampleID_Division1.DataPropertyName = "SampleID_Division1";
            dataGridViewCellStyle66.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbSampleID_Division1.DefaultCellStyle = dataGridViewCellStyle66;
            this.txbSampleID_Division1.FillWeight = 92.59259F;
            this.txbSampleID_Division1.HeaderText = "分隔符";
            this.txbSampleID_Division1.MinimumWidth = 80;
            this.txbSampleID_Division1.Name = "txbSampleID_Division1";
            this.txbSampleID_Division1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbSampleID_Division1.Width = 80;
            // 
            // ckbSampleID_HaveMonth
            // 
            this.ckbSampleID_HaveMonth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbSampleID_HaveMonth.DataPropertyName = "SampleID_HaveMonth";
            this.ckbSampleID_HaveMonth.HeaderText = "包含月份";
            this.ckbSampleID_HaveMonth.MinimumWidth = 80;
            this.ckbSampleID_HaveMonth.Name = "ckbSampleID_HaveMonth";
            this.ckbSampleID_HaveMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ckbSampleID_HaveMonth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ckbSampleID_HaveMonth.Width = 80;
            // 
            // txbSampleID_Division2
            // 
            this.txbSampleID_Division2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbSampleID_Division2.DataPropertyName = "SampleID_Division2";
            dataGridViewCellStyle67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txbSampleID_Division2.DefaultCellStyle = dataGridViewCellStyle67;
            this.txbSampleID_Division2.FillWeight = 92.59259F;
            this.txbSampleID_Division2.HeaderText = "分隔符";
            this.txbSampleID_Division2.MinimumWidth = 80;
            this.txbSampleID_Division2.Name = "txbSampleID_Division2";
            this.txbSampleID_Division2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbSampleID_Division2.Width = 80;
            // 
            // ckbSampleID_HaveDay
            // 
            this.ckbSampleID_HaveDay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbSampleID_HaveDay.DataPropertyName = "SampleID_HaveDay";
            this.ckbSampleID_HaveDay.HeaderText = "包含日期";
            this.ckbSampleID_HaveDay.MinimumWidth = 80;
            this.ckbSampleID_HaveDay.Name = "ckbSampleID_HaveDay";
            this.ckbSampleID_HaveDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ckbSampleID_HaveDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ckbSampleID_HaveDay.Width = 80;
            // 
            // txbSampleID_Division3
            // 
            this.txbSampleID_Division3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbSampleID_Division3.DataPropertyName = "SampleID_Division3";
            dataGridViewCellStyle68.ForeColor = System.Drawing.Color.Black;
            this.txbSampleID_Division3.DefaultCellStyle = dataGridViewCellStyle68;
            this.txbSampleID_Division3.HeaderText = "分隔符";
            this.txbSampleID_Division3.MinimumWidth = 80;
            this.txbSampleID_Division3.Name = "txbSampleID_Division3";
            this.txbSampleID_Division3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbSampleID_Division3.Width = 80;
            // 
            // cmbSampleID_SerialMode
            // 
            this.cmbSampleID_SerialMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbSampleID_SerialMode.DataPropertyName = "SampleID_SerialMode";
            dataGridViewCellStyle69.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle69.ForeColor = System.Drawing.Color.Black;
            this.cmbSampleID_SerialMode.DefaultCellStyle = dataGridViewCellStyle69;
            this.cmbSampleID_SerialMode.HeaderText = "流水号方式";
            this.cmbSampleID_SerialMode.MinimumWidth = 100;
            this.cmbSampleID_SerialMode.Name = "cmbSampleID_SerialMode";
            this.cmbSampleID_SerialMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbSampleID_SerialMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cmbSampleID_SerialLength
            // 
            this.cmbSampleID_SerialLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbSampleID_SerialLength.DataPropertyName = "SampleID_SerialLength";
            dataGridViewCellStyle70.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle70.ForeColor = System.Drawing.Color.Black;
            this.cmbSampleID_SerialLength.DefaultCellStyle = dataGridViewCellStyle70;
            this.cmbSampleID_SerialLength.HeaderText = "流水号位数";
            this.cmbSampleID_SerialLength.MinimumWidth = 100;
            this.cmbSampleID_SerialLength.Name = "cmbSampleID_SerialLength";
            this.cmbSampleID_SerialLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // txbSampleID_Start
            // 
            this.txbSampleID_Start.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbSampleID_Start.DataPropertyName = "SampleID_Start";
            dataGridViewCellStyle71.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle71.ForeColor = System.Drawing.Color.Black;
            this.txbSampleID_Start.DefaultCellStyle = dataGridViewCellStyle71;
            this.txbSampleID_Start.HeaderText = "流水号初始值";
            this.txbSampleID_Start.MinimumWidth = 100;
            this.txbSampleID_Start.Name = "txbSampleID_Start";
            this.txbSampleID_Start.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // txbSampleID_Suffix
            // 
            this.txbSampleID_Suffix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txbSampleID_Suffix.DataPropertyName = "SampleID_Suffix";
            dataGridViewCellStyle72.ForeColor = System.Drawing.Color.Black;
            this.txbSampleID_Suffix.DefaultCellStyle = dataGridViewCellStyle72;
            this.txbSampleID_Suffix.HeaderText = "后缀";
            this.txbSampleID_Suffix.MinimumWidth = 60;
            this.txbSampleID_Suffix.Name = "txbSampleID_Suffix";
            this.txbSampleID_Suffix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.txbSampleID_Suffix.Width = 60;
            // 
            // ckbRestartSerialSampleID
            // 
            this.ckbRestartSerialSampleID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbRestartSerialSampleID.DataPropertyName = "RestartSerialSampleID";
            dataGridViewCellStyle73.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle73.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle73.NullValue = false;
            this.ckbRestartSerialSampleID.DefaultCellStyle = dataGridViewCellStyle73;
            this.ckbRestartSerialSampleID.HeaderText = "重新计数";
            this.ckbRestartSerialSampleID.Name = "ckbRestartSerialSampleID";
            this.ckbRestartSerialSampleID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // FormSerialNumberSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1147, 515);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormSerialNumberSetting";
            this.Text = "编号设置";
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSampleID)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReportID)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustID)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecordID)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private ZrControl.DataGridViewEdit dgvSampleID;
        private System.Windows.Forms.TabPage tabPage2;
        private ZrControl.DataGridViewEdit dgvReportID;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dgvTrustID;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn6;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn7;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn8;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn9;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage4;
        private ZrControl.DataGridViewEdit dgvRecordID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameReportID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsShareReportID;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbReportID_Mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbReportID_Prefix;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbReportID_HaveYear;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbReportID_YearLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbReportID_Division1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbReportID_HaveMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbReportID_Division2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbReportID_HaveDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbReportID_Division3;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbReportID_SerialMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbReportID_SerialLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbReportID_Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbReportID_Suffix;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbRestartSerialReportID;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton btnImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrustID_CKName;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbTrustID_Prefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn zrcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn isdel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TrustID_HaveYear;
        private System.Windows.Forms.DataGridViewComboBoxColumn TrustID_YearLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbTrustID_Division1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TrustID_HaveMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbTrustID_Division2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TrustID_HaveDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbTrustID_Division3;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbTrustID_SerialMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn TrustID_SerialLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbTrustID_Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbTrustID_Suffix;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbRestartSerialTrustID;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordID_Name;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbRecordID_Mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbRecordID_Prefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordID_ZrCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RecordID_HaveYear;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbRecordID_YearLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbRecordID_Division1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RecordID_HaveMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbRecordID_Division2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RecordID_HaveDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbRecordID_Division3;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbRecordID_SerialMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbRecordID_SerialLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbRecordID_Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbRecordID_Suffix;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RestartSerialRecordID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameSampleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsShareSampleID;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbSampleID_Mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbSampleID_Prefix;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbSampleID_HaveYear;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbSampleID_YearLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbSampleID_Division1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbSampleID_HaveMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbSampleID_Division2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbSampleID_HaveDay;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbSampleID_Division3;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbSampleID_SerialMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn cmbSampleID_SerialLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbSampleID_Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbSampleID_Suffix;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ckbRestartSerialSampleID;
    }
}
