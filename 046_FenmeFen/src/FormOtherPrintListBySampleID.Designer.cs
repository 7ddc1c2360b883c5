using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenmeFen
{
    partial class FormOtherPrintListBySampleID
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOtherPrintListBySampleID));
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnViewReport = new System.Windows.Forms.ToolStripButton();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.dtpCheckStartDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtpCheckStartDateEnd = new System.Windows.Forms.DateTimePicker();
            this.ckbCheckStartDate = new System.Windows.Forms.CheckBox();
            this.dtpReportDateStart = new System.Windows.Forms.DateTimePicker();
            this.dtpReportDateEnd = new System.Windows.Forms.DateTimePicker();
            this.ckbReportDate = new System.Windows.Forms.CheckBox();
            this.cmbRegistPerson = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbIsReportPrinted = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.dtp委托Tooo = new System.Windows.Forms.DateTimePicker();
            this.chb委托 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txb施工单位 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txb委托单位 = new System.Windows.Forms.TextBox();
            this.txb工程名称 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txb工程代码 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 435);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1121, 27);
            this.winFormPager1.TabIndex = 0;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(6, 70);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1108, 361);
            this.dgvData.TabIndex = 0;
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(65, 17);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(87, 21);
            this.txbTrustID.TabIndex = 95;
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(44, 34);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dtpCheckStartDateStart);
            this.panel1.Controls.Add(this.dtpCheckStartDateEnd);
            this.panel1.Controls.Add(this.ckbCheckStartDate);
            this.panel1.Controls.Add(this.dtpReportDateStart);
            this.panel1.Controls.Add(this.dtpReportDateEnd);
            this.panel1.Controls.Add(this.ckbReportDate);
            this.panel1.Controls.Add(this.cmbRegistPerson);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txbSampleID);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbIsReportPrinted);
            this.panel1.Controls.Add(this.txbTrustID);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txbReportID);
            this.panel1.Controls.Add(this.dtp委托From);
            this.panel1.Controls.Add(this.dtp委托Tooo);
            this.panel1.Controls.Add(this.chb委托);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txb施工单位);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txb委托单位);
            this.panel1.Controls.Add(this.txb工程名称);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txb工程代码);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.winFormPager1);
            this.panel1.Controls.Add(this.dgvData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1121, 462);
            this.panel1.TabIndex = 55;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnViewReport,
            this.btnSearch});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1121, 37);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnViewReport
            // 
            this.btnViewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Size = new System.Drawing.Size(44, 34);
            this.btnViewReport.Text = "打印";
            this.btnViewReport.Click += new System.EventHandler(this.btnViewReport_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(44, 34);
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.splitContainer1.Size = new System.Drawing.Size(1415, 499);
            this.splitContainer1.SplitterDistance = 290;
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
            this.lorvoVel1.Size = new System.Drawing.Size(290, 499);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // dtpCheckStartDateStart
            // 
            this.dtpCheckStartDateStart.CustomFormat = "yyyy-MM-dd";
            this.dtpCheckStartDateStart.Enabled = false;
            this.dtpCheckStartDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckStartDateStart.Location = new System.Drawing.Point(934, 44);
            this.dtpCheckStartDateStart.Name = "dtpCheckStartDateStart";
            this.dtpCheckStartDateStart.Size = new System.Drawing.Size(87, 21);
            this.dtpCheckStartDateStart.TabIndex = 125;
            // 
            // dtpCheckStartDateEnd
            // 
            this.dtpCheckStartDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpCheckStartDateEnd.Enabled = false;
            this.dtpCheckStartDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckStartDateEnd.Location = new System.Drawing.Point(1020, 44);
            this.dtpCheckStartDateEnd.Name = "dtpCheckStartDateEnd";
            this.dtpCheckStartDateEnd.Size = new System.Drawing.Size(84, 21);
            this.dtpCheckStartDateEnd.TabIndex = 126;
            // 
            // ckbCheckStartDate
            // 
            this.ckbCheckStartDate.AutoSize = true;
            this.ckbCheckStartDate.BackColor = System.Drawing.Color.Transparent;
            this.ckbCheckStartDate.ForeColor = System.Drawing.Color.Black;
            this.ckbCheckStartDate.Location = new System.Drawing.Point(865, 47);
            this.ckbCheckStartDate.Name = "ckbCheckStartDate";
            this.ckbCheckStartDate.Size = new System.Drawing.Size(72, 16);
            this.ckbCheckStartDate.TabIndex = 124;
            this.ckbCheckStartDate.Text = "检验日期";
            this.ckbCheckStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ckbCheckStartDate.UseVisualStyleBackColor = false;
            this.ckbCheckStartDate.CheckedChanged += new System.EventHandler(this.ckbCheckStartDate_CheckedChanged);
            // 
            // dtpReportDateStart
            // 
            this.dtpReportDateStart.CustomFormat = "yyyy-MM-dd";
            this.dtpReportDateStart.Enabled = false;
            this.dtpReportDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReportDateStart.Location = new System.Drawing.Point(934, 17);
            this.dtpReportDateStart.Name = "dtpReportDateStart";
            this.dtpReportDateStart.Size = new System.Drawing.Size(87, 21);
            this.dtpReportDateStart.TabIndex = 122;
            // 
            // dtpReportDateEnd
            // 
            this.dtpReportDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpReportDateEnd.Enabled = false;
            this.dtpReportDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReportDateEnd.Location = new System.Drawing.Point(1020, 17);
            this.dtpReportDateEnd.Name = "dtpReportDateEnd";
            this.dtpReportDateEnd.Size = new System.Drawing.Size(84, 21);
            this.dtpReportDateEnd.TabIndex = 123;
            // 
            // ckbReportDate
            // 
            this.ckbReportDate.AutoSize = true;
            this.ckbReportDate.BackColor = System.Drawing.Color.Transparent;
            this.ckbReportDate.ForeColor = System.Drawing.Color.Black;
            this.ckbReportDate.Location = new System.Drawing.Point(865, 20);
            this.ckbReportDate.Name = "ckbReportDate";
            this.ckbReportDate.Size = new System.Drawing.Size(72, 16);
            this.ckbReportDate.TabIndex = 121;
            this.ckbReportDate.Text = "报告日期";
            this.ckbReportDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ckbReportDate.UseVisualStyleBackColor = false;
            this.ckbReportDate.CheckedChanged += new System.EventHandler(this.ckbReportDate_CheckedChanged);
            // 
            // cmbRegistPerson
            // 
            this.cmbRegistPerson.BackColor = System.Drawing.SystemColors.Window;
            this.cmbRegistPerson.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cmbRegistPerson.Location = new System.Drawing.Point(770, 43);
            this.cmbRegistPerson.Name = "cmbRegistPerson";
            this.cmbRegistPerson.Size = new System.Drawing.Size(87, 20);
            this.cmbRegistPerson.TabIndex = 120;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label9.Location = new System.Drawing.Point(716, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 119;
            this.label9.Text = "收样人员";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 48);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 118;
            this.label8.Text = "样品编号";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(65, 44);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(87, 21);
            this.txbSampleID.TabIndex = 117;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(713, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 116;
            this.label2.Text = "打印状态";
            // 
            // cmbIsReportPrinted
            // 
            this.cmbIsReportPrinted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsReportPrinted.FormattingEnabled = true;
            this.cmbIsReportPrinted.Items.AddRange(new object[] {
            "未打印",
            "已打印",
            "全部"});
            this.cmbIsReportPrinted.Location = new System.Drawing.Point(770, 17);
            this.cmbIsReportPrinted.Name = "cmbIsReportPrinted";
            this.cmbIsReportPrinted.Size = new System.Drawing.Size(87, 20);
            this.cmbIsReportPrinted.TabIndex = 115;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(158, 48);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 98;
            this.label3.Text = "报告编号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 94;
            this.label1.Text = "委托编号";
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(212, 44);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(87, 21);
            this.txbReportID.TabIndex = 99;
            // 
            // dtp委托From
            // 
            this.dtp委托From.CustomFormat = "yyyy-MM-dd";
            this.dtp委托From.Enabled = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托From.Location = new System.Drawing.Point(525, 17);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.Size = new System.Drawing.Size(87, 21);
            this.dtp委托From.TabIndex = 110;
            // 
            // dtp委托Tooo
            // 
            this.dtp委托Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp委托Tooo.Enabled = false;
            this.dtp委托Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托Tooo.Location = new System.Drawing.Point(611, 17);
            this.dtp委托Tooo.Name = "dtp委托Tooo";
            this.dtp委托Tooo.Size = new System.Drawing.Size(84, 21);
            this.dtp委托Tooo.TabIndex = 111;
            // 
            // chb委托
            // 
            this.chb委托.AutoSize = true;
            this.chb委托.BackColor = System.Drawing.Color.Transparent;
            this.chb委托.ForeColor = System.Drawing.Color.Black;
            this.chb委托.Location = new System.Drawing.Point(456, 20);
            this.chb委托.Name = "chb委托";
            this.chb委托.Size = new System.Drawing.Size(72, 16);
            this.chb委托.TabIndex = 109;
            this.chb委托.Text = "委托日期";
            this.chb委托.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb委托.UseVisualStyleBackColor = false;
            this.chb委托.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label6.Location = new System.Drawing.Point(469, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 102;
            this.label6.Text = "委托单位";
            // 
            // txb施工单位
            // 
            this.txb施工单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb施工单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb施工单位.Location = new System.Drawing.Point(358, 17);
            this.txb施工单位.Name = "txb施工单位";
            this.txb施工单位.Size = new System.Drawing.Size(87, 21);
            this.txb施工单位.TabIndex = 106;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label7.Location = new System.Drawing.Point(304, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 103;
            this.label7.Text = "施工单位";
            // 
            // txb委托单位
            // 
            this.txb委托单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb委托单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb委托单位.Location = new System.Drawing.Point(525, 44);
            this.txb委托单位.Name = "txb委托单位";
            this.txb委托单位.Size = new System.Drawing.Size(170, 21);
            this.txb委托单位.TabIndex = 107;
            // 
            // txb工程名称
            // 
            this.txb工程名称.BackColor = System.Drawing.SystemColors.Window;
            this.txb工程名称.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb工程名称.Location = new System.Drawing.Point(358, 44);
            this.txb工程名称.Name = "txb工程名称";
            this.txb工程名称.Size = new System.Drawing.Size(87, 21);
            this.txb工程名称.TabIndex = 105;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(304, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 101;
            this.label5.Text = "工程名称";
            // 
            // txb工程代码
            // 
            this.txb工程代码.BackColor = System.Drawing.SystemColors.Window;
            this.txb工程代码.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb工程代码.Location = new System.Drawing.Point(212, 17);
            this.txb工程代码.Name = "txb工程代码";
            this.txb工程代码.Size = new System.Drawing.Size(87, 21);
            this.txb工程代码.TabIndex = 104;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(158, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 100;
            this.label4.Text = "工程代码";
            // 
            // FormOtherPrintListBySampleID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1415, 499);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormOtherPrintListBySampleID";
            this.Text = "报告打印列表";
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZrDbComponent.WinFormPager winFormPager1;
        private DataGridView dgvData;
        private TextBox txbTrustID;
        private Label label3;
        private Label label1;

        private TextBox txbReportID;

        private Panel panel1;
        private Label label2;
        private ComboBox cmbIsReportPrinted;

        public DateTimePicker dtp委托From;
        public DateTimePicker dtp委托Tooo;
        public CheckBox chb委托;
        ToolStripButton btnSearch;
        private Label label6;
        public TextBox txb施工单位;
        private Label label7;
        public TextBox txb委托单位;
        public TextBox txb工程名称;
        private Label label5;
        public TextBox txb工程代码;
        private Label label4;
        ToolStripButton btnChangeShow;
        ToolStrip toolStripOperate;
        ToolStripButton btnViewReport;
        private SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private Label label8;
        private TextBox txbSampleID;
        public ComboBox cmbRegistPerson;
        private Label label9;
        public DateTimePicker dtpReportDateStart;
        public DateTimePicker dtpReportDateEnd;
        public CheckBox ckbReportDate;
        public DateTimePicker dtpCheckStartDateStart;
        public DateTimePicker dtpCheckStartDateEnd;
        public CheckBox ckbCheckStartDate;
    }
}
