using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZrSystemThemeManage
{
    partial class FormManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManage));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbKey = new System.Windows.Forms.ToolStripLabel();
            this.cmbTag = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnUseTag = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpLogin = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSaveBGLogin = new System.Windows.Forms.Button();
            this.btnSelectBGLogin = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDefaultBGLogin = new System.Windows.Forms.Button();
            this.pbLogin = new System.Windows.Forms.PictureBox();
            this.tpSplash = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSaveBGSplash = new System.Windows.Forms.Button();
            this.btnSelectBGSplash = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDefaultBGSplash = new System.Windows.Forms.Button();
            this.pbSplash = new System.Windows.Forms.PictureBox();
            this.tpMain = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSaveBGMain = new System.Windows.Forms.Button();
            this.btnSelectBGMain = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDefaultBGBGMain = new System.Windows.Forms.Button();
            this.pbMain = new System.Windows.Forms.PictureBox();
            this.tpButton = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnButtonMore = new System.Windows.Forms.Button();
            this.btnEditButton = new System.Windows.Forms.Button();
            this.btnAddButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDeleteButton = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnDeleteMenuColor = new System.Windows.Forms.Button();
            this.btnMenuBackColor = new System.Windows.Forms.Button();
            this.btnMenuForeColor = new System.Windows.Forms.Button();
            this.btnSaveMenuColor = new System.Windows.Forms.Button();
            this.lblMenuColorStyle = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tpTools = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSaveBGTool = new System.Windows.Forms.Button();
            this.btnSelectBGTool = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnDefaultBGTool = new System.Windows.Forms.Button();
            this.pbTools = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSaveBGStatusStrip = new System.Windows.Forms.Button();
            this.btnSelectBGStatusStrip = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDefaultBGStatusStrip = new System.Windows.Forms.Button();
            this.pbStatusStrip = new System.Windows.Forms.PictureBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolStripOperate.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpLogin.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogin)).BeginInit();
            this.tpSplash.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSplash)).BeginInit();
            this.tpMain.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMain)).BeginInit();
            this.tpButton.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tpTools.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTools)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatusStrip)).BeginInit();
            this.SuspendLayout();
            //
            // toolStripOperate
            //
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.btnDelete,
            this.btnEdit,
            this.btnAdd,
            this.tsbKey,
            this.cmbTag,
            this.toolStripSeparator2,
            this.btnUseTag});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(918, 30);
            this.toolStripOperate.TabIndex = 60;
            this.toolStripOperate.Text = "toolStrip1";
            //
            // toolStripLabel1
            //
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(25, 27);
            this.toolStripLabel1.Text = "？";
            this.toolStripLabel1.ToolTipText = "修改完成之后需点击【使用所选主题】方可生效";
            //
            // btnDelete
            //
            this.btnDelete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 27);
            this.btnDelete.Text = "删除";
            this.btnDelete.ToolTipText = "删除主题";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //
            // btnEdit
            //
            this.btnEdit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 27);
            this.btnEdit.Text = "修改";
            this.btnEdit.ToolTipText = "修改主题";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            //
            // btnAdd
            //
            this.btnAdd.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 27);
            this.btnAdd.Text = "增加";
            this.btnAdd.ToolTipText = "新增主题";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // tsbKey
            //
            this.tsbKey.Name = "tsbKey";
            this.tsbKey.Size = new System.Drawing.Size(32, 27);
            this.tsbKey.Text = "主题";
            //
            // cmbTag
            //
            this.cmbTag.AutoSize = false;
            this.cmbTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTag.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTag.Name = "cmbTag";
            this.cmbTag.Size = new System.Drawing.Size(151, 24);
            this.cmbTag.SelectedIndexChanged += new System.EventHandler(this.txbKey_SelectedIndexChanged);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            //
            // btnUseTag
            //
            this.btnUseTag.Image = ((System.Drawing.Image)(resources.GetObject("btnUseTag.Image")));
            this.btnUseTag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUseTag.Name = "btnUseTag";
            this.btnUseTag.Size = new System.Drawing.Size(100, 27);
            this.btnUseTag.Text = "使用所选主题";
            this.btnUseTag.Click += new System.EventHandler(this.btnUseTag_Click);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tpLogin);
            this.tabControl1.Controls.Add(this.tpSplash);
            this.tabControl1.Controls.Add(this.tpMain);
            this.tabControl1.Controls.Add(this.tpButton);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tpTools);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(76, 42);
            this.tabControl1.Location = new System.Drawing.Point(0, 30);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(918, 492);
            this.tabControl1.TabIndex = 62;
            //
            // tpLogin
            //
            this.tpLogin.Controls.Add(this.panel1);
            this.tpLogin.Controls.Add(this.pbLogin);
            this.tpLogin.Location = new System.Drawing.Point(4, 46);
            this.tpLogin.Margin = new System.Windows.Forms.Padding(2);
            this.tpLogin.Name = "tpLogin";
            this.tpLogin.Padding = new System.Windows.Forms.Padding(2);
            this.tpLogin.Size = new System.Drawing.Size(910, 442);
            this.tpLogin.TabIndex = 0;
            this.tpLogin.Text = "登陆背景图";
            this.tpLogin.UseVisualStyleBackColor = true;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.btnSaveBGLogin);
            this.panel1.Controls.Add(this.btnSelectBGLogin);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnDefaultBGLogin);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(906, 38);
            this.panel1.TabIndex = 72;
            //
            // btnSaveBGLogin
            //
            this.btnSaveBGLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveBGLogin.Location = new System.Drawing.Point(113, 4);
            this.btnSaveBGLogin.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveBGLogin.Name = "btnSaveBGLogin";
            this.btnSaveBGLogin.Size = new System.Drawing.Size(37, 28);
            this.btnSaveBGLogin.TabIndex = 71;
            this.btnSaveBGLogin.UseVisualStyleBackColor = true;
            //
            // btnSelectBGLogin
            //
            this.btnSelectBGLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectBGLogin.Location = new System.Drawing.Point(35, 4);
            this.btnSelectBGLogin.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectBGLogin.Name = "btnSelectBGLogin";
            this.btnSelectBGLogin.Size = new System.Drawing.Size(37, 28);
            this.btnSelectBGLogin.TabIndex = 69;
            this.btnSelectBGLogin.UseVisualStyleBackColor = true;
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(191, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "建议图片大小 400 * 250";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnDefaultBGLogin
            //
            this.btnDefaultBGLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultBGLogin.Location = new System.Drawing.Point(74, 4);
            this.btnDefaultBGLogin.Margin = new System.Windows.Forms.Padding(2);
            this.btnDefaultBGLogin.Name = "btnDefaultBGLogin";
            this.btnDefaultBGLogin.Size = new System.Drawing.Size(37, 28);
            this.btnDefaultBGLogin.TabIndex = 70;
            this.btnDefaultBGLogin.UseVisualStyleBackColor = true;
            //
            // pbLogin
            //
            this.pbLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogin.Location = new System.Drawing.Point(38, 75);
            this.pbLogin.Margin = new System.Windows.Forms.Padding(2);
            this.pbLogin.Name = "pbLogin";
            this.pbLogin.Size = new System.Drawing.Size(316, 203);
            this.pbLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLogin.TabIndex = 1;
            this.pbLogin.TabStop = false;
            //
            // tpSplash
            //
            this.tpSplash.Controls.Add(this.panel2);
            this.tpSplash.Controls.Add(this.pbSplash);
            this.tpSplash.Location = new System.Drawing.Point(4, 46);
            this.tpSplash.Margin = new System.Windows.Forms.Padding(2);
            this.tpSplash.Name = "tpSplash";
            this.tpSplash.Padding = new System.Windows.Forms.Padding(2);
            this.tpSplash.Size = new System.Drawing.Size(910, 442);
            this.tpSplash.TabIndex = 1;
            this.tpSplash.Text = "闪屏背景图";
            this.tpSplash.UseVisualStyleBackColor = true;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.btnSaveBGSplash);
            this.panel2.Controls.Add(this.btnSelectBGSplash);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnDefaultBGSplash);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(906, 38);
            this.panel2.TabIndex = 73;
            //
            // btnSaveBGSplash
            //
            this.btnSaveBGSplash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveBGSplash.Location = new System.Drawing.Point(113, 4);
            this.btnSaveBGSplash.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveBGSplash.Name = "btnSaveBGSplash";
            this.btnSaveBGSplash.Size = new System.Drawing.Size(37, 28);
            this.btnSaveBGSplash.TabIndex = 71;
            this.btnSaveBGSplash.UseVisualStyleBackColor = true;
            //
            // btnSelectBGSplash
            //
            this.btnSelectBGSplash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectBGSplash.Location = new System.Drawing.Point(35, 4);
            this.btnSelectBGSplash.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectBGSplash.Name = "btnSelectBGSplash";
            this.btnSelectBGSplash.Size = new System.Drawing.Size(37, 28);
            this.btnSelectBGSplash.TabIndex = 69;
            this.btnSelectBGSplash.UseVisualStyleBackColor = true;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(191, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(206, 28);
            this.label2.TabIndex = 0;
            this.label2.Text = "建议图片大小 400 * 250";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnDefaultBGSplash
            //
            this.btnDefaultBGSplash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultBGSplash.Location = new System.Drawing.Point(74, 4);
            this.btnDefaultBGSplash.Margin = new System.Windows.Forms.Padding(2);
            this.btnDefaultBGSplash.Name = "btnDefaultBGSplash";
            this.btnDefaultBGSplash.Size = new System.Drawing.Size(37, 28);
            this.btnDefaultBGSplash.TabIndex = 70;
            this.btnDefaultBGSplash.UseVisualStyleBackColor = true;
            //
            // pbSplash
            //
            this.pbSplash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbSplash.Location = new System.Drawing.Point(38, 75);
            this.pbSplash.Margin = new System.Windows.Forms.Padding(2);
            this.pbSplash.Name = "pbSplash";
            this.pbSplash.Size = new System.Drawing.Size(316, 203);
            this.pbSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbSplash.TabIndex = 2;
            this.pbSplash.TabStop = false;
            //
            // tpMain
            //
            this.tpMain.Controls.Add(this.panel3);
            this.tpMain.Controls.Add(this.pbMain);
            this.tpMain.Location = new System.Drawing.Point(4, 46);
            this.tpMain.Margin = new System.Windows.Forms.Padding(2);
            this.tpMain.Name = "tpMain";
            this.tpMain.Padding = new System.Windows.Forms.Padding(2);
            this.tpMain.Size = new System.Drawing.Size(910, 442);
            this.tpMain.TabIndex = 2;
            this.tpMain.Text = "主窗体背景图";
            this.tpMain.UseVisualStyleBackColor = true;
            //
            // panel3
            //
            this.panel3.Controls.Add(this.btnSaveBGMain);
            this.panel3.Controls.Add(this.btnSelectBGMain);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.btnDefaultBGBGMain);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(2, 2);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(906, 38);
            this.panel3.TabIndex = 74;
            //
            // btnSaveBGMain
            //
            this.btnSaveBGMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveBGMain.Location = new System.Drawing.Point(113, 4);
            this.btnSaveBGMain.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveBGMain.Name = "btnSaveBGMain";
            this.btnSaveBGMain.Size = new System.Drawing.Size(37, 28);
            this.btnSaveBGMain.TabIndex = 71;
            this.btnSaveBGMain.UseVisualStyleBackColor = true;
            //
            // btnSelectBGMain
            //
            this.btnSelectBGMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectBGMain.Location = new System.Drawing.Point(35, 4);
            this.btnSelectBGMain.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectBGMain.Name = "btnSelectBGMain";
            this.btnSelectBGMain.Size = new System.Drawing.Size(37, 28);
            this.btnSelectBGMain.TabIndex = 69;
            this.btnSelectBGMain.UseVisualStyleBackColor = true;
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(166, 4);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(206, 28);
            this.label4.TabIndex = 0;
            this.label4.Text = "建议图片大小 1920 * 1080";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Visible = false;
            //
            // btnDefaultBGBGMain
            //
            this.btnDefaultBGBGMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultBGBGMain.Location = new System.Drawing.Point(74, 4);
            this.btnDefaultBGBGMain.Margin = new System.Windows.Forms.Padding(2);
            this.btnDefaultBGBGMain.Name = "btnDefaultBGBGMain";
            this.btnDefaultBGBGMain.Size = new System.Drawing.Size(37, 28);
            this.btnDefaultBGBGMain.TabIndex = 70;
            this.btnDefaultBGBGMain.UseVisualStyleBackColor = true;
            //
            // pbMain
            //
            this.pbMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbMain.Location = new System.Drawing.Point(2, 40);
            this.pbMain.Margin = new System.Windows.Forms.Padding(2);
            this.pbMain.Name = "pbMain";
            this.pbMain.Size = new System.Drawing.Size(906, 400);
            this.pbMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbMain.TabIndex = 3;
            this.pbMain.TabStop = false;
            //
            // tpButton
            //
            this.tpButton.Controls.Add(this.panel4);
            this.tpButton.Controls.Add(this.listView1);
            this.tpButton.Location = new System.Drawing.Point(4, 46);
            this.tpButton.Margin = new System.Windows.Forms.Padding(2);
            this.tpButton.Name = "tpButton";
            this.tpButton.Padding = new System.Windows.Forms.Padding(2);
            this.tpButton.Size = new System.Drawing.Size(910, 442);
            this.tpButton.TabIndex = 3;
            this.tpButton.Text = "按钮图片";
            this.tpButton.UseVisualStyleBackColor = true;
            //
            // panel4
            //
            this.panel4.Controls.Add(this.btnButtonMore);
            this.panel4.Controls.Add(this.btnEditButton);
            this.panel4.Controls.Add(this.btnAddButton);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.btnDeleteButton);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(2, 2);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(906, 38);
            this.panel4.TabIndex = 75;
            //
            // btnButtonMore
            //
            this.btnButtonMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnButtonMore.Location = new System.Drawing.Point(152, 4);
            this.btnButtonMore.Margin = new System.Windows.Forms.Padding(2);
            this.btnButtonMore.Name = "btnButtonMore";
            this.btnButtonMore.Size = new System.Drawing.Size(37, 28);
            this.btnButtonMore.TabIndex = 72;
            this.btnButtonMore.UseVisualStyleBackColor = true;
            this.btnButtonMore.Click += new System.EventHandler(this.btnButtonMore_Click);
            //
            // btnEditButton
            //
            this.btnEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditButton.Location = new System.Drawing.Point(113, 4);
            this.btnEditButton.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditButton.Name = "btnEditButton";
            this.btnEditButton.Size = new System.Drawing.Size(37, 28);
            this.btnEditButton.TabIndex = 71;
            this.btnEditButton.UseVisualStyleBackColor = true;
            this.btnEditButton.Click += new System.EventHandler(this.btnEditButton_Click);
            //
            // btnAddButton
            //
            this.btnAddButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddButton.Location = new System.Drawing.Point(35, 4);
            this.btnAddButton.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddButton.Name = "btnAddButton";
            this.btnAddButton.Size = new System.Drawing.Size(37, 28);
            this.btnAddButton.TabIndex = 69;
            this.btnAddButton.UseVisualStyleBackColor = true;
            this.btnAddButton.Click += new System.EventHandler(this.btnAddButton_Click);
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(240, 4);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 28);
            this.label3.TabIndex = 0;
            this.label3.Text = "建议图片大小 48 * 48";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnDeleteButton
            //
            this.btnDeleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteButton.Location = new System.Drawing.Point(74, 4);
            this.btnDeleteButton.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteButton.Name = "btnDeleteButton";
            this.btnDeleteButton.Size = new System.Drawing.Size(37, 28);
            this.btnDeleteButton.TabIndex = 70;
            this.btnDeleteButton.UseVisualStyleBackColor = true;
            this.btnDeleteButton.Click += new System.EventHandler(this.btnDeleteButton_Click);
            //
            // listView1
            //
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Location = new System.Drawing.Point(2, 40);
            this.listView1.Margin = new System.Windows.Forms.Padding(2);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(906, 398);
            this.listView1.TabIndex = 63;
            this.listView1.UseCompatibleStateImageBehavior = false;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Controls.Add(this.lblMenuColorStyle);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Location = new System.Drawing.Point(4, 46);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(910, 442);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "菜单背景颜色";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // panel5
            //
            this.panel5.Controls.Add(this.btnDeleteMenuColor);
            this.panel5.Controls.Add(this.btnMenuBackColor);
            this.panel5.Controls.Add(this.btnMenuForeColor);
            this.panel5.Controls.Add(this.btnSaveMenuColor);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(2, 2);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(906, 38);
            this.panel5.TabIndex = 76;
            //
            // btnDeleteMenuColor
            //
            this.btnDeleteMenuColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteMenuColor.Location = new System.Drawing.Point(152, 4);
            this.btnDeleteMenuColor.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteMenuColor.Name = "btnDeleteMenuColor";
            this.btnDeleteMenuColor.Size = new System.Drawing.Size(37, 28);
            this.btnDeleteMenuColor.TabIndex = 74;
            this.btnDeleteMenuColor.UseVisualStyleBackColor = true;
            this.btnDeleteMenuColor.Click += new System.EventHandler(this.btnDeleteMenuColor_Click);
            //
            // btnMenuBackColor
            //
            this.btnMenuBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuBackColor.Location = new System.Drawing.Point(35, 4);
            this.btnMenuBackColor.Margin = new System.Windows.Forms.Padding(2);
            this.btnMenuBackColor.Name = "btnMenuBackColor";
            this.btnMenuBackColor.Size = new System.Drawing.Size(37, 28);
            this.btnMenuBackColor.TabIndex = 72;
            this.btnMenuBackColor.UseVisualStyleBackColor = true;
            this.btnMenuBackColor.Click += new System.EventHandler(this.btnMenuBackColor_Click);
            //
            // btnMenuForeColor
            //
            this.btnMenuForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMenuForeColor.Location = new System.Drawing.Point(74, 4);
            this.btnMenuForeColor.Margin = new System.Windows.Forms.Padding(2);
            this.btnMenuForeColor.Name = "btnMenuForeColor";
            this.btnMenuForeColor.Size = new System.Drawing.Size(37, 28);
            this.btnMenuForeColor.TabIndex = 73;
            this.btnMenuForeColor.UseVisualStyleBackColor = true;
            this.btnMenuForeColor.Click += new System.EventHandler(this.btnMenuForeColor_Click);
            //
            // btnSaveMenuColor
            //
            this.btnSaveMenuColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveMenuColor.Location = new System.Drawing.Point(113, 4);
            this.btnSaveMenuColor.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveMenuColor.Name = "btnSaveMenuColor";
            this.btnSaveMenuColor.Size = new System.Drawing.Size(37, 28);
            this.btnSaveMenuColor.TabIndex = 71;
            this.btnSaveMenuColor.UseVisualStyleBackColor = true;
            this.btnSaveMenuColor.Click += new System.EventHandler(this.btnSaveMenuColor_Click);
            //
            // lblMenuColorStyle
            //
            this.lblMenuColorStyle.BackColor = System.Drawing.Color.Black;
            this.lblMenuColorStyle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMenuColorStyle.ForeColor = System.Drawing.Color.White;
            this.lblMenuColorStyle.Location = new System.Drawing.Point(113, 67);
            this.lblMenuColorStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMenuColorStyle.Name = "lblMenuColorStyle";
            this.lblMenuColorStyle.Size = new System.Drawing.Size(83, 31);
            this.lblMenuColorStyle.TabIndex = 2;
            this.lblMenuColorStyle.Text = "菜单";
            this.lblMenuColorStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(70, 76);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "样式";
            //
            // tpTools
            //
            this.tpTools.Controls.Add(this.panel6);
            this.tpTools.Controls.Add(this.pbTools);
            this.tpTools.Location = new System.Drawing.Point(4, 46);
            this.tpTools.Margin = new System.Windows.Forms.Padding(2);
            this.tpTools.Name = "tpTools";
            this.tpTools.Padding = new System.Windows.Forms.Padding(2);
            this.tpTools.Size = new System.Drawing.Size(910, 442);
            this.tpTools.TabIndex = 5;
            this.tpTools.Text = "工具栏背景图";
            this.tpTools.UseVisualStyleBackColor = true;
            //
            // panel6
            //
            this.panel6.Controls.Add(this.btnSaveBGTool);
            this.panel6.Controls.Add(this.btnSelectBGTool);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.btnDefaultBGTool);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(2, 2);
            this.panel6.Margin = new System.Windows.Forms.Padding(2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(906, 38);
            this.panel6.TabIndex = 75;
            //
            // btnSaveBGTool
            //
            this.btnSaveBGTool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveBGTool.Location = new System.Drawing.Point(113, 4);
            this.btnSaveBGTool.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveBGTool.Name = "btnSaveBGTool";
            this.btnSaveBGTool.Size = new System.Drawing.Size(37, 28);
            this.btnSaveBGTool.TabIndex = 71;
            this.btnSaveBGTool.UseVisualStyleBackColor = true;
            //
            // btnSelectBGTool
            //
            this.btnSelectBGTool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectBGTool.Location = new System.Drawing.Point(35, 4);
            this.btnSelectBGTool.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectBGTool.Name = "btnSelectBGTool";
            this.btnSelectBGTool.Size = new System.Drawing.Size(37, 28);
            this.btnSelectBGTool.TabIndex = 69;
            this.btnSelectBGTool.UseVisualStyleBackColor = true;
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(191, 4);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(206, 28);
            this.label6.TabIndex = 0;
            this.label6.Text = "平铺方式，建议图片大小 1 * 48";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnDefaultBGTool
            //
            this.btnDefaultBGTool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultBGTool.Location = new System.Drawing.Point(74, 4);
            this.btnDefaultBGTool.Margin = new System.Windows.Forms.Padding(2);
            this.btnDefaultBGTool.Name = "btnDefaultBGTool";
            this.btnDefaultBGTool.Size = new System.Drawing.Size(37, 28);
            this.btnDefaultBGTool.TabIndex = 70;
            this.btnDefaultBGTool.UseVisualStyleBackColor = true;
            //
            // pbTools
            //
            this.pbTools.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbTools.Location = new System.Drawing.Point(38, 94);
            this.pbTools.Margin = new System.Windows.Forms.Padding(2);
            this.pbTools.Name = "pbTools";
            this.pbTools.Size = new System.Drawing.Size(688, 36);
            this.pbTools.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbTools.TabIndex = 74;
            this.pbTools.TabStop = false;
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Controls.Add(this.pbStatusStrip);
            this.tabPage2.Location = new System.Drawing.Point(4, 46);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(910, 442);
            this.tabPage2.TabIndex = 6;
            this.tabPage2.Text = "状态栏背景图";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // panel7
            //
            this.panel7.Controls.Add(this.btnSaveBGStatusStrip);
            this.panel7.Controls.Add(this.btnSelectBGStatusStrip);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.btnDefaultBGStatusStrip);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(2, 2);
            this.panel7.Margin = new System.Windows.Forms.Padding(2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(906, 38);
            this.panel7.TabIndex = 75;
            //
            // btnSaveBGStatusStrip
            //
            this.btnSaveBGStatusStrip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveBGStatusStrip.Location = new System.Drawing.Point(113, 4);
            this.btnSaveBGStatusStrip.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveBGStatusStrip.Name = "btnSaveBGStatusStrip";
            this.btnSaveBGStatusStrip.Size = new System.Drawing.Size(37, 28);
            this.btnSaveBGStatusStrip.TabIndex = 71;
            this.btnSaveBGStatusStrip.UseVisualStyleBackColor = true;
            //
            // btnSelectBGStatusStrip
            //
            this.btnSelectBGStatusStrip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectBGStatusStrip.Location = new System.Drawing.Point(35, 4);
            this.btnSelectBGStatusStrip.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectBGStatusStrip.Name = "btnSelectBGStatusStrip";
            this.btnSelectBGStatusStrip.Size = new System.Drawing.Size(37, 28);
            this.btnSelectBGStatusStrip.TabIndex = 69;
            this.btnSelectBGStatusStrip.UseVisualStyleBackColor = true;
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(191, 4);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(206, 28);
            this.label7.TabIndex = 0;
            this.label7.Text = "平铺方式，建议图片大小 1 * 30";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnDefaultBGStatusStrip
            //
            this.btnDefaultBGStatusStrip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaultBGStatusStrip.Location = new System.Drawing.Point(74, 4);
            this.btnDefaultBGStatusStrip.Margin = new System.Windows.Forms.Padding(2);
            this.btnDefaultBGStatusStrip.Name = "btnDefaultBGStatusStrip";
            this.btnDefaultBGStatusStrip.Size = new System.Drawing.Size(37, 28);
            this.btnDefaultBGStatusStrip.TabIndex = 70;
            this.btnDefaultBGStatusStrip.UseVisualStyleBackColor = true;
            //
            // pbStatusStrip
            //
            this.pbStatusStrip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbStatusStrip.Location = new System.Drawing.Point(38, 94);
            this.pbStatusStrip.Margin = new System.Windows.Forms.Padding(2);
            this.pbStatusStrip.Name = "pbStatusStrip";
            this.pbStatusStrip.Size = new System.Drawing.Size(688, 23);
            this.pbStatusStrip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbStatusStrip.TabIndex = 74;
            this.pbStatusStrip.TabStop = false;
            //
            // FormManage
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 522);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripOperate);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormManage";
            this.Text = "主题管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpLogin.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogin)).EndInit();
            this.tpSplash.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSplash)).EndInit();
            this.tpMain.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMain)).EndInit();
            this.tpButton.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tpTools.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTools)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbStatusStrip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ToolStrip toolStripOperate;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripLabel tsbKey;
        private ToolStripComboBox cmbTag;
        private ToolStripSeparator toolStripSeparator2;
        private TabControl tabControl1;
        private TabPage tpLogin;
        private TabPage tpSplash;
        private TabPage tpMain;
        private TabPage tpButton;
        private ListView listView1;
        private PictureBox pbLogin;
        private Label label1;
        private PictureBox pbSplash;
        private PictureBox pbMain;
        private Button btnSaveBGLogin;
        private Button btnDefaultBGLogin;
        private Button btnSelectBGLogin;
        private Panel panel1;
        private Panel panel2;
        private Button btnSaveBGSplash;
        private Button btnSelectBGSplash;
        private Label label2;
        private Button btnDefaultBGSplash;
        private Panel panel3;
        private Button btnSaveBGMain;
        private Button btnSelectBGMain;
        private Label label4;
        private Button btnDefaultBGBGMain;
        private Panel panel4;
        private Button btnEditButton;
        private Button btnAddButton;
        private Label label3;
        private Button btnDeleteButton;
        private ToolStripButton btnUseTag;
        private TabPage tabPage1;
        private Label lblMenuColorStyle;
        private Label label5;
        private Panel panel5;
        private Button btnSaveMenuColor;
        private ColorDialog colorDialog1;
        private Button btnMenuBackColor;
        private Button btnMenuForeColor;
        private Button btnDeleteMenuColor;
        private Button btnButtonMore;
        private TabPage tpTools;
        private TabPage tabPage2;
        private Panel panel6;
        private Button btnSaveBGTool;
        private Button btnSelectBGTool;
        private Label label6;
        private Button btnDefaultBGTool;
        private PictureBox pbTools;
        private Panel panel7;
        private Button btnSaveBGStatusStrip;
        private Button btnSelectBGStatusStrip;
        private Label label7;
        private Button btnDefaultBGStatusStrip;
        private PictureBox pbStatusStrip;
        private ToolStripLabel toolStripLabel1;
    }
}
