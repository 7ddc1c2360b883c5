namespace ZrSuperAdminTool.Uc
{
    partial class UcPushCheckClass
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
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPushZRTree = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckbCKItemSet = new System.Windows.Forms.CheckBox();
            this.ckbCKTable = new System.Windows.Forms.CheckBox();
            this.ckbCKSampleQuery = new System.Windows.Forms.CheckBox();
            this.ckbCKReportModel = new System.Windows.Forms.CheckBox();
            this.ckbCKParma = new System.Windows.Forms.CheckBox();
            this.ckbCKSet = new System.Windows.Forms.CheckBox();
            this.cmbDeleteMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.txbTargetFC = new System.Windows.Forms.ComboBox();
            this.ucDataBaseConfig1 = new UCDataBaseConfig();
            this.checkClassTreeForUser1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.btnGetFC = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGetFC);
            this.groupBox1.Controls.Add(this.txbTargetFC);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btnPushZRTree);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.ckbCKItemSet);
            this.groupBox1.Controls.Add(this.ckbCKTable);
            this.groupBox1.Controls.Add(this.ckbCKSampleQuery);
            this.groupBox1.Controls.Add(this.ckbCKReportModel);
            this.groupBox1.Controls.Add(this.ckbCKParma);
            this.groupBox1.Controls.Add(this.ckbCKSet);
            this.groupBox1.Controls.Add(this.cmbDeleteMode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkClassTreeForUser1);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1056, 568);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "项目推送";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(368, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 32;
            this.label3.Text = "目标库FC";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(588, 276);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "包括样品编号、报告编号";
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.Blue;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(751, 190);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(196, 45);
            this.button1.TabIndex = 29;
            this.button1.Text = "其他测试";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnPushZRTree
            // 
            this.btnPushZRTree.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnPushZRTree.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPushZRTree.ForeColor = System.Drawing.Color.Blue;
            this.btnPushZRTree.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPushZRTree.Location = new System.Drawing.Point(443, 174);
            this.btnPushZRTree.Name = "btnPushZRTree";
            this.btnPushZRTree.Size = new System.Drawing.Size(196, 45);
            this.btnPushZRTree.TabIndex = 28;
            this.btnPushZRTree.Text = "1.推送中润树";
            this.btnPushZRTree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPushZRTree.UseVisualStyleBackColor = true;
            this.btnPushZRTree.Click += new System.EventHandler(this.btnPushZRTree_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ucDataBaseConfig1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(362, 23);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(690, 102);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "设置数据库";
            // 
            // ckbCKItemSet
            // 
            this.ckbCKItemSet.AutoSize = true;
            this.ckbCKItemSet.Checked = true;
            this.ckbCKItemSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCKItemSet.Location = new System.Drawing.Point(443, 309);
            this.ckbCKItemSet.Name = "ckbCKItemSet";
            this.ckbCKItemSet.Size = new System.Drawing.Size(139, 20);
            this.ckbCKItemSet.TabIndex = 22;
            this.ckbCKItemSet.Text = "3.检测参数设置";
            this.ckbCKItemSet.UseVisualStyleBackColor = true;
            // 
            // ckbCKTable
            // 
            this.ckbCKTable.AutoSize = true;
            this.ckbCKTable.Checked = true;
            this.ckbCKTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCKTable.Location = new System.Drawing.Point(443, 461);
            this.ckbCKTable.Name = "ckbCKTable";
            this.ckbCKTable.Size = new System.Drawing.Size(123, 20);
            this.ckbCKTable.TabIndex = 18;
            this.ckbCKTable.Text = "7.项目表结构";
            this.ckbCKTable.UseVisualStyleBackColor = true;
            // 
            // ckbCKSampleQuery
            // 
            this.ckbCKSampleQuery.AutoSize = true;
            this.ckbCKSampleQuery.Checked = true;
            this.ckbCKSampleQuery.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCKSampleQuery.Location = new System.Drawing.Point(443, 423);
            this.ckbCKSampleQuery.Name = "ckbCKSampleQuery";
            this.ckbCKSampleQuery.Size = new System.Drawing.Size(139, 20);
            this.ckbCKSampleQuery.TabIndex = 17;
            this.ckbCKSampleQuery.Text = "6.样品查询设置";
            this.ckbCKSampleQuery.UseVisualStyleBackColor = true;
            // 
            // ckbCKReportModel
            // 
            this.ckbCKReportModel.AutoSize = true;
            this.ckbCKReportModel.Checked = true;
            this.ckbCKReportModel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCKReportModel.Location = new System.Drawing.Point(443, 385);
            this.ckbCKReportModel.Name = "ckbCKReportModel";
            this.ckbCKReportModel.Size = new System.Drawing.Size(139, 20);
            this.ckbCKReportModel.TabIndex = 16;
            this.ckbCKReportModel.Text = "5.报告模板配置";
            this.ckbCKReportModel.UseVisualStyleBackColor = true;
            // 
            // ckbCKParma
            // 
            this.ckbCKParma.AutoSize = true;
            this.ckbCKParma.Checked = true;
            this.ckbCKParma.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCKParma.Location = new System.Drawing.Point(443, 347);
            this.ckbCKParma.Name = "ckbCKParma";
            this.ckbCKParma.Size = new System.Drawing.Size(123, 20);
            this.ckbCKParma.TabIndex = 15;
            this.ckbCKParma.Text = "4.参数表设置";
            this.ckbCKParma.UseVisualStyleBackColor = true;
            // 
            // ckbCKSet
            // 
            this.ckbCKSet.AutoSize = true;
            this.ckbCKSet.Checked = true;
            this.ckbCKSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbCKSet.Location = new System.Drawing.Point(443, 271);
            this.ckbCKSet.Name = "ckbCKSet";
            this.ckbCKSet.Size = new System.Drawing.Size(139, 20);
            this.ckbCKSet.TabIndex = 14;
            this.ckbCKSet.Text = "2.检测项目设置";
            this.ckbCKSet.UseVisualStyleBackColor = true;
            // 
            // cmbDeleteMode
            // 
            this.cmbDeleteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeleteMode.FormattingEnabled = true;
            this.cmbDeleteMode.Items.AddRange(new object[] {
            "勾选的删除",
            "勾选的保留"});
            this.cmbDeleteMode.Location = new System.Drawing.Point(443, 228);
            this.cmbDeleteMode.Name = "cmbDeleteMode";
            this.cmbDeleteMode.Size = new System.Drawing.Size(160, 24);
            this.cmbDeleteMode.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(397, 231);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "模式";
            // 
            // btnOk
            // 
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.Blue;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(443, 497);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(196, 63);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确认推送项目";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txbTargetFC
            // 
            this.txbTargetFC.FormattingEnabled = true;
            this.txbTargetFC.Location = new System.Drawing.Point(443, 135);
            this.txbTargetFC.Name = "txbTargetFC";
            this.txbTargetFC.Size = new System.Drawing.Size(282, 24);
            this.txbTargetFC.TabIndex = 33;
            // 
            // ucDataBaseConfig1
            // 
            this.ucDataBaseConfig1.BackColor = System.Drawing.Color.White;
            this.ucDataBaseConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataBaseConfig1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucDataBaseConfig1.Location = new System.Drawing.Point(3, 22);
            this.ucDataBaseConfig1.Margin = new System.Windows.Forms.Padding(4);
            this.ucDataBaseConfig1.Name = "ucDataBaseConfig1";
            this.ucDataBaseConfig1.Size = new System.Drawing.Size(684, 77);
            this.ucDataBaseConfig1.TabIndex = 0;
            // 
            // checkClassTreeForUser1
            // 
            this.checkClassTreeForUser1.BackColor = System.Drawing.Color.White;
            this.checkClassTreeForUser1.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkClassTreeForUser1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkClassTreeForUser1.IsNotShowConditionPanel = false;
            this.checkClassTreeForUser1.IsShowConditionPanel = false;
            this.checkClassTreeForUser1.IsUserDefinitionClickEvent = false;
            this.checkClassTreeForUser1.Location = new System.Drawing.Point(4, 23);
            this.checkClassTreeForUser1.Margin = new System.Windows.Forms.Padding(2);
            this.checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            this.checkClassTreeForUser1.Size = new System.Drawing.Size(358, 541);
            this.checkClassTreeForUser1.TabIndex = 5;
            this.checkClassTreeForUser1.TupleZRCodePermission = null;
            // 
            // btnGetFC
            // 
            this.btnGetFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetFC.Location = new System.Drawing.Point(731, 129);
            this.btnGetFC.Name = "btnGetFC";
            this.btnGetFC.Size = new System.Drawing.Size(75, 34);
            this.btnGetFC.TabIndex = 34;
            this.btnGetFC.Text = "获取";
            this.btnGetFC.UseVisualStyleBackColor = true;
            this.btnGetFC.Click += new System.EventHandler(this.btnGetFC_Click);
            // 
            // UcPushCheckClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UcPushCheckClass";
            this.Size = new System.Drawing.Size(1056, 568);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOk;
        private LorvoVel.CheckClassTreeForUser checkClassTreeForUser1;
        private System.Windows.Forms.ComboBox cmbDeleteMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbCKTable;
        private System.Windows.Forms.CheckBox ckbCKSampleQuery;
        private System.Windows.Forms.CheckBox ckbCKReportModel;
        private System.Windows.Forms.CheckBox ckbCKParma;
        private System.Windows.Forms.CheckBox ckbCKSet;
        private System.Windows.Forms.CheckBox ckbCKItemSet;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnPushZRTree;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private UCDataBaseConfig ucDataBaseConfig1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox txbTargetFC;
        private System.Windows.Forms.Button btnGetFC;
    }
}
