namespace ZrCHKCommonXls
{
    partial class UcProcessInfo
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpRecord = new System.Windows.Forms.TabPage();
            this.btnRestNoteRecord = new System.Windows.Forms.Button();
            this.btnReloadSampleinfoRecord = new System.Windows.Forms.Button();
            this.btnDownloadRecord = new System.Windows.Forms.Button();
            this.btnImportRecord = new System.Windows.Forms.Button();
            this.btnSelectSheetRecord = new System.Windows.Forms.Button();
            this.btnReloadRecord = new System.Windows.Forms.Button();
            this.panelRecord = new System.Windows.Forms.Panel();
            this.tpReport = new System.Windows.Forms.TabPage();
            this.btnResetNoteReport = new System.Windows.Forms.Button();
            this.btnReloadSampleinfo = new System.Windows.Forms.Button();
            this.panelReport = new System.Windows.Forms.Panel();
            this.btnDownloadReport = new System.Windows.Forms.Button();
            this.btnImportReport = new System.Windows.Forms.Button();
            this.btnSelectSheetReport = new System.Windows.Forms.Button();
            this.btnReload = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpRecord.SuspendLayout();
            this.tpReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpRecord);
            this.tabControl1.Controls.Add(this.tpReport);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(849, 368);
            this.tabControl1.TabIndex = 0;
            // 
            // tpRecord
            // 
            this.tpRecord.Controls.Add(this.btnRestNoteRecord);
            this.tpRecord.Controls.Add(this.btnReloadSampleinfoRecord);
            this.tpRecord.Controls.Add(this.btnDownloadRecord);
            this.tpRecord.Controls.Add(this.btnImportRecord);
            this.tpRecord.Controls.Add(this.btnSelectSheetRecord);
            this.tpRecord.Controls.Add(this.btnReloadRecord);
            this.tpRecord.Controls.Add(this.panelRecord);
            this.tpRecord.Location = new System.Drawing.Point(4, 22);
            this.tpRecord.Name = "tpRecord";
            this.tpRecord.Padding = new System.Windows.Forms.Padding(3);
            this.tpRecord.Size = new System.Drawing.Size(841, 342);
            this.tpRecord.TabIndex = 0;
            this.tpRecord.Text = "记录表";
            this.tpRecord.UseVisualStyleBackColor = true;
            // 
            // btnRestNoteRecord
            // 
            this.btnRestNoteRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestNoteRecord.Location = new System.Drawing.Point(763, 6);
            this.btnRestNoteRecord.Name = "btnRestNoteRecord";
            this.btnRestNoteRecord.Size = new System.Drawing.Size(75, 36);
            this.btnRestNoteRecord.TabIndex = 11;
            this.btnRestNoteRecord.Text = "恢复批注";
            this.btnRestNoteRecord.UseVisualStyleBackColor = true;
            this.btnRestNoteRecord.Click += new System.EventHandler(this.btnRestNoteRecord_Click);
            // 
            // btnReloadSampleinfoRecord
            // 
            this.btnReloadSampleinfoRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReloadSampleinfoRecord.Location = new System.Drawing.Point(402, 6);
            this.btnReloadSampleinfoRecord.Name = "btnReloadSampleinfoRecord";
            this.btnReloadSampleinfoRecord.Size = new System.Drawing.Size(116, 36);
            this.btnReloadSampleinfoRecord.TabIndex = 10;
            this.btnReloadSampleinfoRecord.Text = "重新获取样品信息";
            this.btnReloadSampleinfoRecord.UseVisualStyleBackColor = true;
            this.btnReloadSampleinfoRecord.Click += new System.EventHandler(this.btnReloadSampleinfoRecord_Click);
            // 
            // btnDownloadRecord
            // 
            this.btnDownloadRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownloadRecord.Location = new System.Drawing.Point(683, 6);
            this.btnDownloadRecord.Name = "btnDownloadRecord";
            this.btnDownloadRecord.Size = new System.Drawing.Size(75, 36);
            this.btnDownloadRecord.TabIndex = 9;
            this.btnDownloadRecord.Text = "下载记录表";
            this.btnDownloadRecord.UseVisualStyleBackColor = true;
            this.btnDownloadRecord.Click += new System.EventHandler(this.btnDownloadRecord_Click);
            // 
            // btnImportRecord
            // 
            this.btnImportRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportRecord.Location = new System.Drawing.Point(603, 6);
            this.btnImportRecord.Name = "btnImportRecord";
            this.btnImportRecord.Size = new System.Drawing.Size(75, 36);
            this.btnImportRecord.TabIndex = 8;
            this.btnImportRecord.Text = "导入记录表";
            this.btnImportRecord.UseVisualStyleBackColor = true;
            this.btnImportRecord.Click += new System.EventHandler(this.btnImportRecord_Click);
            // 
            // btnSelectSheetRecord
            // 
            this.btnSelectSheetRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSheetRecord.Location = new System.Drawing.Point(523, 6);
            this.btnSelectSheetRecord.Name = "btnSelectSheetRecord";
            this.btnSelectSheetRecord.Size = new System.Drawing.Size(75, 36);
            this.btnSelectSheetRecord.TabIndex = 7;
            this.btnSelectSheetRecord.Text = "筛选记录页";
            this.btnSelectSheetRecord.UseVisualStyleBackColor = true;
            this.btnSelectSheetRecord.Click += new System.EventHandler(this.btnSelectSheetRecord_Click);
            // 
            // btnReloadRecord
            // 
            this.btnReloadRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReloadRecord.Location = new System.Drawing.Point(280, 6);
            this.btnReloadRecord.Name = "btnReloadRecord";
            this.btnReloadRecord.Size = new System.Drawing.Size(116, 36);
            this.btnReloadRecord.TabIndex = 6;
            this.btnReloadRecord.Text = "重新加载记录模板";
            this.btnReloadRecord.UseVisualStyleBackColor = true;
            this.btnReloadRecord.Click += new System.EventHandler(this.btnReloadRecord_Click);
            // 
            // panelRecord
            // 
            this.panelRecord.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRecord.Location = new System.Drawing.Point(3, 48);
            this.panelRecord.Name = "panelRecord";
            this.panelRecord.Size = new System.Drawing.Size(835, 291);
            this.panelRecord.TabIndex = 5;
            // 
            // tpReport
            // 
            this.tpReport.Controls.Add(this.btnResetNoteReport);
            this.tpReport.Controls.Add(this.btnReloadSampleinfo);
            this.tpReport.Controls.Add(this.panelReport);
            this.tpReport.Controls.Add(this.btnDownloadReport);
            this.tpReport.Controls.Add(this.btnImportReport);
            this.tpReport.Controls.Add(this.btnSelectSheetReport);
            this.tpReport.Controls.Add(this.btnReload);
            this.tpReport.Location = new System.Drawing.Point(4, 22);
            this.tpReport.Name = "tpReport";
            this.tpReport.Padding = new System.Windows.Forms.Padding(3);
            this.tpReport.Size = new System.Drawing.Size(841, 342);
            this.tpReport.TabIndex = 1;
            this.tpReport.Text = "报告";
            this.tpReport.UseVisualStyleBackColor = true;
            // 
            // btnResetNoteReport
            // 
            this.btnResetNoteReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetNoteReport.Location = new System.Drawing.Point(763, 6);
            this.btnResetNoteReport.Name = "btnResetNoteReport";
            this.btnResetNoteReport.Size = new System.Drawing.Size(75, 36);
            this.btnResetNoteReport.TabIndex = 12;
            this.btnResetNoteReport.Text = "恢复批注";
            this.btnResetNoteReport.UseVisualStyleBackColor = true;
            this.btnResetNoteReport.Click += new System.EventHandler(this.btnResetNoteReport_Click);
            // 
            // btnReloadSampleinfo
            // 
            this.btnReloadSampleinfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReloadSampleinfo.Location = new System.Drawing.Point(402, 6);
            this.btnReloadSampleinfo.Name = "btnReloadSampleinfo";
            this.btnReloadSampleinfo.Size = new System.Drawing.Size(116, 36);
            this.btnReloadSampleinfo.TabIndex = 5;
            this.btnReloadSampleinfo.Text = "重新获取样品信息";
            this.btnReloadSampleinfo.UseVisualStyleBackColor = true;
            this.btnReloadSampleinfo.Click += new System.EventHandler(this.btnReloadSampleinfo_Click);
            // 
            // panelReport
            // 
            this.panelReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelReport.Location = new System.Drawing.Point(3, 48);
            this.panelReport.Name = "panelReport";
            this.panelReport.Size = new System.Drawing.Size(835, 291);
            this.panelReport.TabIndex = 4;
            // 
            // btnDownloadReport
            // 
            this.btnDownloadReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownloadReport.Location = new System.Drawing.Point(683, 6);
            this.btnDownloadReport.Name = "btnDownloadReport";
            this.btnDownloadReport.Size = new System.Drawing.Size(75, 36);
            this.btnDownloadReport.TabIndex = 3;
            this.btnDownloadReport.Text = "下载报告";
            this.btnDownloadReport.UseVisualStyleBackColor = true;
            this.btnDownloadReport.Click += new System.EventHandler(this.btnDownloadReport_Click);
            // 
            // btnImportReport
            // 
            this.btnImportReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportReport.Location = new System.Drawing.Point(603, 6);
            this.btnImportReport.Name = "btnImportReport";
            this.btnImportReport.Size = new System.Drawing.Size(75, 36);
            this.btnImportReport.TabIndex = 2;
            this.btnImportReport.Text = "导入报告";
            this.btnImportReport.UseVisualStyleBackColor = true;
            this.btnImportReport.Click += new System.EventHandler(this.btnImportReport_Click);
            // 
            // btnSelectSheetReport
            // 
            this.btnSelectSheetReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSheetReport.Location = new System.Drawing.Point(523, 6);
            this.btnSelectSheetReport.Name = "btnSelectSheetReport";
            this.btnSelectSheetReport.Size = new System.Drawing.Size(75, 36);
            this.btnSelectSheetReport.TabIndex = 1;
            this.btnSelectSheetReport.Text = "筛选报告页";
            this.btnSelectSheetReport.UseVisualStyleBackColor = true;
            this.btnSelectSheetReport.Click += new System.EventHandler(this.btnSelectSheet_Click);
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReload.Location = new System.Drawing.Point(280, 6);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(116, 36);
            this.btnReload.TabIndex = 0;
            this.btnReload.Text = "重新加载报告模板";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // UcProcessInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UcProcessInfo";
            this.Size = new System.Drawing.Size(849, 368);
            this.tabControl1.ResumeLayout(false);
            this.tpRecord.ResumeLayout(false);
            this.tpReport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpRecord;
        private System.Windows.Forms.TabPage tpReport;
        private System.Windows.Forms.Button btnDownloadReport;
        private System.Windows.Forms.Button btnImportReport;
        private System.Windows.Forms.Button btnSelectSheetReport;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Panel panelReport;
        private System.Windows.Forms.Button btnReloadSampleinfo;
        private System.Windows.Forms.Panel panelRecord;
        private System.Windows.Forms.Button btnReloadSampleinfoRecord;
        private System.Windows.Forms.Button btnDownloadRecord;
        private System.Windows.Forms.Button btnImportRecord;
        private System.Windows.Forms.Button btnSelectSheetRecord;
        private System.Windows.Forms.Button btnReloadRecord;
        private System.Windows.Forms.Button btnRestNoteRecord;
        private System.Windows.Forms.Button btnResetNoteReport;
    }
}
