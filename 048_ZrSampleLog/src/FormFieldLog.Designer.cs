namespace ZrSampleLog
{
    partial class FormFieldLog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFieldLog));
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.是否修改 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SampleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrustID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReportID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrustDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.panTools = new System.Windows.Forms.Panel();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnView = new System.Windows.Forms.ToolStripButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.panCondition = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSelectType = new ZrControl.ZrDynamicComboBox(this.components);
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.paneDGV = new System.Windows.Forms.Panel();
            this.panPage = new System.Windows.Forms.Panel();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panTools.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            this.panCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.paneDGV.SuspendLayout();
            this.panPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.是否修改,
            this.SampleID,
            this.TrustID,
            this.ReportID,
            this.TrustDate,
            this.CurrentFlow,
            this.CurrentStep,
            this.AllFlow});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(738, 398);
            this.dgvData.TabIndex = 55;
            // 
            // 是否修改
            // 
            this.是否修改.HeaderText = "是否修改";
            this.是否修改.Name = "是否修改";
            this.是否修改.ReadOnly = true;
            // 
            // SampleID
            // 
            this.SampleID.HeaderText = "样品编号";
            this.SampleID.Name = "SampleID";
            this.SampleID.ReadOnly = true;
            // 
            // TrustID
            // 
            this.TrustID.HeaderText = "委托编号";
            this.TrustID.Name = "TrustID";
            this.TrustID.ReadOnly = true;
            // 
            // ReportID
            // 
            this.ReportID.HeaderText = "报告编号";
            this.ReportID.Name = "ReportID";
            this.ReportID.ReadOnly = true;
            // 
            // TrustDate
            // 
            this.TrustDate.HeaderText = "委托日期";
            this.TrustDate.Name = "TrustDate";
            this.TrustDate.ReadOnly = true;
            // 
            // CurrentFlow
            // 
            this.CurrentFlow.HeaderText = "当前天数";
            this.CurrentFlow.Name = "CurrentFlow";
            this.CurrentFlow.ReadOnly = true;
            // 
            // CurrentStep
            // 
            this.CurrentStep.HeaderText = "当前阶段";
            this.CurrentStep.Name = "CurrentStep";
            this.CurrentStep.ReadOnly = true;
            // 
            // AllFlow
            // 
            this.AllFlow.HeaderText = "经历天数";
            this.AllFlow.Name = "AllFlow";
            this.AllFlow.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(473, 12);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "报告编号";
            // 
            // panTools
            // 
            this.panTools.Controls.Add(this.toolStripOperate);
            this.panTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTools.Location = new System.Drawing.Point(0, 0);
            this.panTools.Margin = new System.Windows.Forms.Padding(2);
            this.panTools.Name = "panTools";
            this.panTools.Size = new System.Drawing.Size(738, 31);
            this.panTools.TabIndex = 0;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnView});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(738, 31);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 28);
            this.btnChangeShow.Text = "隐藏";
            // 
            // btnView
            // 
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(36, 28);
            this.btnView.Text = "查看";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(642, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(69, 23);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(531, 8);
            this.txbReportID.Margin = new System.Windows.Forms.Padding(2);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(89, 21);
            this.txbReportID.TabIndex = 10;
            // 
            // panCondition
            // 
            this.panCondition.Controls.Add(this.label4);
            this.panCondition.Controls.Add(this.cmbSelectType);
            this.panCondition.Controls.Add(this.txbReportID);
            this.panCondition.Controls.Add(this.label3);
            this.panCondition.Controls.Add(this.btnSearch);
            this.panCondition.Controls.Add(this.txbSampleID);
            this.panCondition.Controls.Add(this.label2);
            this.panCondition.Controls.Add(this.txbTrustID);
            this.panCondition.Controls.Add(this.label1);
            this.panCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCondition.Location = new System.Drawing.Point(0, 31);
            this.panCondition.Margin = new System.Windows.Forms.Padding(2);
            this.panCondition.Name = "panCondition";
            this.panCondition.Size = new System.Drawing.Size(738, 38);
            this.panCondition.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "修改类型";
            // 
            // cmbSelectType
            // 
            this.cmbSelectType.BorderColor = System.Drawing.Color.Red;
            this.cmbSelectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectType.FormattingEnabled = true;
            this.cmbSelectType.Items.AddRange(new object[] {
            "全部",
            "有修改",
            "无修改"});
            this.cmbSelectType.Location = new System.Drawing.Point(76, 10);
            this.cmbSelectType.Name = "cmbSelectType";
            this.cmbSelectType.Size = new System.Drawing.Size(89, 20);
            this.cmbSelectType.TabIndex = 11;
            this.cmbSelectType.ZrDescription = null;
            this.cmbSelectType.ZrEnumType = 0;
            this.cmbSelectType.ZrField = null;
            this.cmbSelectType.ZrFieldLength = 0;
            this.cmbSelectType.ZrFormat = null;
            this.cmbSelectType.ZrIsNotNull = false;
            this.cmbSelectType.ZrIsReadOnly = false;
            this.cmbSelectType.ZrTable = null;
            this.cmbSelectType.ZrVerify = null;
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(229, 10);
            this.txbSampleID.Margin = new System.Windows.Forms.Padding(2);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(89, 21);
            this.txbSampleID.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "样品编号";
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(380, 9);
            this.txbTrustID.Margin = new System.Windows.Forms.Padding(2);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(89, 21);
            this.txbTrustID.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(322, 13);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "委托编号";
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
            this.splitContainer1.Panel2.Controls.Add(this.paneDGV);
            this.splitContainer1.Panel2.Controls.Add(this.panPage);
            this.splitContainer1.Panel2.Controls.Add(this.panCondition);
            this.splitContainer1.Panel2.Controls.Add(this.panTools);
            this.splitContainer1.Size = new System.Drawing.Size(945, 494);
            this.splitContainer1.SplitterDistance = 203;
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
            this.lorvoVel1.Size = new System.Drawing.Size(203, 494);
            this.lorvoVel1.TabIndex = 2;
            // 
            // paneDGV
            // 
            this.paneDGV.Controls.Add(this.dgvData);
            this.paneDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneDGV.Location = new System.Drawing.Point(0, 69);
            this.paneDGV.Margin = new System.Windows.Forms.Padding(2);
            this.paneDGV.Name = "paneDGV";
            this.paneDGV.Size = new System.Drawing.Size(738, 398);
            this.paneDGV.TabIndex = 1;
            // 
            // panPage
            // 
            this.panPage.Controls.Add(this.winFormPager1);
            this.panPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panPage.Location = new System.Drawing.Point(0, 467);
            this.panPage.Margin = new System.Windows.Forms.Padding(2);
            this.panPage.Name = "panPage";
            this.panPage.Size = new System.Drawing.Size(738, 27);
            this.panPage.TabIndex = 3;
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 0);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(738, 27);
            this.winFormPager1.TabIndex = 0;
            // 
            // FormFieldLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 494);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormFieldLog";
            this.Text = "样品修改日志";
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panTools.ResumeLayout(false);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panCondition.ResumeLayout(false);
            this.panCondition.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.paneDGV.ResumeLayout(false);
            this.panPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panTools;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnView;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.Panel panCondition;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel paneDGV;
        private System.Windows.Forms.Panel panPage;
        private ZrDbComponent.WinFormPager winFormPager1;



        #endregion
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private System.Windows.Forms.Label label4;
        private ZrControl.ZrDynamicComboBox cmbSelectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn 是否修改;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrustID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReportID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrustDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentFlow;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllFlow;
    }
}
