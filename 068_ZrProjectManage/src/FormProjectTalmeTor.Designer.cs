using System;
namespace ZrProjectManage
{
    partial class FormProjectTalmeTor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnAdd;

        private System.Windows.Forms.Panel panel监管查询条件;
        private System.Windows.Forms.Button btnReset监管;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbprjName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txbprjNum;
        private System.Windows.Forms.TextBox txbprjCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnQuery监管;

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgv_projectPage;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tspcmbPageSize;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel labTotal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.TextBox txbcontractId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbcontractName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_HMcontract;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbunitId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbunitCode;
        private System.Windows.Forms.Button btn_HMunit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbunitName;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnsupervisorUnitId;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbsupervisorUnitName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txbsupervisorUnitId;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnconstructUnitId;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txbconstructUnitName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txbconstructUnitId;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnlegalUnitId;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txblegalUnitName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txblegalUnitId;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btntestUnitId;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txbtestUnitName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbtestUnitId;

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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.panel监管查询条件 = new System.Windows.Forms.Panel();
            this.btnReset监管 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txbprjName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbprjNum = new System.Windows.Forms.TextBox();
            this.txbprjCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnQuery监管 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgv_projectPage = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tspcmbPageSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.labTotal = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_HMunit = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txbunitName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbunitId = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txbunitCode = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_HMcontract = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txbcontractId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbcontractName = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnsupervisorUnitId = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txbsupervisorUnitName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbsupervisorUnitId = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnconstructUnitId = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txbconstructUnitName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txbconstructUnitId = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnlegalUnitId = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txblegalUnitName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txblegalUnitId = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btntestUnitId = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txbtestUnitName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbtestUnitId = new System.Windows.Forms.TextBox();
            this.toolStripOperate.SuspendLayout();
            this.panel监管查询条件.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_projectPage)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1238, 35);
            this.toolStripOperate.TabIndex = 60;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(43, 32);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // panel监管查询条件
            // 
            this.panel监管查询条件.Controls.Add(this.btnReset监管);
            this.panel监管查询条件.Controls.Add(this.label1);
            this.panel监管查询条件.Controls.Add(this.txbprjName);
            this.panel监管查询条件.Controls.Add(this.label5);
            this.panel监管查询条件.Controls.Add(this.txbprjNum);
            this.panel监管查询条件.Controls.Add(this.txbprjCode);
            this.panel监管查询条件.Controls.Add(this.label7);
            this.panel监管查询条件.Controls.Add(this.btnQuery监管);
            this.panel监管查询条件.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel监管查询条件.Location = new System.Drawing.Point(0, 35);
            this.panel监管查询条件.Name = "panel监管查询条件";
            this.panel监管查询条件.Size = new System.Drawing.Size(1238, 60);
            this.panel监管查询条件.TabIndex = 61;
            // 
            // btnReset监管
            // 
            this.btnReset监管.Font = new System.Drawing.Font("宋体", 11F);
            this.btnReset监管.Location = new System.Drawing.Point(650, 32);
            this.btnReset监管.Name = "btnReset监管";
            this.btnReset监管.Size = new System.Drawing.Size(94, 23);
            this.btnReset监管.TabIndex = 63;
            this.btnReset监管.Text = "重置";
            this.btnReset监管.UseVisualStyleBackColor = true;
            this.btnReset监管.Click += new System.EventHandler(this.btnReset监管_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 11F);
            this.label1.Location = new System.Drawing.Point(177, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 15);
            this.label1.TabIndex = 57;
            this.label1.Text = "工程ID";
            // 
            // txbprjName
            // 
            this.txbprjName.Location = new System.Drawing.Point(541, 5);
            this.txbprjName.Name = "txbprjName";
            this.txbprjName.Size = new System.Drawing.Size(203, 21);
            this.txbprjName.TabIndex = 54;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 11F);
            this.label5.Location = new System.Drawing.Point(468, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.TabIndex = 55;
            this.label5.Text = "工程名称";
            // 
            // txbprjNum
            // 
            this.txbprjNum.Location = new System.Drawing.Point(236, 5);
            this.txbprjNum.Name = "txbprjNum";
            this.txbprjNum.Size = new System.Drawing.Size(203, 21);
            this.txbprjNum.TabIndex = 56;
            // 
            // txbprjCode
            // 
            this.txbprjCode.Location = new System.Drawing.Point(236, 32);
            this.txbprjCode.Name = "txbprjCode";
            this.txbprjCode.Size = new System.Drawing.Size(203, 21);
            this.txbprjCode.TabIndex = 58;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 11F);
            this.label7.Location = new System.Drawing.Point(163, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 15);
            this.label7.TabIndex = 59;
            this.label7.Text = "工程代码";
            // 
            // btnQuery监管
            // 
            this.btnQuery监管.Font = new System.Drawing.Font("宋体", 11F);
            this.btnQuery监管.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery监管.Location = new System.Drawing.Point(781, 3);
            this.btnQuery监管.Name = "btnQuery监管";
            this.btnQuery监管.Size = new System.Drawing.Size(85, 45);
            this.btnQuery监管.TabIndex = 15;
            this.btnQuery监管.Text = "查询";
            this.btnQuery监管.UseVisualStyleBackColor = true;
            this.btnQuery监管.Click += new System.EventHandler(this.btnQuery监管_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.splitContainer2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 95);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1238, 634);
            this.panel2.TabIndex = 62;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tabControl2);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox6);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox5);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Size = new System.Drawing.Size(1238, 634);
            this.splitContainer2.SplitterDistance = 843;
            this.splitContainer2.TabIndex = 1;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Font = new System.Drawing.Font("宋体", 11F);
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(843, 609);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgv_projectPage);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(835, 580);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "工程项目信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgv_projectPage
            // 
            this.dgv_projectPage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_projectPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_projectPage.Location = new System.Drawing.Point(3, 3);
            this.dgv_projectPage.MultiSelect = false;
            this.dgv_projectPage.Name = "dgv_projectPage";
            this.dgv_projectPage.RowTemplate.Height = 23;
            this.dgv_projectPage.Size = new System.Drawing.Size(829, 574);
            this.dgv_projectPage.TabIndex = 0;
            this.dgv_projectPage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_projectPage_CellDoubleClick);
            this.dgv_projectPage.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_projectPage_DataBindingComplete);
            this.dgv_projectPage.Click += new System.EventHandler(this.dgv_projectPage_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.tspcmbPageSize,
            this.toolStripLabel5,
            this.labTotal,
            this.toolStripLabel6});
            this.toolStrip1.Location = new System.Drawing.Point(0, 609);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(843, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel2.Text = "每页数";
            // 
            // tspcmbPageSize
            // 
            this.tspcmbPageSize.AutoSize = false;
            this.tspcmbPageSize.Items.AddRange(new object[] {
            "20",
            "50",
            "100",
            "1000"});
            this.tspcmbPageSize.Name = "tspcmbPageSize";
            this.tspcmbPageSize.Size = new System.Drawing.Size(50, 25);
            this.tspcmbPageSize.Text = "20";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(20, 22);
            this.toolStripLabel5.Text = "共";
            // 
            // labTotal
            // 
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(15, 22);
            this.labTotal.Text = "0";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(20, 22);
            this.toolStripLabel6.Text = "条";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_HMunit);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txbunitName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txbunitId);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txbunitCode);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox2.Location = new System.Drawing.Point(11, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(368, 120);
            this.groupBox2.TabIndex = 73;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "委托单位信息";
            // 
            // btn_HMunit
            // 
            this.btn_HMunit.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_HMunit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_HMunit.Location = new System.Drawing.Point(311, 81);
            this.btn_HMunit.Name = "btn_HMunit";
            this.btn_HMunit.Size = new System.Drawing.Size(50, 23);
            this.btn_HMunit.TabIndex = 75;
            this.btn_HMunit.Text = "选择";
            this.btn_HMunit.UseVisualStyleBackColor = true;
            this.btn_HMunit.Click += new System.EventHandler(this.btn_HMunit_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 11F);
            this.label8.Location = new System.Drawing.Point(33, 86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 15);
            this.label8.TabIndex = 74;
            this.label8.Text = "单位名称";
            // 
            // txbunitName
            // 
            this.txbunitName.Location = new System.Drawing.Point(101, 83);
            this.txbunitName.Name = "txbunitName";
            this.txbunitName.ReadOnly = true;
            this.txbunitName.Size = new System.Drawing.Size(203, 24);
            this.txbunitName.TabIndex = 73;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 11F);
            this.label2.Location = new System.Drawing.Point(47, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 15);
            this.label2.TabIndex = 71;
            this.label2.Text = "主键ID";
            // 
            // txbunitId
            // 
            this.txbunitId.Location = new System.Drawing.Point(101, 23);
            this.txbunitId.Name = "txbunitId";
            this.txbunitId.ReadOnly = true;
            this.txbunitId.Size = new System.Drawing.Size(203, 24);
            this.txbunitId.TabIndex = 70;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 11F);
            this.label6.Location = new System.Drawing.Point(3, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 15);
            this.label6.TabIndex = 69;
            this.label6.Text = "社会信用代码";
            // 
            // txbunitCode
            // 
            this.txbunitCode.Location = new System.Drawing.Point(101, 53);
            this.txbunitCode.Name = "txbunitCode";
            this.txbunitCode.ReadOnly = true;
            this.txbunitCode.Size = new System.Drawing.Size(203, 24);
            this.txbunitCode.TabIndex = 68;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_HMcontract);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txbcontractId);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txbcontractName);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox1.Location = new System.Drawing.Point(11, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 102);
            this.groupBox1.TabIndex = 72;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "合同段信息";
            // 
            // btn_HMcontract
            // 
            this.btn_HMcontract.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_HMcontract.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_HMcontract.Location = new System.Drawing.Point(311, 68);
            this.btn_HMcontract.Name = "btn_HMcontract";
            this.btn_HMcontract.Size = new System.Drawing.Size(50, 23);
            this.btn_HMcontract.TabIndex = 72;
            this.btn_HMcontract.Text = "选择";
            this.btn_HMcontract.UseVisualStyleBackColor = true;
            this.btn_HMcontract.Click += new System.EventHandler(this.btn_HMcontract_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 11F);
            this.label4.Location = new System.Drawing.Point(18, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 15);
            this.label4.TabIndex = 71;
            this.label4.Text = "合同段编码";
            // 
            // txbcontractId
            // 
            this.txbcontractId.Location = new System.Drawing.Point(101, 32);
            this.txbcontractId.Name = "txbcontractId";
            this.txbcontractId.ReadOnly = true;
            this.txbcontractId.Size = new System.Drawing.Size(203, 24);
            this.txbcontractId.TabIndex = 70;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 11F);
            this.label3.Location = new System.Drawing.Point(18, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 15);
            this.label3.TabIndex = 69;
            this.label3.Text = "合同段名称";
            // 
            // txbcontractName
            // 
            this.txbcontractName.Location = new System.Drawing.Point(101, 70);
            this.txbcontractName.Name = "txbcontractName";
            this.txbcontractName.ReadOnly = true;
            this.txbcontractName.Size = new System.Drawing.Size(203, 24);
            this.txbcontractName.TabIndex = 68;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnsupervisorUnitId);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.txbsupervisorUnitName);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.txbsupervisorUnitId);
            this.groupBox6.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox6.Location = new System.Drawing.Point(11, 521);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(368, 87);
            this.groupBox6.TabIndex = 83;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "监理单位";
            // 
            // btnsupervisorUnitId
            // 
            this.btnsupervisorUnitId.Font = new System.Drawing.Font("宋体", 11F);
            this.btnsupervisorUnitId.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsupervisorUnitId.Location = new System.Drawing.Point(311, 51);
            this.btnsupervisorUnitId.Name = "btnsupervisorUnitId";
            this.btnsupervisorUnitId.Size = new System.Drawing.Size(50, 23);
            this.btnsupervisorUnitId.TabIndex = 75;
            this.btnsupervisorUnitId.Text = "选择";
            this.btnsupervisorUnitId.UseVisualStyleBackColor = true;
            this.btnsupervisorUnitId.Click += new System.EventHandler(this.btnsupervisorUnitId_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 11F);
            this.label15.Location = new System.Drawing.Point(33, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 15);
            this.label15.TabIndex = 74;
            this.label15.Text = "单位名称";
            // 
            // txbsupervisorUnitName
            // 
            this.txbsupervisorUnitName.Location = new System.Drawing.Point(101, 53);
            this.txbsupervisorUnitName.Name = "txbsupervisorUnitName";
            this.txbsupervisorUnitName.ReadOnly = true;
            this.txbsupervisorUnitName.Size = new System.Drawing.Size(203, 24);
            this.txbsupervisorUnitName.TabIndex = 73;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 11F);
            this.label16.Location = new System.Drawing.Point(47, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 15);
            this.label16.TabIndex = 71;
            this.label16.Text = "主键ID";
            // 
            // txbsupervisorUnitId
            // 
            this.txbsupervisorUnitId.Location = new System.Drawing.Point(101, 23);
            this.txbsupervisorUnitId.Name = "txbsupervisorUnitId";
            this.txbsupervisorUnitId.ReadOnly = true;
            this.txbsupervisorUnitId.Size = new System.Drawing.Size(203, 24);
            this.txbsupervisorUnitId.TabIndex = 70;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnconstructUnitId);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.txbconstructUnitName);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.txbconstructUnitId);
            this.groupBox5.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox5.Location = new System.Drawing.Point(11, 428);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(368, 87);
            this.groupBox5.TabIndex = 82;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "施工单位";
            // 
            // btnconstructUnitId
            // 
            this.btnconstructUnitId.Font = new System.Drawing.Font("宋体", 11F);
            this.btnconstructUnitId.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnconstructUnitId.Location = new System.Drawing.Point(311, 51);
            this.btnconstructUnitId.Name = "btnconstructUnitId";
            this.btnconstructUnitId.Size = new System.Drawing.Size(50, 23);
            this.btnconstructUnitId.TabIndex = 75;
            this.btnconstructUnitId.Text = "选择";
            this.btnconstructUnitId.UseVisualStyleBackColor = true;
            this.btnconstructUnitId.Click += new System.EventHandler(this.btnconstructUnitId_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 11F);
            this.label13.Location = new System.Drawing.Point(33, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 15);
            this.label13.TabIndex = 74;
            this.label13.Text = "单位名称";
            // 
            // txbconstructUnitName
            // 
            this.txbconstructUnitName.Location = new System.Drawing.Point(101, 53);
            this.txbconstructUnitName.Name = "txbconstructUnitName";
            this.txbconstructUnitName.ReadOnly = true;
            this.txbconstructUnitName.Size = new System.Drawing.Size(203, 24);
            this.txbconstructUnitName.TabIndex = 73;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 11F);
            this.label14.Location = new System.Drawing.Point(47, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 15);
            this.label14.TabIndex = 71;
            this.label14.Text = "主键ID";
            // 
            // txbconstructUnitId
            // 
            this.txbconstructUnitId.Location = new System.Drawing.Point(101, 23);
            this.txbconstructUnitId.Name = "txbconstructUnitId";
            this.txbconstructUnitId.ReadOnly = true;
            this.txbconstructUnitId.Size = new System.Drawing.Size(203, 24);
            this.txbconstructUnitId.TabIndex = 70;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnlegalUnitId);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txblegalUnitName);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txblegalUnitId);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox4.Location = new System.Drawing.Point(11, 335);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(368, 87);
            this.groupBox4.TabIndex = 81;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "建设单位";
            // 
            // btnlegalUnitId
            // 
            this.btnlegalUnitId.Font = new System.Drawing.Font("宋体", 11F);
            this.btnlegalUnitId.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnlegalUnitId.Location = new System.Drawing.Point(311, 51);
            this.btnlegalUnitId.Name = "btnlegalUnitId";
            this.btnlegalUnitId.Size = new System.Drawing.Size(50, 23);
            this.btnlegalUnitId.TabIndex = 75;
            this.btnlegalUnitId.Text = "选择";
            this.btnlegalUnitId.UseVisualStyleBackColor = true;
            this.btnlegalUnitId.Click += new System.EventHandler(this.btnlegalUnitId_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 11F);
            this.label11.Location = new System.Drawing.Point(33, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 15);
            this.label11.TabIndex = 74;
            this.label11.Text = "单位名称";
            // 
            // txblegalUnitName
            // 
            this.txblegalUnitName.Location = new System.Drawing.Point(101, 53);
            this.txblegalUnitName.Name = "txblegalUnitName";
            this.txblegalUnitName.ReadOnly = true;
            this.txblegalUnitName.Size = new System.Drawing.Size(203, 24);
            this.txblegalUnitName.TabIndex = 73;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 11F);
            this.label12.Location = new System.Drawing.Point(47, 26);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 15);
            this.label12.TabIndex = 71;
            this.label12.Text = "主键ID";
            // 
            // txblegalUnitId
            // 
            this.txblegalUnitId.Location = new System.Drawing.Point(101, 23);
            this.txblegalUnitId.Name = "txblegalUnitId";
            this.txblegalUnitId.ReadOnly = true;
            this.txblegalUnitId.Size = new System.Drawing.Size(203, 24);
            this.txblegalUnitId.TabIndex = 70;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btntestUnitId);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txbtestUnitName);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txbtestUnitId);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 11F);
            this.groupBox3.Location = new System.Drawing.Point(11, 242);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(368, 87);
            this.groupBox3.TabIndex = 80;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "检测单位";
            // 
            // btntestUnitId
            // 
            this.btntestUnitId.Font = new System.Drawing.Font("宋体", 11F);
            this.btntestUnitId.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btntestUnitId.Location = new System.Drawing.Point(311, 51);
            this.btntestUnitId.Name = "btntestUnitId";
            this.btntestUnitId.Size = new System.Drawing.Size(50, 23);
            this.btntestUnitId.TabIndex = 75;
            this.btntestUnitId.Text = "选择";
            this.btntestUnitId.UseVisualStyleBackColor = true;
            this.btntestUnitId.Click += new System.EventHandler(this.btntestUnitId_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 11F);
            this.label9.Location = new System.Drawing.Point(33, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 15);
            this.label9.TabIndex = 74;
            this.label9.Text = "单位名称";
            // 
            // txbtestUnitName
            // 
            this.txbtestUnitName.Location = new System.Drawing.Point(101, 53);
            this.txbtestUnitName.Name = "txbtestUnitName";
            this.txbtestUnitName.ReadOnly = true;
            this.txbtestUnitName.Size = new System.Drawing.Size(203, 24);
            this.txbtestUnitName.TabIndex = 73;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 11F);
            this.label10.Location = new System.Drawing.Point(47, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 15);
            this.label10.TabIndex = 71;
            this.label10.Text = "主键ID";
            // 
            // txbtestUnitId
            // 
            this.txbtestUnitId.Location = new System.Drawing.Point(101, 23);
            this.txbtestUnitId.Name = "txbtestUnitId";
            this.txbtestUnitId.ReadOnly = true;
            this.txbtestUnitId.Size = new System.Drawing.Size(203, 24);
            this.txbtestUnitId.TabIndex = 70;
            // 
            // FormProjectTalmeTor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1238, 729);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel监管查询条件);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormProjectTalmeTor";
            this.Text = "工程互联互通";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel监管查询条件.ResumeLayout(false);
            this.panel监管查询条件.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_projectPage)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
