namespace FenmeFen
{
    partial class FormReportPrint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportPrint));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnPrintSet = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnReport = new System.Windows.Forms.ToolStripButton();
            this.btnCover = new System.Windows.Forms.ToolStripButton();
            this.btnRecord = new System.Windows.Forms.ToolStripButton();
            this.btnFlowCard = new System.Windows.Forms.ToolStripButton();
            this.btnSignPrinted = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv = new System.Windows.Forms.TreeView();
            this.btnSampleReport = new System.Windows.Forms.ToolStripButton();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.AutoSize = false;
            this.tsMain.BackColor = System.Drawing.Color.White;
            this.tsMain.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrintSet,
            this.tsbPrint,
            this.toolStripSeparator2,
            this.btnReport,
            this.btnSampleReport,
            this.btnCover,
            this.btnRecord,
            this.btnFlowCard,
            this.btnSignPrinted});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.ShowItemToolTips = false;
            this.tsMain.Size = new System.Drawing.Size(926, 30);
            this.tsMain.TabIndex = 0;
            // 
            // btnPrintSet
            // 
            this.btnPrintSet.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnPrintSet.ForeColor = System.Drawing.Color.Blue;
            this.btnPrintSet.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintSet.Image")));
            this.btnPrintSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintSet.Name = "btnPrintSet";
            this.btnPrintSet.Size = new System.Drawing.Size(92, 27);
            this.btnPrintSet.Text = "打印设置";
            this.btnPrintSet.Click += new System.EventHandler(this.btnPrintSet_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(60, 27);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // btnReport
            // 
            this.btnReport.Checked = true;
            this.btnReport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnReport.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReport.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(46, 27);
            this.btnReport.Text = "报告";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnCover
            // 
            this.btnCover.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCover.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCover.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnCover.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCover.Name = "btnCover";
            this.btnCover.Size = new System.Drawing.Size(44, 27);
            this.btnCover.Text = "封面";
            this.btnCover.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRecord.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecord.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(60, 27);
            this.btnRecord.Text = "记录表";
            this.btnRecord.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnFlowCard
            // 
            this.btnFlowCard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFlowCard.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFlowCard.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnFlowCard.Image = ((System.Drawing.Image)(resources.GetObject("btnFlowCard.Image")));
            this.btnFlowCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFlowCard.Name = "btnFlowCard";
            this.btnFlowCard.Size = new System.Drawing.Size(60, 27);
            this.btnFlowCard.Text = "流转卡";
            this.btnFlowCard.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnSignPrinted
            // 
            this.btnSignPrinted.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSignPrinted.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSignPrinted.Image = ((System.Drawing.Image)(resources.GetObject("btnSignPrinted.Image")));
            this.btnSignPrinted.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSignPrinted.Name = "btnSignPrinted";
            this.btnSignPrinted.Size = new System.Drawing.Size(124, 27);
            this.btnSignPrinted.Text = "标记为已打印";
            this.btnSignPrinted.Click += new System.EventHandler(this.btnSignPrinted_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tv);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Gray;
            this.splitContainer1.Size = new System.Drawing.Size(926, 565);
            this.splitContainer1.SplitterDistance = 142;
            this.splitContainer1.TabIndex = 6;
            // 
            // tv
            // 
            this.tv.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv.HideSelection = false;
            this.tv.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.tv.Location = new System.Drawing.Point(0, 0);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(142, 565);
            this.tv.TabIndex = 3;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // btnSampleReport
            // 
            this.btnSampleReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSampleReport.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnSampleReport.Image = ((System.Drawing.Image)(resources.GetObject("btnSampleReport.Image")));
            this.btnSampleReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSampleReport.Name = "btnSampleReport";
            this.btnSampleReport.Size = new System.Drawing.Size(76, 27);
            this.btnSampleReport.Text = "样品报告";
            this.btnSampleReport.ToolTipText = "样品报告";
            this.btnSampleReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // FormReportPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 595);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tsMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormReportPrint";
            this.ShowInTaskbar = false;
            this.Text = "打印预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormReportPrint_FormClosed);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnReport;
        private System.Windows.Forms.ToolStripButton btnCover;
        private System.Windows.Forms.ToolStripButton btnRecord;
        private System.Windows.Forms.ToolStripButton btnSignPrinted;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.ToolStripButton btnFlowCard;
        private System.Windows.Forms.ToolStripButton btnPrintSet;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton btnSampleReport;
    }
}
