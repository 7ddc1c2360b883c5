namespace ZrPayRecord
{
    partial class FormInvoiceRecordQuery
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
            this.lblInvoiceNumber = new System.Windows.Forms.Label();
            this.txbInvoiceNumber = new System.Windows.Forms.TextBox();
            this.lblTrustOrg = new System.Windows.Forms.Label();
            this.txbTrustOrg = new System.Windows.Forms.TextBox();
            this.lblPayOrg = new System.Windows.Forms.Label();
            this.txbPayOrg = new System.Windows.Forms.TextBox();
            this.lblInvoiceOrg = new System.Windows.Forms.Label();
            this.txbInvoiceOrg = new System.Windows.Forms.TextBox();
            this.lblInvoicer = new System.Windows.Forms.Label();
            this.txbInvoicer = new System.Windows.Forms.TextBox();
            this.chkInvoicDate = new System.Windows.Forms.CheckBox();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.InvoiceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrustOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Invoicer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoicDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceRecordGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpPayRecord = new System.Windows.Forms.TabPage();
            this.dgvPayRecord = new ZrControl.DataGridViewDefault(this.components);
            this.P_TrustOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_PayOrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_ActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_InvoiceAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Payer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_Payee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_PayDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpPayRecord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayRecord)).BeginInit();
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
            // lblInvoiceNumber
            // 
            this.lblInvoiceNumber.AutoSize = true;
            this.lblInvoiceNumber.Location = new System.Drawing.Point(12, 38);
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Text = "发票号";
            // 
            // txbInvoiceNumber
            // 
            this.txbInvoiceNumber.Location = new System.Drawing.Point(72, 34);
            this.txbInvoiceNumber.Name = "txbInvoiceNumber";
            this.txbInvoiceNumber.Size = new System.Drawing.Size(120, 21);
            // 
            // lblTrustOrg
            // 
            this.lblTrustOrg.AutoSize = true;
            this.lblTrustOrg.Location = new System.Drawing.Point(200, 38);
            this.lblTrustOrg.Name = "lblTrustOrg";
            this.lblTrustOrg.Text = "客户单位";
            // 
            // txbTrustOrg
            // 
            this.txbTrustOrg.Location = new System.Drawing.Point(260, 34);
            this.txbTrustOrg.Name = "txbTrustOrg";
            this.txbTrustOrg.Size = new System.Drawing.Size(120, 21);
            // 
            // lblPayOrg
            // 
            this.lblPayOrg.AutoSize = true;
            this.lblPayOrg.Location = new System.Drawing.Point(388, 38);
            this.lblPayOrg.Name = "lblPayOrg";
            this.lblPayOrg.Text = "付款单位";
            // 
            // txbPayOrg
            // 
            this.txbPayOrg.Location = new System.Drawing.Point(448, 34);
            this.txbPayOrg.Name = "txbPayOrg";
            this.txbPayOrg.Size = new System.Drawing.Size(120, 21);
            // 
            // lblInvoiceOrg
            // 
            this.lblInvoiceOrg.AutoSize = true;
            this.lblInvoiceOrg.Location = new System.Drawing.Point(576, 38);
            this.lblInvoiceOrg.Name = "lblInvoiceOrg";
            this.lblInvoiceOrg.Text = "发票单位";
            // 
            // txbInvoiceOrg
            // 
            this.txbInvoiceOrg.Location = new System.Drawing.Point(636, 34);
            this.txbInvoiceOrg.Name = "txbInvoiceOrg";
            this.txbInvoiceOrg.Size = new System.Drawing.Size(120, 21);
            // 
            // lblInvoicer
            // 
            this.lblInvoicer.AutoSize = true;
            this.lblInvoicer.Location = new System.Drawing.Point(764, 38);
            this.lblInvoicer.Name = "lblInvoicer";
            this.lblInvoicer.Text = "开票人";
            // 
            // txbInvoicer
            // 
            this.txbInvoicer.Location = new System.Drawing.Point(824, 34);
            this.txbInvoicer.Name = "txbInvoicer";
            this.txbInvoicer.Size = new System.Drawing.Size(120, 21);
            // 
            // chkInvoicDate
            // 
            this.chkInvoicDate.AutoSize = true;
            this.chkInvoicDate.Location = new System.Drawing.Point(276, 66);
            this.chkInvoicDate.Name = "chkInvoicDate";
            this.chkInvoicDate.Text = "开票日期";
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
                this.InvoiceNumber,
                this.TrustOrg,
                this.PayOrg,
                this.InvoiceOrg,
                this.Amount,
                this.Invoicer,
                this.InvoicDate,
                this.Remark,
                this.InvoiceRecordGuid});
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // InvoiceNumber
            // 
            this.InvoiceNumber.DataPropertyName = "InvoiceNumber";
            this.InvoiceNumber.HeaderText = "发票号";
            this.InvoiceNumber.Name = "InvoiceNumber";
            this.InvoiceNumber.ReadOnly = true;
            // 
            // TrustOrg
            // 
            this.TrustOrg.DataPropertyName = "TrustOrg";
            this.TrustOrg.HeaderText = "客户单位";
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
            // InvoiceOrg
            // 
            this.InvoiceOrg.DataPropertyName = "InvoiceOrg";
            this.InvoiceOrg.HeaderText = "发票单位";
            this.InvoiceOrg.Name = "InvoiceOrg";
            this.InvoiceOrg.ReadOnly = true;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "开票金额";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // Invoicer
            // 
            this.Invoicer.DataPropertyName = "Invoicer";
            this.Invoicer.HeaderText = "开票人";
            this.Invoicer.Name = "Invoicer";
            this.Invoicer.ReadOnly = true;
            // 
            // InvoicDate
            // 
            this.InvoicDate.DataPropertyName = "InvoicDate";
            this.InvoicDate.HeaderText = "开票日期";
            this.InvoicDate.Name = "InvoicDate";
            this.InvoicDate.ReadOnly = true;
            // 
            // Remark
            // 
            this.Remark.DataPropertyName = "Remark";
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            // 
            // InvoiceRecordGuid
            // 
            this.InvoiceRecordGuid.DataPropertyName = "InvoiceRecordGuid";
            this.InvoiceRecordGuid.HeaderText = "InvoiceRecordGuid";
            this.InvoiceRecordGuid.Name = "InvoiceRecordGuid";
            this.InvoiceRecordGuid.ReadOnly = true;
            this.InvoiceRecordGuid.Visible = false;
            // 
            // winFormPager1
            // 
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Name = "winFormPager1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpPayRecord);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tpPayRecord
            // 
            this.tpPayRecord.Controls.Add(this.dgvPayRecord);
            this.tpPayRecord.Name = "tpPayRecord";
            this.tpPayRecord.Text = "发票对应的缴费记录";
            this.tpPayRecord.UseVisualStyleBackColor = true;
            // 
            // dgvPayRecord
            // 
            this.dgvPayRecord.AllowUserToAddRows = false;
            this.dgvPayRecord.BackgroundColor = System.Drawing.Color.White;
            this.dgvPayRecord.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPayRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.P_TrustOrg,
                this.P_PayOrg,
                this.P_ActualAmount,
                this.P_InvoiceAmount,
                this.P_Payer,
                this.P_Payee,
                this.P_PayDate});
            this.dgvPayRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPayRecord.Name = "dgvPayRecord";
            this.dgvPayRecord.ReadOnly = true;
            this.dgvPayRecord.RowHeadersVisible = false;
            // 
            // P_TrustOrg
            // 
            this.P_TrustOrg.DataPropertyName = "TrustOrg";
            this.P_TrustOrg.HeaderText = "委托单位";
            this.P_TrustOrg.Name = "P_TrustOrg";
            this.P_TrustOrg.ReadOnly = true;
            // 
            // P_PayOrg
            // 
            this.P_PayOrg.DataPropertyName = "PayOrg";
            this.P_PayOrg.HeaderText = "付款单位";
            this.P_PayOrg.Name = "P_PayOrg";
            this.P_PayOrg.ReadOnly = true;
            // 
            // P_ActualAmount
            // 
            this.P_ActualAmount.DataPropertyName = "ActualAmount";
            this.P_ActualAmount.HeaderText = "实收金额";
            this.P_ActualAmount.Name = "P_ActualAmount";
            this.P_ActualAmount.ReadOnly = true;
            // 
            // P_InvoiceAmount
            // 
            this.P_InvoiceAmount.DataPropertyName = "InvoiceAmount";
            this.P_InvoiceAmount.HeaderText = "已开票金额";
            this.P_InvoiceAmount.Name = "P_InvoiceAmount";
            this.P_InvoiceAmount.ReadOnly = true;
            // 
            // P_Payer
            // 
            this.P_Payer.DataPropertyName = "Payer";
            this.P_Payer.HeaderText = "付款人";
            this.P_Payer.Name = "P_Payer";
            this.P_Payer.ReadOnly = true;
            // 
            // P_Payee
            // 
            this.P_Payee.DataPropertyName = "Payee";
            this.P_Payee.HeaderText = "收款人";
            this.P_Payee.Name = "P_Payee";
            this.P_Payee.ReadOnly = true;
            // 
            // P_PayDate
            // 
            this.P_PayDate.DataPropertyName = "PayDate";
            this.P_PayDate.HeaderText = "付款日期";
            this.P_PayDate.Name = "P_PayDate";
            this.P_PayDate.ReadOnly = true;
            // 
            // FormInvoiceRecordQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpBegin);
            this.Controls.Add(this.chkInvoicDate);
            this.Controls.Add(this.lblInvoiceNumber);
            this.Controls.Add(this.txbInvoiceNumber);
            this.Controls.Add(this.lblTrustOrg);
            this.Controls.Add(this.txbTrustOrg);
            this.Controls.Add(this.lblPayOrg);
            this.Controls.Add(this.txbPayOrg);
            this.Controls.Add(this.lblInvoiceOrg);
            this.Controls.Add(this.txbInvoiceOrg);
            this.Controls.Add(this.lblInvoicer);
            this.Controls.Add(this.txbInvoicer);
            this.Controls.Add(this.toolStripOperate);
            this.Name = "FormInvoiceRecordQuery";
            this.Text = "开票记录";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpPayRecord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayRecord)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnQuery;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.Label lblInvoiceNumber;
        private System.Windows.Forms.TextBox txbInvoiceNumber;
        private System.Windows.Forms.Label lblTrustOrg;
        private System.Windows.Forms.TextBox txbTrustOrg;
        private System.Windows.Forms.Label lblPayOrg;
        private System.Windows.Forms.TextBox txbPayOrg;
        private System.Windows.Forms.Label lblInvoiceOrg;
        private System.Windows.Forms.TextBox txbInvoiceOrg;
        private System.Windows.Forms.Label lblInvoicer;
        private System.Windows.Forms.TextBox txbInvoicer;
        private System.Windows.Forms.CheckBox chkInvoicDate;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrustOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Invoicer;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoicDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceRecordGuid;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpPayRecord;
        private ZrControl.DataGridViewDefault dgvPayRecord;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_TrustOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_PayOrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_ActualAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_InvoiceAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_Payer;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_Payee;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_PayDate;
    }
}
