namespace ZrSuperAdminTool.Uc
{
    partial class UcOther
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.btnOfficeCheck = new System.Windows.Forms.Button();
            this.btnFillFC = new System.Windows.Forms.Button();
            this.btnGetNullFC = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmbDatabaseClassify = new System.Windows.Forms.ComboBox();
            this.txbdbver = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnDataBaseUp = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txbZrCode = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.btnOpenPrintSql = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnModifyIDs = new System.Windows.Forms.Button();
            this.btnChangeZRCode = new System.Windows.Forms.Button();
            this.btnCheckTrustGuid = new System.Windows.Forms.Button();
            this.btnFormSQL = new System.Windows.Forms.Button();
            this.btnCsCode = new System.Windows.Forms.Button();
            this.btnClearUserTree = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txbAgeDayAdd = new System.Windows.Forms.TextBox();
            this.txbAgeDayAddSql = new System.Windows.Forms.TextBox();
            this.btnAgeDayAdd = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnUpdateFC = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txbNewFC = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbNowFC = new System.Windows.Forms.TextBox();
            this.btnCheckFC = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1104, 1);
            this.label2.TabIndex = 12;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOfficeCheck
            // 
            this.btnOfficeCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOfficeCheck.Location = new System.Drawing.Point(14, 25);
            this.btnOfficeCheck.Name = "btnOfficeCheck";
            this.btnOfficeCheck.Size = new System.Drawing.Size(173, 39);
            this.btnOfficeCheck.TabIndex = 14;
            this.btnOfficeCheck.Text = "Office 安装检测";
            this.btnOfficeCheck.UseVisualStyleBackColor = true;
            this.btnOfficeCheck.Click += new System.EventHandler(this.btnOfficeCheck_Click);
            // 
            // btnFillFC
            // 
            this.btnFillFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFillFC.Location = new System.Drawing.Point(373, 25);
            this.btnFillFC.Name = "btnFillFC";
            this.btnFillFC.Size = new System.Drawing.Size(173, 39);
            this.btnFillFC.TabIndex = 15;
            this.btnFillFC.Text = "填充 Null FC 的数据 ";
            this.btnFillFC.UseVisualStyleBackColor = true;
            this.btnFillFC.Click += new System.EventHandler(this.btnFillFC_Click);
            // 
            // btnGetNullFC
            // 
            this.btnGetNullFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetNullFC.Location = new System.Drawing.Point(194, 25);
            this.btnGetNullFC.Name = "btnGetNullFC";
            this.btnGetNullFC.Size = new System.Drawing.Size(173, 39);
            this.btnGetNullFC.TabIndex = 16;
            this.btnGetNullFC.Text = "获取 Null FC 的数据 ";
            this.btnGetNullFC.UseVisualStyleBackColor = true;
            this.btnGetNullFC.Click += new System.EventHandler(this.btnGetNullFC_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 1);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox7);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox6);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer1.Size = new System.Drawing.Size(1104, 616);
            this.splitContainer1.SplitterDistance = 572;
            this.splitContainer1.TabIndex = 20;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmbDatabaseClassify);
            this.groupBox7.Controls.Add(this.txbdbver);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Controls.Add(this.btnDataBaseUp);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new System.Drawing.Point(0, 369);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(572, 83);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "执行数据库脚本";
            // 
            // cmbDatabaseClassify
            // 
            this.cmbDatabaseClassify.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabaseClassify.FormattingEnabled = true;
            this.cmbDatabaseClassify.Items.AddRange(new object[] {
            "IUp",
            "IUpAfterLogin"});
            this.cmbDatabaseClassify.Location = new System.Drawing.Point(159, 28);
            this.cmbDatabaseClassify.Name = "cmbDatabaseClassify";
            this.cmbDatabaseClassify.Size = new System.Drawing.Size(121, 24);
            this.cmbDatabaseClassify.TabIndex = 16;
            // 
            // txbdbver
            // 
            this.txbdbver.Location = new System.Drawing.Point(313, 28);
            this.txbdbver.Name = "txbdbver";
            this.txbdbver.Size = new System.Drawing.Size(122, 26);
            this.txbdbver.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Green;
            this.label7.Location = new System.Drawing.Point(294, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 16);
            this.label7.TabIndex = 14;
            this.label7.Text = "V";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDataBaseUp
            // 
            this.btnDataBaseUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataBaseUp.Location = new System.Drawing.Point(461, 25);
            this.btnDataBaseUp.Name = "btnDataBaseUp";
            this.btnDataBaseUp.Size = new System.Drawing.Size(85, 30);
            this.btnDataBaseUp.TabIndex = 4;
            this.btnDataBaseUp.Text = "确认执行";
            this.btnDataBaseUp.UseVisualStyleBackColor = true;
            this.btnDataBaseUp.Click += new System.EventHandler(this.btnDataBaseUp_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txbZrCode);
            this.groupBox6.Controls.Add(this.panel1);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(0, 258);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(572, 111);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "企业检测树修复";
            // 
            // txbZrCode
            // 
            this.txbZrCode.Location = new System.Drawing.Point(91, 53);
            this.txbZrCode.Name = "txbZrCode";
            this.txbZrCode.Size = new System.Drawing.Size(189, 26);
            this.txbZrCode.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Location = new System.Drawing.Point(300, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 73);
            this.panel1.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(158, 28);
            this.label5.TabIndex = 12;
            this.label5.Text = "无法添加项目";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.Blue;
            this.btnOk.Location = new System.Drawing.Point(31, 32);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 33);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "修复";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Green;
            this.label6.Location = new System.Drawing.Point(16, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "华新编码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.numericUpDown1);
            this.groupBox1.Controls.Add(this.btnOpenPrintSql);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 175);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(572, 83);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "打印分页执行语句（秒）";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(52, 28);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 26);
            this.numericUpDown1.TabIndex = 5;
            this.numericUpDown1.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // btnOpenPrintSql
            // 
            this.btnOpenPrintSql.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenPrintSql.Location = new System.Drawing.Point(195, 26);
            this.btnOpenPrintSql.Name = "btnOpenPrintSql";
            this.btnOpenPrintSql.Size = new System.Drawing.Size(85, 30);
            this.btnOpenPrintSql.TabIndex = 4;
            this.btnOpenPrintSql.Text = "确认开启";
            this.btnOpenPrintSql.UseVisualStyleBackColor = true;
            this.btnOpenPrintSql.Click += new System.EventHandler(this.btnOpenPrintSql_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnModifyIDs);
            this.groupBox5.Controls.Add(this.btnChangeZRCode);
            this.groupBox5.Controls.Add(this.btnCheckTrustGuid);
            this.groupBox5.Controls.Add(this.btnFormSQL);
            this.groupBox5.Controls.Add(this.btnCsCode);
            this.groupBox5.Controls.Add(this.btnFillFC);
            this.groupBox5.Controls.Add(this.btnClearUserTree);
            this.groupBox5.Controls.Add(this.btnOfficeCheck);
            this.groupBox5.Controls.Add(this.btnGetNullFC);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(572, 175);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "其他功能";
            // 
            // btnModifyIDs
            // 
            this.btnModifyIDs.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnModifyIDs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModifyIDs.Location = new System.Drawing.Point(373, 115);
            this.btnModifyIDs.Name = "btnModifyIDs";
            this.btnModifyIDs.Size = new System.Drawing.Size(173, 39);
            this.btnModifyIDs.TabIndex = 26;
            this.btnModifyIDs.Text = "修改编号";
            this.btnModifyIDs.UseVisualStyleBackColor = true;
            this.btnModifyIDs.Click += new System.EventHandler(this.btnModifyIDs_Click);
            // 
            // btnChangeZRCode
            // 
            this.btnChangeZRCode.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnChangeZRCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeZRCode.Location = new System.Drawing.Point(193, 115);
            this.btnChangeZRCode.Name = "btnChangeZRCode";
            this.btnChangeZRCode.Size = new System.Drawing.Size(173, 39);
            this.btnChangeZRCode.TabIndex = 25;
            this.btnChangeZRCode.Text = "项目转移(编号不变)";
            this.btnChangeZRCode.UseVisualStyleBackColor = true;
            this.btnChangeZRCode.Click += new System.EventHandler(this.btnChangeZRCode_Click);
            // 
            // btnCheckTrustGuid
            // 
            this.btnCheckTrustGuid.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnCheckTrustGuid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckTrustGuid.Location = new System.Drawing.Point(14, 115);
            this.btnCheckTrustGuid.Name = "btnCheckTrustGuid";
            this.btnCheckTrustGuid.Size = new System.Drawing.Size(173, 39);
            this.btnCheckTrustGuid.TabIndex = 24;
            this.btnCheckTrustGuid.Text = "数据 验证";
            this.btnCheckTrustGuid.UseVisualStyleBackColor = true;
            this.btnCheckTrustGuid.Click += new System.EventHandler(this.btnCheckTrustGuid_Click);
            // 
            // btnFormSQL
            // 
            this.btnFormSQL.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnFormSQL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormSQL.Location = new System.Drawing.Point(373, 70);
            this.btnFormSQL.Name = "btnFormSQL";
            this.btnFormSQL.Size = new System.Drawing.Size(173, 39);
            this.btnFormSQL.TabIndex = 23;
            this.btnFormSQL.Text = "查询窗口";
            this.btnFormSQL.UseVisualStyleBackColor = true;
            this.btnFormSQL.Click += new System.EventHandler(this.btnFormSQL_Click);
            // 
            // btnCsCode
            // 
            this.btnCsCode.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnCsCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCsCode.Location = new System.Drawing.Point(194, 70);
            this.btnCsCode.Name = "btnCsCode";
            this.btnCsCode.Size = new System.Drawing.Size(173, 39);
            this.btnCsCode.TabIndex = 22;
            this.btnCsCode.Text = "C# Code";
            this.btnCsCode.UseVisualStyleBackColor = true;
            this.btnCsCode.Click += new System.EventHandler(this.btnCsCode_Click);
            // 
            // btnClearUserTree
            // 
            this.btnClearUserTree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearUserTree.Location = new System.Drawing.Point(14, 70);
            this.btnClearUserTree.Name = "btnClearUserTree";
            this.btnClearUserTree.Size = new System.Drawing.Size(173, 39);
            this.btnClearUserTree.TabIndex = 21;
            this.btnClearUserTree.Text = "清空用户树数据";
            this.btnClearUserTree.UseVisualStyleBackColor = true;
            this.btnClearUserTree.Click += new System.EventHandler(this.btnClearUserTree_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 311);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(528, 100);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "解密二维码";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(324, 55);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(109, 39);
            this.button2.TabIndex = 19;
            this.button2.Text = "解密Table";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(439, 55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(83, 39);
            this.button1.TabIndex = 18;
            this.button1.Text = "解密";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(3, 22);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(522, 75);
            this.textBox1.TabIndex = 17;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txbAgeDayAdd);
            this.groupBox2.Controls.Add(this.txbAgeDayAddSql);
            this.groupBox2.Controls.Add(this.btnAgeDayAdd);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 178);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(528, 133);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "生成添加龄期的脚本";
            // 
            // txbAgeDayAdd
            // 
            this.txbAgeDayAdd.Location = new System.Drawing.Point(161, 25);
            this.txbAgeDayAdd.Name = "txbAgeDayAdd";
            this.txbAgeDayAdd.Size = new System.Drawing.Size(100, 26);
            this.txbAgeDayAdd.TabIndex = 7;
            // 
            // txbAgeDayAddSql
            // 
            this.txbAgeDayAddSql.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txbAgeDayAddSql.Location = new System.Drawing.Point(3, 61);
            this.txbAgeDayAddSql.Multiline = true;
            this.txbAgeDayAddSql.Name = "txbAgeDayAddSql";
            this.txbAgeDayAddSql.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbAgeDayAddSql.Size = new System.Drawing.Size(522, 69);
            this.txbAgeDayAddSql.TabIndex = 6;
            // 
            // btnAgeDayAdd
            // 
            this.btnAgeDayAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgeDayAdd.Location = new System.Drawing.Point(276, 22);
            this.btnAgeDayAdd.Name = "btnAgeDayAdd";
            this.btnAgeDayAdd.Size = new System.Drawing.Size(85, 30);
            this.btnAgeDayAdd.TabIndex = 4;
            this.btnAgeDayAdd.Text = "生成 SQL";
            this.btnAgeDayAdd.UseVisualStyleBackColor = true;
            this.btnAgeDayAdd.Click += new System.EventHandler(this.btnAgeDayAdd_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnUpdateFC);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.txbNewFC);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.txbNowFC);
            this.groupBox4.Controls.Add(this.btnCheckFC);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(528, 178);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "FC";
            // 
            // btnUpdateFC
            // 
            this.btnUpdateFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateFC.Location = new System.Drawing.Point(82, 137);
            this.btnUpdateFC.Name = "btnUpdateFC";
            this.btnUpdateFC.Size = new System.Drawing.Size(133, 30);
            this.btnUpdateFC.TabIndex = 4;
            this.btnUpdateFC.Text = "确认修改";
            this.btnUpdateFC.UseVisualStyleBackColor = true;
            this.btnUpdateFC.Click += new System.EventHandler(this.btnUpdateFC_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 10;
            this.label3.Text = "修改值";
            // 
            // txbNewFC
            // 
            this.txbNewFC.Location = new System.Drawing.Point(82, 97);
            this.txbNewFC.Name = "txbNewFC";
            this.txbNewFC.Size = new System.Drawing.Size(331, 26);
            this.txbNewFC.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "当前值";
            // 
            // txbNowFC
            // 
            this.txbNowFC.BackColor = System.Drawing.SystemColors.Info;
            this.txbNowFC.Location = new System.Drawing.Point(82, 23);
            this.txbNowFC.Name = "txbNowFC";
            this.txbNowFC.ReadOnly = true;
            this.txbNowFC.Size = new System.Drawing.Size(331, 26);
            this.txbNowFC.TabIndex = 7;
            // 
            // btnCheckFC
            // 
            this.btnCheckFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckFC.Location = new System.Drawing.Point(82, 53);
            this.btnCheckFC.Name = "btnCheckFC";
            this.btnCheckFC.Size = new System.Drawing.Size(133, 30);
            this.btnCheckFC.TabIndex = 6;
            this.btnCheckFC.Text = "验证匹配性";
            this.btnCheckFC.UseVisualStyleBackColor = true;
            this.btnCheckFC.Click += new System.EventHandler(this.btnCheckFC_Click);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label4.Location = new System.Drawing.Point(3, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(522, 16);
            this.label4.TabIndex = 11;
            this.label4.Text = "FC 取系统参数的机构代码与公司名称计算";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(393, 15);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(173, 52);
            this.button3.TabIndex = 6;
            this.button3.Text = "输出系统 HttpClient";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // UcOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcOther";
            this.Size = new System.Drawing.Size(1104, 617);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOfficeCheck;
        private System.Windows.Forms.Button btnFillFC;
        private System.Windows.Forms.Button btnGetNullFC;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button btnOpenPrintSql;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txbNowFC;
        private System.Windows.Forms.Button btnCheckFC;
        private System.Windows.Forms.Button btnUpdateFC;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbNewFC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClearUserTree;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnCsCode;
        private System.Windows.Forms.Button btnFormSQL;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txbZrCode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnCheckTrustGuid;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txbAgeDayAdd;
        private System.Windows.Forms.TextBox txbAgeDayAddSql;
        private System.Windows.Forms.Button btnAgeDayAdd;
        private System.Windows.Forms.Button btnChangeZRCode;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txbdbver;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnDataBaseUp;
        private System.Windows.Forms.ComboBox cmbDatabaseClassify;
        private System.Windows.Forms.Button btnModifyIDs;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
    }
}
