namespace ZrSuperAdminTool.Uc
{
    partial class UcInitFilialeData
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
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblFromFC = new System.Windows.Forms.Label();
            this.btnSelectSourceFC = new System.Windows.Forms.Button();
            this.btnSelectTargetFC = new System.Windows.Forms.Button();
            this.lblToFC = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ckbSampleQuery = new System.Windows.Forms.CheckBox();
            this.ckbT_Base_JCTreeForUser = new System.Windows.Forms.CheckBox();
            this.ckbAutoTrial = new System.Windows.Forms.CheckBox();
            this.ckbT_CK_WorkingHours = new System.Windows.Forms.CheckBox();
            this.ckbParamTables = new System.Windows.Forms.CheckBox();
            this.ckbReport = new System.Windows.Forms.CheckBox();
            this.ckbResult = new System.Windows.Forms.CheckBox();
            this.ckbT_CK_CheckItem = new System.Windows.Forms.CheckBox();
            this.checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.btnOK1 = new System.Windows.Forms.Button();
            this.ckbT_CK_CheckClass = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ckbTheme = new System.Windows.Forms.CheckBox();
            this.ckbCommonBookmark = new System.Windows.Forms.CheckBox();
            this.ckbTrustID = new System.Windows.Forms.CheckBox();
            this.ckbProject = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ckbStep = new System.Windows.Forms.CheckBox();
            this.btnOK2 = new System.Windows.Forms.Button();
            this.txbRC = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txbAdminName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbAdminPwd = new System.Windows.Forms.TextBox();
            this.txbAdminUser = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ckbMenu = new System.Windows.Forms.CheckBox();
            this.ckbRC = new System.Windows.Forms.CheckBox();
            this.ckbAdminUser = new System.Windows.Forms.CheckBox();
            this.ckbConfig = new System.Windows.Forms.CheckBox();
            this.ckbRole = new System.Windows.Forms.CheckBox();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(944, 1);
            this.label2.TabIndex = 12;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblFromFC);
            this.panel3.Controls.Add(this.btnSelectSourceFC);
            this.panel3.Controls.Add(this.btnSelectTargetFC);
            this.panel3.Controls.Add(this.lblToFC);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(944, 94);
            this.panel3.TabIndex = 24;
            // 
            // lblFromFC
            // 
            this.lblFromFC.AutoSize = true;
            this.lblFromFC.ForeColor = System.Drawing.Color.Blue;
            this.lblFromFC.Location = new System.Drawing.Point(292, 61);
            this.lblFromFC.Name = "lblFromFC";
            this.lblFromFC.Size = new System.Drawing.Size(0, 16);
            this.lblFromFC.TabIndex = 30;
            // 
            // btnSelectSourceFC
            // 
            this.btnSelectSourceFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectSourceFC.Location = new System.Drawing.Point(31, 54);
            this.btnSelectSourceFC.Name = "btnSelectSourceFC";
            this.btnSelectSourceFC.Size = new System.Drawing.Size(241, 30);
            this.btnSelectSourceFC.TabIndex = 29;
            this.btnSelectSourceFC.Text = "选择数据来源";
            this.btnSelectSourceFC.UseVisualStyleBackColor = true;
            this.btnSelectSourceFC.Click += new System.EventHandler(this.btnSelectSourceFC_Click);
            // 
            // btnSelectTargetFC
            // 
            this.btnSelectTargetFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectTargetFC.Location = new System.Drawing.Point(31, 13);
            this.btnSelectTargetFC.Name = "btnSelectTargetFC";
            this.btnSelectTargetFC.Size = new System.Drawing.Size(241, 30);
            this.btnSelectTargetFC.TabIndex = 28;
            this.btnSelectTargetFC.Text = "选择需要初始化的子分公司";
            this.btnSelectTargetFC.UseVisualStyleBackColor = true;
            this.btnSelectTargetFC.Click += new System.EventHandler(this.btnSelectTargetFC_Click);
            // 
            // lblToFC
            // 
            this.lblToFC.AutoSize = true;
            this.lblToFC.ForeColor = System.Drawing.Color.Blue;
            this.lblToFC.Location = new System.Drawing.Point(292, 20);
            this.lblToFC.Name = "lblToFC";
            this.lblToFC.Size = new System.Drawing.Size(0, 16);
            this.lblToFC.TabIndex = 27;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(76, 30);
            this.tabControl1.Location = new System.Drawing.Point(0, 95);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(944, 496);
            this.tabControl1.TabIndex = 25;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ckbSampleQuery);
            this.tabPage1.Controls.Add(this.ckbT_Base_JCTreeForUser);
            this.tabPage1.Controls.Add(this.ckbAutoTrial);
            this.tabPage1.Controls.Add(this.ckbT_CK_WorkingHours);
            this.tabPage1.Controls.Add(this.ckbParamTables);
            this.tabPage1.Controls.Add(this.ckbReport);
            this.tabPage1.Controls.Add(this.ckbResult);
            this.tabPage1.Controls.Add(this.ckbT_CK_CheckItem);
            this.tabPage1.Controls.Add(this.checkClassTreeForUser1);
            this.tabPage1.Controls.Add(this.btnOK1);
            this.tabPage1.Controls.Add(this.ckbT_CK_CheckClass);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(936, 458);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "检测项目";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ckbSampleQuery
            // 
            this.ckbSampleQuery.AutoSize = true;
            this.ckbSampleQuery.Checked = true;
            this.ckbSampleQuery.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbSampleQuery.Location = new System.Drawing.Point(407, 375);
            this.ckbSampleQuery.Name = "ckbSampleQuery";
            this.ckbSampleQuery.Size = new System.Drawing.Size(123, 20);
            this.ckbSampleQuery.TabIndex = 31;
            this.ckbSampleQuery.Text = "样品查询设置";
            this.ckbSampleQuery.UseVisualStyleBackColor = true;
            // 
            // ckbT_Base_JCTreeForUser
            // 
            this.ckbT_Base_JCTreeForUser.AutoSize = true;
            this.ckbT_Base_JCTreeForUser.Checked = true;
            this.ckbT_Base_JCTreeForUser.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbT_Base_JCTreeForUser.Location = new System.Drawing.Point(407, 31);
            this.ckbT_Base_JCTreeForUser.Name = "ckbT_Base_JCTreeForUser";
            this.ckbT_Base_JCTreeForUser.Size = new System.Drawing.Size(171, 20);
            this.ckbT_Base_JCTreeForUser.TabIndex = 30;
            this.ckbT_Base_JCTreeForUser.Text = "删除已存在的检测树";
            this.ckbT_Base_JCTreeForUser.UseVisualStyleBackColor = true;
            // 
            // ckbAutoTrial
            // 
            this.ckbAutoTrial.AutoSize = true;
            this.ckbAutoTrial.Checked = true;
            this.ckbAutoTrial.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbAutoTrial.Location = new System.Drawing.Point(407, 332);
            this.ckbAutoTrial.Name = "ckbAutoTrial";
            this.ckbAutoTrial.Size = new System.Drawing.Size(123, 20);
            this.ckbAutoTrial.TabIndex = 29;
            this.ckbAutoTrial.Text = "试验下发设置";
            this.ckbAutoTrial.UseVisualStyleBackColor = true;
            // 
            // ckbT_CK_WorkingHours
            // 
            this.ckbT_CK_WorkingHours.AutoSize = true;
            this.ckbT_CK_WorkingHours.Checked = true;
            this.ckbT_CK_WorkingHours.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbT_CK_WorkingHours.Location = new System.Drawing.Point(407, 289);
            this.ckbT_CK_WorkingHours.Name = "ckbT_CK_WorkingHours";
            this.ckbT_CK_WorkingHours.Size = new System.Drawing.Size(91, 20);
            this.ckbT_CK_WorkingHours.TabIndex = 28;
            this.ckbT_CK_WorkingHours.Text = "工时设置";
            this.ckbT_CK_WorkingHours.UseVisualStyleBackColor = true;
            // 
            // ckbParamTables
            // 
            this.ckbParamTables.AutoSize = true;
            this.ckbParamTables.Checked = true;
            this.ckbParamTables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbParamTables.Location = new System.Drawing.Point(407, 246);
            this.ckbParamTables.Name = "ckbParamTables";
            this.ckbParamTables.Size = new System.Drawing.Size(107, 20);
            this.ckbParamTables.TabIndex = 27;
            this.ckbParamTables.Text = "参数表配置";
            this.ckbParamTables.UseVisualStyleBackColor = true;
            // 
            // ckbReport
            // 
            this.ckbReport.AutoSize = true;
            this.ckbReport.Checked = true;
            this.ckbReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbReport.Location = new System.Drawing.Point(407, 203);
            this.ckbReport.Name = "ckbReport";
            this.ckbReport.Size = new System.Drawing.Size(395, 20);
            this.ckbReport.TabIndex = 26;
            this.ckbReport.Text = "报告模板(不包括公共的委托书、流转单、报告封面)";
            this.ckbReport.UseVisualStyleBackColor = true;
            // 
            // ckbResult
            // 
            this.ckbResult.AutoSize = true;
            this.ckbResult.Checked = true;
            this.ckbResult.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbResult.Location = new System.Drawing.Point(407, 160);
            this.ckbResult.Name = "ckbResult";
            this.ckbResult.Size = new System.Drawing.Size(91, 20);
            this.ckbResult.TabIndex = 25;
            this.ckbResult.Text = "结论设置";
            this.ckbResult.UseVisualStyleBackColor = true;
            // 
            // ckbT_CK_CheckItem
            // 
            this.ckbT_CK_CheckItem.AutoSize = true;
            this.ckbT_CK_CheckItem.Checked = true;
            this.ckbT_CK_CheckItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbT_CK_CheckItem.Location = new System.Drawing.Point(407, 117);
            this.ckbT_CK_CheckItem.Name = "ckbT_CK_CheckItem";
            this.ckbT_CK_CheckItem.Size = new System.Drawing.Size(139, 20);
            this.ckbT_CK_CheckItem.TabIndex = 24;
            this.ckbT_CK_CheckItem.Text = "检测参数、费用";
            this.ckbT_CK_CheckItem.UseVisualStyleBackColor = true;
            // 
            // checkClassTreeForUser1
            // 
            this.checkClassTreeForUser1.BackColor = System.Drawing.Color.White;
            this.checkClassTreeForUser1.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkClassTreeForUser1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkClassTreeForUser1.IsNotShowConditionPanel = false;
            this.checkClassTreeForUser1.IsShowConditionPanel = false;
            this.checkClassTreeForUser1.IsUserDefinitionClickEvent = false;
            this.checkClassTreeForUser1.Location = new System.Drawing.Point(3, 3);
            this.checkClassTreeForUser1.Margin = new System.Windows.Forms.Padding(2);
            this.checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            this.checkClassTreeForUser1.Size = new System.Drawing.Size(358, 452);
            this.checkClassTreeForUser1.TabIndex = 23;
            this.checkClassTreeForUser1.TupleZRCodePermission = null;
            // 
            // btnOK1
            // 
            this.btnOK1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK1.Location = new System.Drawing.Point(407, 413);
            this.btnOK1.Name = "btnOK1";
            this.btnOK1.Size = new System.Drawing.Size(85, 30);
            this.btnOK1.TabIndex = 4;
            this.btnOK1.Text = "确认";
            this.btnOK1.UseVisualStyleBackColor = true;
            this.btnOK1.Click += new System.EventHandler(this.btnOK1_Click);
            // 
            // ckbT_CK_CheckClass
            // 
            this.ckbT_CK_CheckClass.AutoSize = true;
            this.ckbT_CK_CheckClass.Checked = true;
            this.ckbT_CK_CheckClass.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbT_CK_CheckClass.Location = new System.Drawing.Point(407, 74);
            this.ckbT_CK_CheckClass.Name = "ckbT_CK_CheckClass";
            this.ckbT_CK_CheckClass.Size = new System.Drawing.Size(139, 20);
            this.ckbT_CK_CheckClass.TabIndex = 22;
            this.ckbT_CK_CheckClass.Text = "项目及编号设置";
            this.ckbT_CK_CheckClass.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ckbTheme);
            this.tabPage2.Controls.Add(this.ckbCommonBookmark);
            this.tabPage2.Controls.Add(this.ckbTrustID);
            this.tabPage2.Controls.Add(this.ckbProject);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.ckbStep);
            this.tabPage2.Controls.Add(this.btnOK2);
            this.tabPage2.Controls.Add(this.txbRC);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.ckbMenu);
            this.tabPage2.Controls.Add(this.ckbRC);
            this.tabPage2.Controls.Add(this.ckbAdminUser);
            this.tabPage2.Controls.Add(this.ckbConfig);
            this.tabPage2.Controls.Add(this.ckbRole);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(936, 458);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "其他";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ckbTheme
            // 
            this.ckbTheme.AutoSize = true;
            this.ckbTheme.Location = new System.Drawing.Point(767, 25);
            this.ckbTheme.Name = "ckbTheme";
            this.ckbTheme.Size = new System.Drawing.Size(59, 20);
            this.ckbTheme.TabIndex = 39;
            this.ckbTheme.Text = "主题";
            this.ckbTheme.UseVisualStyleBackColor = true;
            // 
            // ckbCommonBookmark
            // 
            this.ckbCommonBookmark.AutoSize = true;
            this.ckbCommonBookmark.Location = new System.Drawing.Point(650, 25);
            this.ckbCommonBookmark.Name = "ckbCommonBookmark";
            this.ckbCommonBookmark.Size = new System.Drawing.Size(91, 20);
            this.ckbCommonBookmark.TabIndex = 38;
            this.ckbCommonBookmark.Text = "公共书签";
            this.ckbCommonBookmark.UseVisualStyleBackColor = true;
            // 
            // ckbTrustID
            // 
            this.ckbTrustID.AutoSize = true;
            this.ckbTrustID.Location = new System.Drawing.Point(487, 26);
            this.ckbTrustID.Name = "ckbTrustID";
            this.ckbTrustID.Size = new System.Drawing.Size(155, 20);
            this.ckbTrustID.TabIndex = 37;
            this.ckbTrustID.Text = "委托编号格式设置";
            this.ckbTrustID.UseVisualStyleBackColor = true;
            // 
            // ckbProject
            // 
            this.ckbProject.AutoSize = true;
            this.ckbProject.Location = new System.Drawing.Point(378, 26);
            this.ckbProject.Name = "ckbProject";
            this.ckbProject.Size = new System.Drawing.Size(91, 20);
            this.ckbProject.TabIndex = 36;
            this.ckbProject.Text = "工程信息";
            this.ckbProject.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Silver;
            this.label10.ForeColor = System.Drawing.Color.Silver;
            this.label10.Location = new System.Drawing.Point(24, 237);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(880, 1);
            this.label10.TabIndex = 35;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Silver;
            this.label9.ForeColor = System.Drawing.Color.Silver;
            this.label9.Location = new System.Drawing.Point(24, 169);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(880, 1);
            this.label9.TabIndex = 34;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Silver;
            this.label8.ForeColor = System.Drawing.Color.Silver;
            this.label8.Location = new System.Drawing.Point(24, 94);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(880, 1);
            this.label8.TabIndex = 33;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label6.Location = new System.Drawing.Point(124, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(273, 14);
            this.label6.TabIndex = 30;
            this.label6.Text = "请及时修改系统参数中机构代码与公司名称";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Silver;
            this.label7.ForeColor = System.Drawing.Color.Silver;
            this.label7.Location = new System.Drawing.Point(24, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(880, 1);
            this.label7.TabIndex = 29;
            // 
            // ckbStep
            // 
            this.ckbStep.AutoSize = true;
            this.ckbStep.Checked = true;
            this.ckbStep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbStep.Location = new System.Drawing.Point(134, 26);
            this.ckbStep.Name = "ckbStep";
            this.ckbStep.Size = new System.Drawing.Size(99, 20);
            this.ckbStep.TabIndex = 26;
            this.ckbStep.Text = "检测流程 ";
            this.ckbStep.UseVisualStyleBackColor = true;
            // 
            // btnOK2
            // 
            this.btnOK2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK2.Location = new System.Drawing.Point(27, 288);
            this.btnOK2.Name = "btnOK2";
            this.btnOK2.Size = new System.Drawing.Size(85, 30);
            this.btnOK2.TabIndex = 25;
            this.btnOK2.Text = "确认操作";
            this.btnOK2.UseVisualStyleBackColor = true;
            this.btnOK2.Click += new System.EventHandler(this.btnOK2_Click);
            // 
            // txbRC
            // 
            this.txbRC.Location = new System.Drawing.Point(134, 122);
            this.txbRC.Multiline = true;
            this.txbRC.Name = "txbRC";
            this.txbRC.Size = new System.Drawing.Size(769, 44);
            this.txbRC.TabIndex = 24;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txbAdminName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txbAdminPwd);
            this.panel2.Controls.Add(this.txbAdminUser);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(179, 196);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(715, 34);
            this.panel2.TabIndex = 23;
            // 
            // txbAdminName
            // 
            this.txbAdminName.Location = new System.Drawing.Point(514, 3);
            this.txbAdminName.MaxLength = 5;
            this.txbAdminName.Name = "txbAdminName";
            this.txbAdminName.Size = new System.Drawing.Size(165, 26);
            this.txbAdminName.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(468, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 21;
            this.label1.Text = "姓名";
            // 
            // txbAdminPwd
            // 
            this.txbAdminPwd.Location = new System.Drawing.Point(287, 4);
            this.txbAdminPwd.Name = "txbAdminPwd";
            this.txbAdminPwd.Size = new System.Drawing.Size(165, 26);
            this.txbAdminPwd.TabIndex = 20;
            // 
            // txbAdminUser
            // 
            this.txbAdminUser.Location = new System.Drawing.Point(68, 4);
            this.txbAdminUser.Name = "txbAdminUser";
            this.txbAdminUser.Size = new System.Drawing.Size(150, 26);
            this.txbAdminUser.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(241, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 16);
            this.label4.TabIndex = 18;
            this.label4.Text = "密码";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "账号";
            // 
            // ckbMenu
            // 
            this.ckbMenu.AutoSize = true;
            this.ckbMenu.Checked = true;
            this.ckbMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbMenu.Location = new System.Drawing.Point(27, 26);
            this.ckbMenu.Name = "ckbMenu";
            this.ckbMenu.Size = new System.Drawing.Size(99, 20);
            this.ckbMenu.TabIndex = 13;
            this.ckbMenu.Text = "菜单数据 ";
            this.ckbMenu.UseVisualStyleBackColor = true;
            // 
            // ckbRC
            // 
            this.ckbRC.AutoSize = true;
            this.ckbRC.Location = new System.Drawing.Point(27, 133);
            this.ckbRC.Name = "ckbRC";
            this.ckbRC.Size = new System.Drawing.Size(75, 20);
            this.ckbRC.TabIndex = 16;
            this.ckbRC.Text = "注册码";
            this.ckbRC.UseVisualStyleBackColor = true;
            // 
            // ckbAdminUser
            // 
            this.ckbAdminUser.AutoSize = true;
            this.ckbAdminUser.Location = new System.Drawing.Point(27, 202);
            this.ckbAdminUser.Name = "ckbAdminUser";
            this.ckbAdminUser.Size = new System.Drawing.Size(155, 20);
            this.ckbAdminUser.TabIndex = 20;
            this.ckbAdminUser.Text = "管理员信息及权限";
            this.ckbAdminUser.UseVisualStyleBackColor = true;
            // 
            // ckbConfig
            // 
            this.ckbConfig.AutoSize = true;
            this.ckbConfig.Checked = true;
            this.ckbConfig.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbConfig.Location = new System.Drawing.Point(27, 71);
            this.ckbConfig.Name = "ckbConfig";
            this.ckbConfig.Size = new System.Drawing.Size(91, 20);
            this.ckbConfig.TabIndex = 15;
            this.ckbConfig.Text = "系统参数";
            this.ckbConfig.UseVisualStyleBackColor = true;
            // 
            // ckbRole
            // 
            this.ckbRole.AutoSize = true;
            this.ckbRole.Checked = true;
            this.ckbRole.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbRole.Location = new System.Drawing.Point(245, 26);
            this.ckbRole.Name = "ckbRole";
            this.ckbRole.Size = new System.Drawing.Size(91, 20);
            this.ckbRole.TabIndex = 19;
            this.ckbRole.Text = "角色信息";
            this.ckbRole.UseVisualStyleBackColor = true;
            // 
            // UcInitFilialeData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcInitFilialeData";
            this.Size = new System.Drawing.Size(944, 591);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblFromFC;
        private System.Windows.Forms.Button btnSelectSourceFC;
        private System.Windows.Forms.Button btnSelectTargetFC;
        private System.Windows.Forms.Label lblToFC;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnOK1;
        private System.Windows.Forms.CheckBox ckbT_CK_CheckClass;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox ckbStep;
        private System.Windows.Forms.Button btnOK2;
        private System.Windows.Forms.TextBox txbRC;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txbAdminPwd;
        private System.Windows.Forms.TextBox txbAdminUser;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox ckbMenu;
        private System.Windows.Forms.CheckBox ckbRC;
        private System.Windows.Forms.CheckBox ckbAdminUser;
        private System.Windows.Forms.CheckBox ckbConfig;
        private System.Windows.Forms.CheckBox ckbRole;
        private System.Windows.Forms.Label label6;
        private LorvoVel.CheckClassTreeForUser checkClassTreeForUser1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox ckbAutoTrial;
        private System.Windows.Forms.CheckBox ckbT_CK_WorkingHours;
        private System.Windows.Forms.CheckBox ckbParamTables;
        private System.Windows.Forms.CheckBox ckbReport;
        private System.Windows.Forms.CheckBox ckbResult;
        private System.Windows.Forms.CheckBox ckbT_CK_CheckItem;
        private System.Windows.Forms.CheckBox ckbT_Base_JCTreeForUser;
        private System.Windows.Forms.CheckBox ckbProject;
        private System.Windows.Forms.CheckBox ckbTrustID;
        private System.Windows.Forms.CheckBox ckbSampleQuery;
        private System.Windows.Forms.TextBox txbAdminName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbCommonBookmark;
        private System.Windows.Forms.CheckBox ckbTheme;
    }
}
