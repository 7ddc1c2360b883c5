namespace ZrPayRecord
{
    partial class FormPayRecordQuery
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnQuery = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.lblTrustOrg = new System.Windows.Forms.Label();
            this.txbTrustOrg = new System.Windows.Forms.TextBox();
            this.lblPayOrg = new System.Windows.Forms.Label();
            this.txbPayOrg = new System.Windows.Forms.TextBox();
            this.lblPayee = new System.Windows.Forms.Label();
            this.txbPayee = new System.Windows.Forms.TextBox();
            this.lblPayer = new System.Windows.Forms.Label();
            this.txbPayer = new System.Windows.Forms.TextBox();
            this.chkPayDate = new System.Windows.Forms.CheckBox();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.TrustOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChargeAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnInvoiceAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Payer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Payee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayRecordGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCheck = new System.Windows.Forms.TabPage();
            this.dgvCheck = new ZrControl.DataGridViewDefault(this.components);
            this.tpOther = new System.Windows.Forms.TabPage();
            this.dgvOther = new ZrControl.DataGridViewDefault(this.components);
            this.tpContract = new System.Windows.Forms.TabPage();
            this.dgvContract = new ZrControl.DataGridViewDefault(this.components);
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheck)).BeginInit();
            this.tpOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).BeginInit();
            this.tpContract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContract)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.btnQuery,
                this.btnDelete});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(984, 25);
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnQuery
            // 
            this.btnQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblTrustOrg
            // 
            this.lblTrustOrg.AutoSize = true;
            this.lblTrustOrg.Location = new System.Drawing.Point(12, 38);
            this.lblTrustOrg.Name = "lblTrustOrg";
            this.lblTrustOrg.Text = "委托单位";
            // 
            // txbTrustOrg
            // 
            this.txbTrustOrg.Location = new System.Drawing.Point(72, 34);
            this.txbTrustOrg.Name = "txbTrustOrg";
            this.txbTrustOrg.Size = new System.Drawing.Size(120, 21);
            // 
            // lblPayOrg
            // 
            this.lblPayOrg.AutoSize = true;
            this.lblPayOrg.Location = new System.Drawing.Point(200, 38);
            this.lblPayOrg.Name = "lblPayOrg";
            this.lblPayOrg.Text = "付款单位";
            // 
            // txbPayOrg
            // 
            this.txbPayOrg.Location = new System.Drawing.Point(260, 34);
            this.txbPayOrg.Name = "txbPayOrg";
            this.txbPayOrg.Size = new System.Drawing.Size(120, 21);
            // 
            // lblPayee
            // 
            this.lblPayee.AutoSize = true;
            this.lblPayee.Location = new System.Drawing.Point(388, 38);
            this.lblPayee.Name = "lblPayee";
            this.lblPayee.Text = "收款人";
            // 
            // txbPayee
            // 
            this.txbPayee.Location = new System.Drawing.Point(448, 34);
            this.txbPayee.Name = "txbPayee";
            this.txbPayee.Size = new System.Drawing.Size(120, 21);
            // 
            // lblPayer
            // 
            this.lblPayer.AutoSize = true;
            this.lblPayer.Location = new System.Drawing.Point(576, 38);
            this.lblPayer.Name = "lblPayer";
            this.lblPayer.Text = "付款人";
            // 
            // txbPayer
            // 
            this.txbPayer.Location = new System.Drawing.Point(636, 34);
            this.txbPayer.Name = "txbPayer";
            this.txbPayer.Size = new System.Drawing.Size(120, 21);
            // 
            // chkPayDate
            // 
            this.chkPayDate.AutoSize = true;
            this.chkPayDate.Location = new System.Drawing.Point(764, 36);
            this.chkPayDate.Name = "chkPayDate";
            this.chkPayDate.Text = "付款日期";
            // 
            // dtpBegin
            // 
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegin.Location = new System.Drawing.Point(12, 64);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(110, 21);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(128, 68);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(150, 64);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 92);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.dgvData);
            this.splitContainer1.Panel1.Controls.Add(this.winFormPager1);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(984, 469);
            this.splitContainer1.SplitterDistance = 260;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.TrustOrg,
                this.PayOrg,
                this.ChargeAmount,
                this.ActualAmount,
                this.InvoiceAmount,
                this.UnInvoiceAmount,
                this.Payer,
                this.Payee,
                this.PayDate,
                this.Remark,
                this.PayRecordGuid});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // TrustOrg
            // 
            this.TrustOrg.DataPropertyName = "TrustOrg";
            this.TrustOrg.HeaderText = "委托单位";
            this.TrustOrg.Name = "TrustOrg";
            this.TrustOrg.ReadOnly = true;
            // 
            // PayOrg
            // 
            this.PayOrg.DataPropertyName = "PayOrg";
            this.PayOrg.HeaderText = "付款单位";
            this.PayOrg.Name = "PayOrg";
            this.PayOrg.ReadOnly = true;
            // 
            // ChargeAmount
            // 
            this.ChargeAmount.DataPropertyName = "ChargeAmount";
            this.ChargeAmount.HeaderText = "应收金额";
            this.ChargeAmount.Name = "ChargeAmount";
            this.ChargeAmount.ReadOnly = true;
            // 
            // ActualAmount
            // 
            this.ActualAmount.DataPropertyName = "ActualAmount";
            this.ActualAmount.HeaderText = "实收金额";
            this.ActualAmount.Name = "ActualAmount";
            this.ActualAmount.ReadOnly = true;
            // 
            // InvoiceAmount
            // 
            this.InvoiceAmount.DataPropertyName = "InvoiceAmount";
            this.InvoiceAmount.HeaderText = "已开票金额";
            this.InvoiceAmount.Name = "InvoiceAmount";
            this.InvoiceAmount.ReadOnly = true;
            // 
            // UnInvoiceAmount
            // 
            this.UnInvoiceAmount.DataPropertyName = "UnInvoiceAmount";
            this.UnInvoiceAmount.HeaderText = "未开票金额";
            this.UnInvoiceAmount.Name = "UnInvoiceAmount";
            this.UnInvoiceAmount.ReadOnly = true;
            // 
            // Payer
            // 
            this.Payer.DataPropertyName = "Payer";
            this.Payer.HeaderText = "付款人";
            this.Payer.Name = "Payer";
            this.Payer.ReadOnly = true;
            // 
            // Payee
            // 
            this.Payee.DataPropertyName = "Payee";
            this.Payee.HeaderText = "收款人";
            this.Payee.Name = "Payee";
            this.Payee.ReadOnly = true;
            // 
            // PayDate
            // 
            this.PayDate.DataPropertyName = "PayDate";
            this.PayDate.HeaderText = "付款日期";
            this.PayDate.Name = "PayDate";
            this.PayDate.ReadOnly = true;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            // 
            // PayRecordGuid
            // 
            this.PayRecordGuid.DataPropertyName = "PayRecordGuid";
            this.PayRecordGuid.HeaderText = "PayRecordGuid";
            this.PayRecordGuid.Name = "PayRecordGuid";
            this.PayRecordGuid.ReadOnly = true;
            this.PayRecordGuid.Visible = false;
            // 
            // winFormPager1
            // 
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Name = "winFormPager1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCheck);
            this.tabControl1.Controls.Add(this.tpOther);
            this.tabControl1.Controls.Add(this.tpContract);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tpCheck
            // 
            this.tpCheck.Controls.Add(this.dgvCheck);
            this.tpCheck.Name = "tpCheck";
            this.tpCheck.Text = "检测收费明细";
            this.tpCheck.UseVisualStyleBackColor = true;
            // 
            // dgvCheck
            // 
            this.dgvCheck.AllowUserToAddRows = false;
            this.dgvCheck.BackgroundColor = System.Drawing.Color.White;
            this.dgvCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCheck.Name = "dgvCheck";
            this.dgvCheck.ReadOnly = true;
            this.dgvCheck.RowHeadersVisible = false;
            // 
            // tpOther
            // 
            this.tpOther.Controls.Add(this.dgvOther);
            this.tpOther.Name = "tpOther";
            this.tpOther.Text = "其它收费明细";
            this.tpOther.UseVisualStyleBackColor = true;
            // 
            // dgvOther
            // 
            this.dgvOther.AllowUserToAddRows = false;
            this.dgvOther.BackgroundColor = System.Drawing.Color.White;
            this.dgvOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOther.Name = "dgvOther";
            this.dgvOther.ReadOnly = true;
            this.dgvOther.RowHeadersVisible = false;
            // 
            // tpContract
            // 
            this.tpContract.Controls.Add(this.dgvContract);
            this.tpContract.Name = "tpContract";
            this.tpContract.Text = "包干合同收费明细";
            this.tpContract.UseVisualStyleBackColor = true;
            // 
            // dgvContract
            // 
            this.dgvContract.AllowUserToAddRows = false;
            this.dgvContract.BackgroundColor = System.Drawing.Color.White;
            this.dgvContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvContract.Name = "dgvContract";
            this.dgvContract.ReadOnly = true;
            this.dgvContract.RowHeadersVisible = false;
            // 
            // FormPayRecordQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.chkPayDate);
            this.Controls.Add(this.lblTrustOrg);
            this.Controls.Add(this.txbTrustOrg);
            this.Controls.Add(this.lblPayOrg);
            this.Controls.Add(this.txbPayOrg);
            this.Controls.Add(this.lblPayee);
            this.Controls.Add(this.txbPayee);
            this.Controls.Add(this.lblPayer);
            this.Controls.Add(this.txbPayer);
            this.Controls.Add(this.toolStripOperate);
            this.Name = "FormPayRecordQuery";
            this.Text = "用户缴费查询";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheck)).EndInit();
            this.tpOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).EndInit();
            this.tpContract.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvContract)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnQuery;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.Label lblTrustOrg;
        private System.Windows.Forms.TextBox txbTrustOrg;
        private System.Windows.Forms.Label lblPayOrg;
        private System.Windows.Forms.TextBox txbPayOrg;
        private System.Windows.Forms.Label lblPayee;
        private System.Windows.Forms.TextBox txbPayee;
        private System.Windows.Forms.Label lblPayer;
        private System.Windows.Forms.TextBox txbPayer;
        private System.Windows.Forms.CheckBox chkPayDate;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrustOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChargeAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActualAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnInvoiceAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Payer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Payee;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayRecordGuid;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpCheck;
        private ZrControl.DataGridViewDefault dgvCheck;
        private System.Windows.Forms.TabPage tpOther;
        private ZrControl.DataGridViewDefault dgvOther;
        private System.Windows.Forms.TabPage tpContract;
        private ZrControl.DataGridViewDefault dgvContract;
    }
}
