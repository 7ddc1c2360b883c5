namespace FenmeFen
{
    partial class FormOtherPrint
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOtherPrint));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi打印设置 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiZm页宽 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiZm25 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm75 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm90 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiZm100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm110 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm125 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm150 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm200 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm300 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm500 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv = new System.Windows.Forms.TreeView();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.Color.Lavender;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.tsbPrint,
            this.toolStripSeparator2,
            this.tsbZoom});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsMain.ShowItemToolTips = false;
            this.tsMain.Size = new System.Drawing.Size(926, 25);
            this.tsMain.TabIndex = 0;
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(52, 22);
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi打印设置});
            this.tsbPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(64, 22);
            this.tsbPrint.Text = "打印";
            this.tsbPrint.ButtonClick += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsmi打印设置
            // 
            this.tsmi打印设置.Name = "tsmi打印设置";
            this.tsmi打印设置.Size = new System.Drawing.Size(124, 22);
            this.tsmi打印设置.Text = "打印设置";
            this.tsmi打印设置.Click += new System.EventHandler(this.tsmi打印设置_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbZoom
            // 
            this.tsbZoom.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZm页宽,
            this.toolStripMenuItem1,
            this.tsmiZm25,
            this.tsmiZm50,
            this.tsmiZm75,
            this.tsmiZm90,
            this.toolStripMenuItem2,
            this.tsmiZm100,
            this.tsmiZm110,
            this.tsmiZm125,
            this.tsmiZm150,
            this.tsmiZm200,
            this.tsmiZm300,
            this.tsmiZm500});
            this.tsbZoom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tsbZoom.Image = ((System.Drawing.Image)(resources.GetObject("tsbZoom.Image")));
            this.tsbZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoom.Name = "tsbZoom";
            this.tsbZoom.Size = new System.Drawing.Size(69, 22);
            this.tsbZoom.Text = "100%";
            this.tsbZoom.ToolTipText = "缩放";
            // 
            // tsmiZm页宽
            // 
            this.tsmiZm页宽.Name = "tsmiZm页宽";
            this.tsmiZm页宽.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm页宽.Text = "页宽";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(105, 6);
            // 
            // tsmiZm25
            // 
            this.tsmiZm25.Name = "tsmiZm25";
            this.tsmiZm25.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm25.Text = "25%";
            // 
            // tsmiZm50
            // 
            this.tsmiZm50.Name = "tsmiZm50";
            this.tsmiZm50.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm50.Text = "50%";
            // 
            // tsmiZm75
            // 
            this.tsmiZm75.Name = "tsmiZm75";
            this.tsmiZm75.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm75.Text = "75%";
            // 
            // tsmiZm90
            // 
            this.tsmiZm90.Name = "tsmiZm90";
            this.tsmiZm90.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm90.Text = "90%";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(105, 6);
            // 
            // tsmiZm100
            // 
            this.tsmiZm100.Name = "tsmiZm100";
            this.tsmiZm100.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm100.Text = "100%";
            // 
            // tsmiZm110
            // 
            this.tsmiZm110.Name = "tsmiZm110";
            this.tsmiZm110.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm110.Text = "110%";
            // 
            // tsmiZm125
            // 
            this.tsmiZm125.Name = "tsmiZm125";
            this.tsmiZm125.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm125.Text = "125%";
            // 
            // tsmiZm150
            // 
            this.tsmiZm150.Name = "tsmiZm150";
            this.tsmiZm150.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm150.Text = "150%";
            // 
            // tsmiZm200
            // 
            this.tsmiZm200.Name = "tsmiZm200";
            this.tsmiZm200.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm200.Text = "200%";
            // 
            // tsmiZm300
            // 
            this.tsmiZm300.Name = "tsmiZm300";
            this.tsmiZm300.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm300.Text = "300%";
            // 
            // tsmiZm500
            // 
            this.tsmiZm500.Name = "tsmiZm500";
            this.tsmiZm500.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm500.Text = "500%";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tv);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Gray;
            this.splitContainer1.Size = new System.Drawing.Size(926, 570);
            this.splitContainer1.SplitterDistance = 142;
            this.splitContainer1.TabIndex = 1;
            // 
            // tv
            // 
            this.tv.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.HideSelection = false;
            this.tv.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.tv.Location = new System.Drawing.Point(0, 0);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(142, 570);
            this.tv.TabIndex = 3;
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // FormOtherPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 595);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tsMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormOtherPrint";
            this.ShowInTaskbar = false;
            this.Text = "打印预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOtherPrint_FormClosed);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripDropDownButton tsbZoom;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm25;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm50;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm75;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm100;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm125;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm150;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm200;
        private System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm页宽;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm300;
        private System.Windows.Forms.ToolStripSplitButton tsbPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmi打印设置;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm90;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm110;
        private System.Windows.Forms.ToolStripMenuItem tsmiZm500;
    }
}
