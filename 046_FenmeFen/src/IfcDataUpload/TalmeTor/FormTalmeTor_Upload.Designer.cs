using System.Windows.Forms;

namespace FenmeFen.IfcDataUpload.TalmeTor
{
    partial class FormTalmeTor_Upload
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 释放所有正在使用的资源。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTalmeTor_Upload));
            this.ts = new System.Windows.Forms.ToolStrip();
            this.btnReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClearWhere = new System.Windows.Forms.Button();
            this.btnShowTree = new System.Windows.Forms.Button();
            this.dtpApproveDateEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpApproveDateBegin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbApproveDate = new System.Windows.Forms.CheckBox();
            this.cmbresultName = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbtrialDays = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtp报告日期Tooo = new System.Windows.Forms.DateTimePicker();
            this.dtp报告日期From = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.ckb报告日期 = new System.Windows.Forms.CheckBox();
            this.txbreportId = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbCheckClass = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txbprojectName = new System.Windows.Forms.TextBox();
            this.txbcheckUnitName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labeltextBox委托编号 = new System.Windows.Forms.Label();
            this.txbdelegateId = new System.Windows.Forms.TextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dtp委托日期Tooo = new System.Windows.Forms.DateTimePicker();
            this.dtp委托日期From = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.ckb委托日期 = new System.Windows.Forms.CheckBox();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_批准 = new System.Windows.Forms.TabPage();
            this.tabPage_试验 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txbTrustID_Auto = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbZrCodeName_Auto = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.btnClearWhere_Check = new System.Windows.Forms.Button();
            this.cmbStatus_Check = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnQuery_Check = new System.Windows.Forms.Button();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dtp试验日期Tooo_Check = new System.Windows.Forms.DateTimePicker();
            this.dtp试验日期From_Check = new System.Windows.Forms.DateTimePicker();
            this.ckb试验日期_Check = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.dgvData_Check = new System.Windows.Forms.DataGridView();
            this.winFormPager2 = new ZrDbComponent.WinFormPager();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnReset_Check = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tabPage_填报信息 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.txbZRCodeName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txbprojectName_NoAuto = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ageDay_NoAuto = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnClearWhere_NoAuto = new System.Windows.Forms.Button();
            this.cmbStatus_NoAuto = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnQuery_NoAuto = new System.Windows.Forms.Button();
            this.txbreportId_NoAuto = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtp创建日期Tooo = new System.Windows.Forms.DateTimePicker();
            this.dtp创建日期From = new System.Windows.Forms.DateTimePicker();
            this.ckb创建日期_Check = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.dgvData_NoAuto = new System.Windows.Forms.DataGridView();
            this.winFormPager3 = new ZrDbComponent.WinFormPager();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnReset_NoAuto = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSetTalmeTorItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSetCanUpload = new System.Windows.Forms.ToolStripButton();
            this.btnDelete_Noauto = new System.Windows.Forms.ToolStripButton();
            this.dtp批准日期Tooo_NoAuto = new System.Windows.Forms.DateTimePicker();
            this.dtp批准日期From_NoAuto = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.ckb批准日期NoAuto_Check = new System.Windows.Forms.CheckBox();
            this.dtp报告日期Tooo_NoAuto = new System.Windows.Forms.DateTimePicker();
            this.dtp报告日期From_NoAuto = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.ckb报告日期NoAuto_Check = new System.Windows.Forms.CheckBox();
            this.txbTrustID_NoAuto = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_批准.SuspendLayout();
            this.tabPage_试验.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData_Check)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tabPage_填报信息.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData_NoAuto)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ts
            // 
            this.ts.AutoSize = false;
            this.ts.BackColor = System.Drawing.SystemColors.Control;
            this.ts.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.ts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReset,
            this.toolStripSeparator1,
            this.btnDelete,
            this.toolStripSeparator2});
            this.ts.Location = new System.Drawing.Point(0, 0);
            this.ts.Name = "ts";
            this.ts.Size = new System.Drawing.Size(675, 30);
            this.ts.TabIndex = 1;
            this.ts.Text = "ts";
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.btnReset.Image = ((System.Drawing.Image)(resources.GetObject("btnReset.Image")));
            this.btnReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(124, 27);
            this.btnReset.Text = "重置上传状态";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 27);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // btnClearWhere
            // 
            this.btnClearWhere.Location = new System.Drawing.Point(184, 347);
            this.btnClearWhere.Name = "btnClearWhere";
            this.btnClearWhere.Size = new System.Drawing.Size(75, 25);
            this.btnClearWhere.TabIndex = 53;
            this.btnClearWhere.Text = "清空条件";
            this.btnClearWhere.UseVisualStyleBackColor = true;
            this.btnClearWhere.Click += new System.EventHandler(this.btnClearWhere_Click);
            // 
            // btnShowTree
            // 
            this.btnShowTree.Image = ((System.Drawing.Image)(resources.GetObject("btnShowTree.Image")));
            this.btnShowTree.Location = new System.Drawing.Point(261, 44);
            this.btnShowTree.Name = "btnShowTree";
            this.btnShowTree.Size = new System.Drawing.Size(36, 25);
            this.btnShowTree.TabIndex = 52;
            this.btnShowTree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowTree.UseVisualStyleBackColor = true;
            this.btnShowTree.Click += new System.EventHandler(this.btnShowTree_Click);
            // 
            // dtpApproveDateEnd
            // 
            this.dtpApproveDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpApproveDateEnd.Enabled = false;
            this.dtpApproveDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpApproveDateEnd.Location = new System.Drawing.Point(177, 305);
            this.dtpApproveDateEnd.Name = "dtpApproveDateEnd";
            this.dtpApproveDateEnd.Size = new System.Drawing.Size(82, 21);
            this.dtpApproveDateEnd.TabIndex = 49;
            // 
            // dtpApproveDateBegin
            // 
            this.dtpApproveDateBegin.CustomFormat = "yyyy-MM-dd";
            this.dtpApproveDateBegin.Enabled = false;
            this.dtpApproveDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpApproveDateBegin.Location = new System.Drawing.Point(85, 305);
            this.dtpApproveDateBegin.Name = "dtpApproveDateBegin";
            this.dtpApproveDateBegin.Size = new System.Drawing.Size(82, 21);
            this.dtpApproveDateBegin.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(165, 311);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "－";
            // 
            // ckbApproveDate
            // 
            this.ckbApproveDate.AutoSize = true;
            this.ckbApproveDate.Location = new System.Drawing.Point(13, 308);
            this.ckbApproveDate.Name = "ckbApproveDate";
            this.ckbApproveDate.Size = new System.Drawing.Size(72, 16);
            this.ckbApproveDate.TabIndex = 51;
            this.ckbApproveDate.Text = "批准日期";
            this.ckbApproveDate.UseVisualStyleBackColor = true;
            this.ckbApproveDate.CheckedChanged += new System.EventHandler(this.ckbApproveDate_CheckedChanged);
            // 
            // cmbresultName
            // 
            this.cmbresultName.FormattingEnabled = true;
            this.cmbresultName.Items.AddRange(new object[] {
            "合格",
            "不做判定",
            "低于设计强度",
            "不合格"});
            this.cmbresultName.Location = new System.Drawing.Point(85, 230);
            this.cmbresultName.Name = "cmbresultName";
            this.cmbresultName.Size = new System.Drawing.Size(174, 20);
            this.cmbresultName.TabIndex = 47;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(32, 233);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 46;
            this.label10.Text = "报告结论";
            // 
            // cmbtrialDays
            // 
            this.cmbtrialDays.FormattingEnabled = true;
            this.cmbtrialDays.Items.AddRange(new object[] {
            "1",
            "3",
            "7",
            "28"});
            this.cmbtrialDays.Location = new System.Drawing.Point(85, 176);
            this.cmbtrialDays.Name = "cmbtrialDays";
            this.cmbtrialDays.Size = new System.Drawing.Size(174, 20);
            this.cmbtrialDays.TabIndex = 45;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 44;
            this.label3.Text = "报告龄期";
            // 
            // dtp报告日期Tooo
            // 
            this.dtp报告日期Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp报告日期Tooo.Enabled = false;
            this.dtp报告日期Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp报告日期Tooo.Location = new System.Drawing.Point(177, 280);
            this.dtp报告日期Tooo.Name = "dtp报告日期Tooo";
            this.dtp报告日期Tooo.Size = new System.Drawing.Size(82, 21);
            this.dtp报告日期Tooo.TabIndex = 41;
            // 
            // dtp报告日期From
            // 
            this.dtp报告日期From.CustomFormat = "yyyy-MM-dd";
            this.dtp报告日期From.Enabled = false;
            this.dtp报告日期From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp报告日期From.Location = new System.Drawing.Point(85, 280);
            this.dtp报告日期From.Name = "dtp报告日期From";
            this.dtp报告日期From.Size = new System.Drawing.Size(82, 21);
            this.dtp报告日期From.TabIndex = 40;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(165, 286);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 42;
            this.label7.Text = "－";
            // 
            // ckb报告日期
            // 
            this.ckb报告日期.AutoSize = true;
            this.ckb报告日期.Location = new System.Drawing.Point(13, 283);
            this.ckb报告日期.Name = "ckb报告日期";
            this.ckb报告日期.Size = new System.Drawing.Size(72, 16);
            this.ckb报告日期.TabIndex = 43;
            this.ckb报告日期.Text = "报告日期";
            this.ckb报告日期.UseVisualStyleBackColor = true;
            this.ckb报告日期.CheckedChanged += new System.EventHandler(this.ckb报告日期_CheckedChanged);
            // 
            // txbreportId
            // 
            this.txbreportId.Location = new System.Drawing.Point(85, 97);
            this.txbreportId.Name = "txbreportId";
            this.txbreportId.Size = new System.Drawing.Size(174, 21);
            this.txbreportId.TabIndex = 39;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 38;
            this.label6.Text = "报告编号";
            // 
            // txbCheckClass
            // 
            this.txbCheckClass.BackColor = System.Drawing.SystemColors.Info;
            this.txbCheckClass.Location = new System.Drawing.Point(85, 46);
            this.txbCheckClass.Name = "txbCheckClass";
            this.txbCheckClass.ReadOnly = true;
            this.txbCheckClass.Size = new System.Drawing.Size(174, 21);
            this.txbCheckClass.TabIndex = 37;
            this.txbCheckClass.Click += new System.EventHandler(this.txbCheckClass_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(32, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 36;
            this.label5.Text = "检测项目";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 128);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 32;
            this.label9.Text = "工程名称";
            // 
            // txbprojectName
            // 
            this.txbprojectName.Location = new System.Drawing.Point(85, 125);
            this.txbprojectName.Name = "txbprojectName";
            this.txbprojectName.Size = new System.Drawing.Size(174, 21);
            this.txbprojectName.TabIndex = 33;
            // 
            // txbcheckUnitName
            // 
            this.txbcheckUnitName.Location = new System.Drawing.Point(85, 150);
            this.txbcheckUnitName.Name = "txbcheckUnitName";
            this.txbcheckUnitName.Size = new System.Drawing.Size(174, 21);
            this.txbcheckUnitName.TabIndex = 35;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 34;
            this.label2.Text = "委托单位";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(85, 202);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(174, 20);
            this.cmbStatus.TabIndex = 30;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 206);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = "上传状态";
            // 
            // labeltextBox委托编号
            // 
            this.labeltextBox委托编号.AutoSize = true;
            this.labeltextBox委托编号.Location = new System.Drawing.Point(32, 76);
            this.labeltextBox委托编号.Name = "labeltextBox委托编号";
            this.labeltextBox委托编号.Size = new System.Drawing.Size(53, 12);
            this.labeltextBox委托编号.TabIndex = 25;
            this.labeltextBox委托编号.Text = "委托编号";
            // 
            // txbdelegateId
            // 
            this.txbdelegateId.Location = new System.Drawing.Point(85, 71);
            this.txbdelegateId.Name = "txbdelegateId";
            this.txbdelegateId.Size = new System.Drawing.Size(174, 21);
            this.txbdelegateId.TabIndex = 23;
            // 
            // btnQuery
            // 
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery.Location = new System.Drawing.Point(85, 347);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "  查询";
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtp委托日期Tooo
            // 
            this.dtp委托日期Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp委托日期Tooo.Enabled = false;
            this.dtp委托日期Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托日期Tooo.Location = new System.Drawing.Point(177, 255);
            this.dtp委托日期Tooo.Name = "dtp委托日期Tooo";
            this.dtp委托日期Tooo.Size = new System.Drawing.Size(82, 21);
            this.dtp委托日期Tooo.TabIndex = 4;
            // 
            // dtp委托日期From
            // 
            this.dtp委托日期From.CustomFormat = "yyyy-MM-dd";
            this.dtp委托日期From.Enabled = false;
            this.dtp委托日期From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托日期From.Location = new System.Drawing.Point(85, 255);
            this.dtp委托日期From.Name = "dtp委托日期From";
            this.dtp委托日期From.Size = new System.Drawing.Size(82, 21);
            this.dtp委托日期From.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(165, 260);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "－";
            // 
            // ckb委托日期
            // 
            this.ckb委托日期.AutoSize = true;
            this.ckb委托日期.Location = new System.Drawing.Point(13, 258);
            this.ckb委托日期.Name = "ckb委托日期";
            this.ckb委托日期.Size = new System.Drawing.Size(72, 16);
            this.ckb委托日期.TabIndex = 19;
            this.ckb委托日期.Text = "委托日期";
            this.ckb委托日期.UseVisualStyleBackColor = true;
            this.ckb委托日期.CheckedChanged += new System.EventHandler(this.checkBox日期_CheckedChanged);
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 30);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.Size = new System.Drawing.Size(675, 636);
            this.dgvData.TabIndex = 8;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(0, 666);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(675, 31);
            this.winFormPager1.TabIndex = 58;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnClearWhere);
            this.splitContainer1.Panel1.Controls.Add(this.cmbresultName);
            this.splitContainer1.Panel1.Controls.Add(this.dtpApproveDateEnd);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.dtpApproveDateBegin);
            this.splitContainer1.Panel1.Controls.Add(this.cmbStatus);
            this.splitContainer1.Panel1.Controls.Add(this.btnShowTree);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.btnQuery);
            this.splitContainer1.Panel1.Controls.Add(this.txbdelegateId);
            this.splitContainer1.Panel1.Controls.Add(this.ckbApproveDate);
            this.splitContainer1.Panel1.Controls.Add(this.labeltextBox委托编号);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txbCheckClass);
            this.splitContainer1.Panel1.Controls.Add(this.dtp报告日期Tooo);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.dtp报告日期From);
            this.splitContainer1.Panel1.Controls.Add(this.cmbtrialDays);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.ckb报告日期);
            this.splitContainer1.Panel1.Controls.Add(this.txbreportId);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txbcheckUnitName);
            this.splitContainer1.Panel1.Controls.Add(this.txbprojectName);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托日期Tooo);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.dtp委托日期From);
            this.splitContainer1.Panel1.Controls.Add(this.ckb委托日期);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.winFormPager1);
            this.splitContainer1.Panel2.Controls.Add(this.ts);
            this.splitContainer1.Size = new System.Drawing.Size(985, 697);
            this.splitContainer1.SplitterDistance = 306;
            this.splitContainer1.TabIndex = 59;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_批准);
            this.tabControl1.Controls.Add(this.tabPage_试验);
            this.tabControl1.Controls.Add(this.tabPage_填报信息);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(999, 729);
            this.tabControl1.TabIndex = 60;
            // 
            // tabPage_批准
            // 
            this.tabPage_批准.Controls.Add(this.splitContainer1);
            this.tabPage_批准.Location = new System.Drawing.Point(4, 22);
            this.tabPage_批准.Name = "tabPage_批准";
            this.tabPage_批准.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_批准.Size = new System.Drawing.Size(991, 703);
            this.tabPage_批准.TabIndex = 0;
            this.tabPage_批准.Text = "批准信息";
            this.tabPage_批准.UseVisualStyleBackColor = true;
            // 
            // tabPage_试验
            // 
            this.tabPage_试验.Controls.Add(this.splitContainer2);
            this.tabPage_试验.Location = new System.Drawing.Point(4, 22);
            this.tabPage_试验.Name = "tabPage_试验";
            this.tabPage_试验.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_试验.Size = new System.Drawing.Size(991, 703);
            this.tabPage_试验.TabIndex = 1;
            this.tabPage_试验.Text = "试验信息";
            this.tabPage_试验.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txbTrustID_Auto);
            this.splitContainer2.Panel1.Controls.Add(this.label20);
            this.splitContainer2.Panel1.Controls.Add(this.txbZrCodeName_Auto);
            this.splitContainer2.Panel1.Controls.Add(this.label19);
            this.splitContainer2.Panel1.Controls.Add(this.btnClearWhere_Check);
            this.splitContainer2.Panel1.Controls.Add(this.cmbStatus_Check);
            this.splitContainer2.Panel1.Controls.Add(this.label12);
            this.splitContainer2.Panel1.Controls.Add(this.btnQuery_Check);
            this.splitContainer2.Panel1.Controls.Add(this.txbSampleID);
            this.splitContainer2.Panel1.Controls.Add(this.label14);
            this.splitContainer2.Panel1.Controls.Add(this.dtp试验日期Tooo_Check);
            this.splitContainer2.Panel1.Controls.Add(this.dtp试验日期From_Check);
            this.splitContainer2.Panel1.Controls.Add(this.ckb试验日期_Check);
            this.splitContainer2.Panel1.Controls.Add(this.label21);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgvData_Check);
            this.splitContainer2.Panel2.Controls.Add(this.winFormPager2);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer2.Size = new System.Drawing.Size(985, 697);
            this.splitContainer2.SplitterDistance = 306;
            this.splitContainer2.TabIndex = 61;
            // 
            // txbTrustID_Auto
            // 
            this.txbTrustID_Auto.Location = new System.Drawing.Point(88, 93);
            this.txbTrustID_Auto.Name = "txbTrustID_Auto";
            this.txbTrustID_Auto.Size = new System.Drawing.Size(174, 21);
            this.txbTrustID_Auto.TabIndex = 60;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(35, 97);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 61;
            this.label20.Text = "委托编号";
            // 
            // txbZrCodeName_Auto
            // 
            this.txbZrCodeName_Auto.Location = new System.Drawing.Point(88, 66);
            this.txbZrCodeName_Auto.Name = "txbZrCodeName_Auto";
            this.txbZrCodeName_Auto.Size = new System.Drawing.Size(174, 21);
            this.txbZrCodeName_Auto.TabIndex = 58;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(35, 70);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 59;
            this.label19.Text = "检测项目";
            // 
            // btnClearWhere_Check
            // 
            this.btnClearWhere_Check.Location = new System.Drawing.Point(187, 241);
            this.btnClearWhere_Check.Name = "btnClearWhere_Check";
            this.btnClearWhere_Check.Size = new System.Drawing.Size(75, 25);
            this.btnClearWhere_Check.TabIndex = 53;
            this.btnClearWhere_Check.Text = "清空条件";
            this.btnClearWhere_Check.UseVisualStyleBackColor = true;
            this.btnClearWhere_Check.Click += new System.EventHandler(this.btnClearWhere_Check_Click);
            // 
            // cmbStatus_Check
            // 
            this.cmbStatus_Check.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus_Check.FormattingEnabled = true;
            this.cmbStatus_Check.Location = new System.Drawing.Point(88, 152);
            this.cmbStatus_Check.Name = "cmbStatus_Check";
            this.cmbStatus_Check.Size = new System.Drawing.Size(174, 20);
            this.cmbStatus_Check.TabIndex = 30;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 156);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 28;
            this.label12.Text = "上传状态";
            // 
            // btnQuery_Check
            // 
            this.btnQuery_Check.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery_Check.Image")));
            this.btnQuery_Check.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery_Check.Location = new System.Drawing.Point(88, 241);
            this.btnQuery_Check.Name = "btnQuery_Check";
            this.btnQuery_Check.Size = new System.Drawing.Size(75, 25);
            this.btnQuery_Check.TabIndex = 20;
            this.btnQuery_Check.Text = "  查询";
            this.btnQuery_Check.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery_Check.UseVisualStyleBackColor = true;
            this.btnQuery_Check.Click += new System.EventHandler(this.btnQuery_Check_Click);
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(88, 123);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(174, 21);
            this.txbSampleID.TabIndex = 23;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(35, 128);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 25;
            this.label14.Text = "样品编号";
            // 
            // dtp试验日期Tooo_Check
            // 
            this.dtp试验日期Tooo_Check.CustomFormat = "yyyy-MM-dd";
            this.dtp试验日期Tooo_Check.Enabled = false;
            this.dtp试验日期Tooo_Check.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp试验日期Tooo_Check.Location = new System.Drawing.Point(180, 187);
            this.dtp试验日期Tooo_Check.Name = "dtp试验日期Tooo_Check";
            this.dtp试验日期Tooo_Check.Size = new System.Drawing.Size(82, 21);
            this.dtp试验日期Tooo_Check.TabIndex = 4;
            // 
            // dtp试验日期From_Check
            // 
            this.dtp试验日期From_Check.CustomFormat = "yyyy-MM-dd";
            this.dtp试验日期From_Check.Enabled = false;
            this.dtp试验日期From_Check.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp试验日期From_Check.Location = new System.Drawing.Point(88, 187);
            this.dtp试验日期From_Check.Name = "dtp试验日期From_Check";
            this.dtp试验日期From_Check.Size = new System.Drawing.Size(82, 21);
            this.dtp试验日期From_Check.TabIndex = 3;
            // 
            // ckb试验日期_Check
            // 
            this.ckb试验日期_Check.AutoSize = true;
            this.ckb试验日期_Check.Location = new System.Drawing.Point(16, 190);
            this.ckb试验日期_Check.Name = "ckb试验日期_Check";
            this.ckb试验日期_Check.Size = new System.Drawing.Size(72, 16);
            this.ckb试验日期_Check.TabIndex = 19;
            this.ckb试验日期_Check.Text = "试验日期";
            this.ckb试验日期_Check.UseVisualStyleBackColor = true;
            this.ckb试验日期_Check.CheckedChanged += new System.EventHandler(this.ckb试验日期_Check_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(168, 192);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "－";
            // 
            // dgvData_Check
            // 
            this.dgvData_Check.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvData_Check.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData_Check.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData_Check.Location = new System.Drawing.Point(0, 30);
            this.dgvData_Check.Name = "dgvData_Check";
            this.dgvData_Check.ReadOnly = true;
            this.dgvData_Check.RowTemplate.Height = 23;
            this.dgvData_Check.Size = new System.Drawing.Size(675, 636);
            this.dgvData_Check.TabIndex = 8;
            this.dgvData_Check.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_Check_CellContentClick);
            // 
            // winFormPager2
            // 
            this.winFormPager2.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager2.BackgroundImage")));
            this.winFormPager2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.winFormPager2.Location = new System.Drawing.Point(0, 666);
            this.winFormPager2.Name = "winFormPager2";
            this.winFormPager2.PageIndex = 0;
            this.winFormPager2.RecordCount = 0;
            this.winFormPager2.Size = new System.Drawing.Size(675, 31);
            this.winFormPager2.TabIndex = 58;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReset_Check,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(675, 30);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnReset_Check
            // 
            this.btnReset_Check.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.btnReset_Check.Image = ((System.Drawing.Image)(resources.GetObject("btnReset_Check.Image")));
            this.btnReset_Check.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReset_Check.Name = "btnReset_Check";
            this.btnReset_Check.Size = new System.Drawing.Size(124, 27);
            this.btnReset_Check.Text = "重置上传状态";
            this.btnReset_Check.Click += new System.EventHandler(this.btnReset_Check_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // tabPage_填报信息
            // 
            this.tabPage_填报信息.Controls.Add(this.splitContainer3);
            this.tabPage_填报信息.Location = new System.Drawing.Point(4, 22);
            this.tabPage_填报信息.Name = "tabPage_填报信息";
            this.tabPage_填报信息.Size = new System.Drawing.Size(991, 703);
            this.tabPage_填报信息.TabIndex = 3;
            this.tabPage_填报信息.Text = "填报信息";
            this.tabPage_填报信息.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.dtp批准日期Tooo_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.dtp批准日期From_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.label23);
            this.splitContainer3.Panel1.Controls.Add(this.ckb批准日期NoAuto_Check);
            this.splitContainer3.Panel1.Controls.Add(this.dtp报告日期Tooo_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.dtp报告日期From_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.label24);
            this.splitContainer3.Panel1.Controls.Add(this.ckb报告日期NoAuto_Check);
            this.splitContainer3.Panel1.Controls.Add(this.txbTrustID_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.label22);
            this.splitContainer3.Panel1.Controls.Add(this.txbZRCodeName);
            this.splitContainer3.Panel1.Controls.Add(this.label18);
            this.splitContainer3.Panel1.Controls.Add(this.txbprojectName_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.label17);
            this.splitContainer3.Panel1.Controls.Add(this.ageDay_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.label16);
            this.splitContainer3.Panel1.Controls.Add(this.btnClearWhere_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.cmbStatus_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.label11);
            this.splitContainer3.Panel1.Controls.Add(this.btnQuery_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.txbreportId_NoAuto);
            this.splitContainer3.Panel1.Controls.Add(this.label13);
            this.splitContainer3.Panel1.Controls.Add(this.dtp创建日期Tooo);
            this.splitContainer3.Panel1.Controls.Add(this.dtp创建日期From);
            this.splitContainer3.Panel1.Controls.Add(this.ckb创建日期_Check);
            this.splitContainer3.Panel1.Controls.Add(this.label15);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.dgvData_NoAuto);
            this.splitContainer3.Panel2.Controls.Add(this.winFormPager3);
            this.splitContainer3.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer3.Size = new System.Drawing.Size(991, 703);
            this.splitContainer3.SplitterDistance = 306;
            this.splitContainer3.TabIndex = 61;
            // 
            // txbZRCodeName
            // 
            this.txbZRCodeName.Location = new System.Drawing.Point(89, 71);
            this.txbZRCodeName.Name = "txbZRCodeName";
            this.txbZRCodeName.Size = new System.Drawing.Size(174, 21);
            this.txbZRCodeName.TabIndex = 60;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(36, 76);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 61;
            this.label18.Text = "项目名称";
            // 
            // txbprojectName_NoAuto
            // 
            this.txbprojectName_NoAuto.Location = new System.Drawing.Point(89, 98);
            this.txbprojectName_NoAuto.Name = "txbprojectName_NoAuto";
            this.txbprojectName_NoAuto.Size = new System.Drawing.Size(174, 21);
            this.txbprojectName_NoAuto.TabIndex = 58;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(36, 103);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 59;
            this.label17.Text = "工程名称";
            // 
            // ageDay_NoAuto
            // 
            this.ageDay_NoAuto.Location = new System.Drawing.Point(89, 180);
            this.ageDay_NoAuto.Name = "ageDay_NoAuto";
            this.ageDay_NoAuto.Size = new System.Drawing.Size(174, 21);
            this.ageDay_NoAuto.TabIndex = 54;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(60, 185);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 55;
            this.label16.Text = "龄期";
            // 
            // btnClearWhere_NoAuto
            // 
            this.btnClearWhere_NoAuto.Location = new System.Drawing.Point(188, 305);
            this.btnClearWhere_NoAuto.Name = "btnClearWhere_NoAuto";
            this.btnClearWhere_NoAuto.Size = new System.Drawing.Size(75, 25);
            this.btnClearWhere_NoAuto.TabIndex = 53;
            this.btnClearWhere_NoAuto.Text = "清空条件";
            this.btnClearWhere_NoAuto.UseVisualStyleBackColor = true;
            this.btnClearWhere_NoAuto.Click += new System.EventHandler(this.btnClearWhere_NoAuto_Click);
            // 
            // cmbStatus_NoAuto
            // 
            this.cmbStatus_NoAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus_NoAuto.FormattingEnabled = true;
            this.cmbStatus_NoAuto.Location = new System.Drawing.Point(89, 207);
            this.cmbStatus_NoAuto.Name = "cmbStatus_NoAuto";
            this.cmbStatus_NoAuto.Size = new System.Drawing.Size(174, 20);
            this.cmbStatus_NoAuto.TabIndex = 30;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(36, 211);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "上传状态";
            // 
            // btnQuery_NoAuto
            // 
            this.btnQuery_NoAuto.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery_NoAuto.Image")));
            this.btnQuery_NoAuto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery_NoAuto.Location = new System.Drawing.Point(89, 305);
            this.btnQuery_NoAuto.Name = "btnQuery_NoAuto";
            this.btnQuery_NoAuto.Size = new System.Drawing.Size(75, 25);
            this.btnQuery_NoAuto.TabIndex = 20;
            this.btnQuery_NoAuto.Text = "  查询";
            this.btnQuery_NoAuto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery_NoAuto.UseVisualStyleBackColor = true;
            this.btnQuery_NoAuto.Click += new System.EventHandler(this.btnQuery_NoAuto_Click);
            // 
            // txbreportId_NoAuto
            // 
            this.txbreportId_NoAuto.Location = new System.Drawing.Point(89, 152);
            this.txbreportId_NoAuto.Name = "txbreportId_NoAuto";
            this.txbreportId_NoAuto.Size = new System.Drawing.Size(174, 21);
            this.txbreportId_NoAuto.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(36, 157);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "报告编号";
            // 
            // dtp创建日期Tooo
            // 
            this.dtp创建日期Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp创建日期Tooo.Enabled = false;
            this.dtp创建日期Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp创建日期Tooo.Location = new System.Drawing.Point(181, 242);
            this.dtp创建日期Tooo.Name = "dtp创建日期Tooo";
            this.dtp创建日期Tooo.Size = new System.Drawing.Size(82, 21);
            this.dtp创建日期Tooo.TabIndex = 4;
            // 
            // dtp创建日期From
            // 
            this.dtp创建日期From.CustomFormat = "yyyy-MM-dd";
            this.dtp创建日期From.Enabled = false;
            this.dtp创建日期From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp创建日期From.Location = new System.Drawing.Point(89, 242);
            this.dtp创建日期From.Name = "dtp创建日期From";
            this.dtp创建日期From.Size = new System.Drawing.Size(82, 21);
            this.dtp创建日期From.TabIndex = 3;
            // 
            // ckb创建日期_Check
            // 
            this.ckb创建日期_Check.AutoSize = true;
            this.ckb创建日期_Check.Location = new System.Drawing.Point(17, 245);
            this.ckb创建日期_Check.Name = "ckb创建日期_Check";
            this.ckb创建日期_Check.Size = new System.Drawing.Size(72, 16);
            this.ckb创建日期_Check.TabIndex = 19;
            this.ckb创建日期_Check.Text = "创建日期";
            this.ckb创建日期_Check.UseVisualStyleBackColor = true;
            this.ckb创建日期_Check.CheckedChanged += new System.EventHandler(this.ckb创建日期_Check_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(169, 247);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 14;
            this.label15.Text = "－";
            // 
            // dgvData_NoAuto
            // 
            this.dgvData_NoAuto.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvData_NoAuto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData_NoAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData_NoAuto.Location = new System.Drawing.Point(0, 30);
            this.dgvData_NoAuto.Name = "dgvData_NoAuto";
            this.dgvData_NoAuto.ReadOnly = true;
            this.dgvData_NoAuto.RowTemplate.Height = 23;
            this.dgvData_NoAuto.Size = new System.Drawing.Size(681, 642);
            this.dgvData_NoAuto.TabIndex = 8;
            this.dgvData_NoAuto.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_NoAuto_CellContentClick);
            // 
            // winFormPager3
            // 
            this.winFormPager3.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager3.BackgroundImage")));
            this.winFormPager3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.winFormPager3.Location = new System.Drawing.Point(0, 672);
            this.winFormPager3.Name = "winFormPager3";
            this.winFormPager3.PageIndex = 0;
            this.winFormPager3.RecordCount = 0;
            this.winFormPager3.Size = new System.Drawing.Size(681, 31);
            this.winFormPager3.TabIndex = 58;
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReset_NoAuto,
            this.toolStripSeparator5,
            this.btnSetTalmeTorItem,
            this.toolStripSeparator4,
            this.btnSetCanUpload,this.btnDelete_Noauto});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(681, 30);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnReset_NoAuto
            // 
            this.btnReset_NoAuto.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.btnReset_NoAuto.Image = ((System.Drawing.Image)(resources.GetObject("btnReset_NoAuto.Image")));
            this.btnReset_NoAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReset_NoAuto.Name = "btnReset_NoAuto";
            this.btnReset_NoAuto.Size = new System.Drawing.Size(124, 27);
            this.btnReset_NoAuto.Text = "重置上传状态";
            this.btnReset_NoAuto.Click += new System.EventHandler(this.btnReset_NoAuto_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 30);
            // 
            // btnSetTalmeTorItem
            // 
            this.btnSetTalmeTorItem.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.btnSetTalmeTorItem.Image = global::FenmeFen.Properties.Resources.shezhi;
            this.btnSetTalmeTorItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetTalmeTorItem.Name = "btnSetTalmeTorItem";
            this.btnSetTalmeTorItem.Size = new System.Drawing.Size(124, 27);
            this.btnSetTalmeTorItem.Text = "设置上传项目";
            this.btnSetTalmeTorItem.Click += new System.EventHandler(this.btnSetTalmeTorItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // btnSetCanUpload
            // 
            this.btnSetCanUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSetCanUpload.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.btnSetCanUpload.Image = ((System.Drawing.Image)(resources.GetObject("btnSetCanUpload.Image")));
            this.btnSetCanUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSetCanUpload.Name = "btnSetCanUpload";
            this.btnSetCanUpload.Size = new System.Drawing.Size(108, 27);
            this.btnSetCanUpload.Text = "设为允许上传";
            this.btnSetCanUpload.ToolTipText = "设为允许上传";
            this.btnSetCanUpload.Click += new System.EventHandler(this.btnSetCanUpload_Click);
            // 
            // btnDelete_Noauto
            // 
            this.btnDelete_Noauto.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(134)));
            this.btnDelete_Noauto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDelete_Noauto.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete_Noauto.Image")));
            this.btnDelete_Noauto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete_Noauto.Name = "btnDelete_Noauto";
            this.btnDelete_Noauto.Size = new System.Drawing.Size(60, 27);
            this.btnDelete_Noauto.Text = "删除";
            this.btnDelete_Noauto.Click += new System.EventHandler(this.btnDelete_Noauto_Click);
            // 
            // dtp批准日期Tooo_NoAuto
            // 
            this.dtp批准日期Tooo_NoAuto.CustomFormat = "yyyy-MM-dd";
            this.dtp批准日期Tooo_NoAuto.Enabled = false;
            this.dtp批准日期Tooo_NoAuto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp批准日期Tooo_NoAuto.Location = new System.Drawing.Point(181, 353);
            this.dtp批准日期Tooo_NoAuto.Name = "dtp批准日期Tooo_NoAuto";
            this.dtp批准日期Tooo_NoAuto.Size = new System.Drawing.Size(82, 21);
            this.dtp批准日期Tooo_NoAuto.TabIndex = 75;
            this.dtp批准日期Tooo_NoAuto.Visible = false;
            // 
            // dtp批准日期From_NoAuto
            // 
            this.dtp批准日期From_NoAuto.CustomFormat = "yyyy-MM-dd";
            this.dtp批准日期From_NoAuto.Enabled = false;
            this.dtp批准日期From_NoAuto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp批准日期From_NoAuto.Location = new System.Drawing.Point(89, 353);
            this.dtp批准日期From_NoAuto.Name = "dtp批准日期From_NoAuto";
            this.dtp批准日期From_NoAuto.Size = new System.Drawing.Size(82, 21);
            this.dtp批准日期From_NoAuto.TabIndex = 74;
            this.dtp批准日期From_NoAuto.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(169, 359);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 76;
            this.label23.Text = "－";
            this.label23.Visible = false;
            // 
            // ckb批准日期NoAuto_Check
            // 
            this.ckb批准日期NoAuto_Check.AutoSize = true;
            this.ckb批准日期NoAuto_Check.Location = new System.Drawing.Point(17, 356);
            this.ckb批准日期NoAuto_Check.Name = "ckb批准日期NoAuto_Check";
            this.ckb批准日期NoAuto_Check.Size = new System.Drawing.Size(72, 16);
            this.ckb批准日期NoAuto_Check.TabIndex = 77;
            this.ckb批准日期NoAuto_Check.Text = "批准日期";
            this.ckb批准日期NoAuto_Check.UseVisualStyleBackColor = true;
            this.ckb批准日期NoAuto_Check.Visible = false;
            this.ckb批准日期NoAuto_Check.CheckedChanged += new System.EventHandler(this.ckb批准日期NoAuto_Check_CheckedChanged);
            // 
            // dtp报告日期Tooo_NoAuto
            // 
            this.dtp报告日期Tooo_NoAuto.CustomFormat = "yyyy-MM-dd";
            this.dtp报告日期Tooo_NoAuto.Enabled = false;
            this.dtp报告日期Tooo_NoAuto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp报告日期Tooo_NoAuto.Location = new System.Drawing.Point(181, 269);
            this.dtp报告日期Tooo_NoAuto.Name = "dtp报告日期Tooo_NoAuto";
            this.dtp报告日期Tooo_NoAuto.Size = new System.Drawing.Size(82, 21);
            this.dtp报告日期Tooo_NoAuto.TabIndex = 71;
            // 
            // dtp报告日期From_NoAuto
            // 
            this.dtp报告日期From_NoAuto.CustomFormat = "yyyy-MM-dd";
            this.dtp报告日期From_NoAuto.Enabled = false;
            this.dtp报告日期From_NoAuto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp报告日期From_NoAuto.Location = new System.Drawing.Point(89, 269);
            this.dtp报告日期From_NoAuto.Name = "dtp报告日期From_NoAuto";
            this.dtp报告日期From_NoAuto.Size = new System.Drawing.Size(82, 21);
            this.dtp报告日期From_NoAuto.TabIndex = 70;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(169, 275);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 72;
            this.label24.Text = "－";
            // 
            // ckb报告日期NoAuto_Check
            // 
            this.ckb报告日期NoAuto_Check.AutoSize = true;
            this.ckb报告日期NoAuto_Check.Location = new System.Drawing.Point(17, 272);
            this.ckb报告日期NoAuto_Check.Name = "ckb报告日期NoAuto_Check";
            this.ckb报告日期NoAuto_Check.Size = new System.Drawing.Size(72, 16);
            this.ckb报告日期NoAuto_Check.TabIndex = 73;
            this.ckb报告日期NoAuto_Check.Text = "报告日期";
            this.ckb报告日期NoAuto_Check.UseVisualStyleBackColor = true;
            this.ckb报告日期NoAuto_Check.CheckedChanged += new System.EventHandler(this.ckb报告日期NoAuto_Check_CheckedChanged);
            // 
            // txbTrustID_NoAuto
            // 
            this.txbTrustID_NoAuto.Location = new System.Drawing.Point(89, 125);
            this.txbTrustID_NoAuto.Name = "txbTrustID_NoAuto";
            this.txbTrustID_NoAuto.Size = new System.Drawing.Size(174, 21);
            this.txbTrustID_NoAuto.TabIndex = 62;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(36, 130);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 63;
            this.label22.Text = "委托编号";
            // 
            // FormTalmeTor_Upload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 729);
            this.Controls.Add(this.tabControl1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormTalmeTor_Upload";
            this.Text = "海迈数据上传";
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_批准.ResumeLayout(false);
            this.tabPage_试验.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData_Check)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage_填报信息.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData_NoAuto)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ToolStrip ts;
        private System.Windows.Forms.Label labeltextBox委托编号;
        private System.Windows.Forms.TextBox txbdelegateId;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DateTimePicker dtp委托日期Tooo;
        private System.Windows.Forms.DateTimePicker dtp委托日期From;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox ckb委托日期;
        private DataGridView dgvData;
        private ToolStripButton btnReset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbprojectName;
        private System.Windows.Forms.TextBox txbcheckUnitName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbreportId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtp报告日期Tooo;
        private System.Windows.Forms.DateTimePicker dtp报告日期From;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox ckb报告日期;
        private System.Windows.Forms.ComboBox cmbtrialDays;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbresultName;
        private System.Windows.Forms.Label label10;
        public ToolStripButton btnDelete;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.DateTimePicker dtpApproveDateEnd;
        private System.Windows.Forms.DateTimePicker dtpApproveDateBegin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbApproveDate;
        private Button btnShowTree;
        private Button btnClearWhere;
        private SplitContainer splitContainer1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private TabControl tabControl1;
        private TabPage tabPage_批准;
        private TabPage tabPage_试验;
        private SplitContainer splitContainer2;
        private Button btnClearWhere_Check;
        private System.Windows.Forms.ComboBox cmbStatus_Check;
        private System.Windows.Forms.Label label12;
        private Button btnQuery_Check;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dtp试验日期Tooo_Check;
        private System.Windows.Forms.DateTimePicker dtp试验日期From_Check;
        private System.Windows.Forms.CheckBox ckb试验日期_Check;
        private System.Windows.Forms.Label label21;
        private DataGridView dgvData_Check;
        private ZrDbComponent.WinFormPager winFormPager2;
        private ToolStrip toolStrip1;
        private ToolStripButton btnReset_Check;
        private ToolStripSeparator toolStripSeparator3;
        private TabPage tabPage_填报信息;
        private SplitContainer splitContainer3;
        private System.Windows.Forms.TextBox ageDay_NoAuto;
        private System.Windows.Forms.Label label16;
        private Button btnClearWhere_NoAuto;
        private System.Windows.Forms.ComboBox cmbStatus_NoAuto;
        private System.Windows.Forms.Label label11;
        private Button btnQuery_NoAuto;
        private System.Windows.Forms.TextBox txbreportId_NoAuto;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dtp创建日期Tooo;
        private System.Windows.Forms.DateTimePicker dtp创建日期From;
        private System.Windows.Forms.CheckBox ckb创建日期_Check;
        private System.Windows.Forms.Label label15;
        private DataGridView dgvData_NoAuto;
        private ZrDbComponent.WinFormPager winFormPager3;
        private ToolStrip toolStrip2;
        private ToolStripButton btnReset_NoAuto;
        private ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.TextBox txbprojectName_NoAuto;
        private System.Windows.Forms.Label label17;
        private ToolStripButton btnSetCanUpload;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton btnSetTalmeTorItem;
        private System.Windows.Forms.TextBox txbZRCodeName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txbTrustID_Auto;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txbZrCodeName_Auto;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txbTrustID_NoAuto;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dtp批准日期Tooo_NoAuto;
        private System.Windows.Forms.DateTimePicker dtp批准日期From_NoAuto;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox ckb批准日期NoAuto_Check;
        private System.Windows.Forms.DateTimePicker dtp报告日期Tooo_NoAuto;
        private System.Windows.Forms.DateTimePicker dtp报告日期From_NoAuto;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox ckb报告日期NoAuto_Check;
        public ToolStripButton btnDelete_Noauto;
    }
}
