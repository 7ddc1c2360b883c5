/*
 * Shows one or more PDF files in an embedded AxAcroPDF control that fills a maximized form. Each
 * constructor adds one numbered toolbar button per file, and each button's Tag holds a zero-based
 * index into listFile. Clicking a button reloads the viewer with that file. Every zoom menu item
 * shares one handler, which reads the percentage from the item's own text. The export, 委托, 记录 and
 * 报告 buttons and their separator are created hidden, and nothing here makes them visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenmeFen
{
    public class FormViewReport : Form
    {
        private ToolStrip tsMain;
        private ToolStripDropDownButton tsbExport;
        private ToolStripMenuItem tsmiWord;
        private ToolStripMenuItem tsmiExcel;
        private ToolStripMenuItem tsmiPDF;
        private ToolStripButton tsb委托;
        private ToolStripButton tsb记录;
        private ToolStripButton tsb报告;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel tsl报表;
        private ToolStripDropDownButton tsbZoom;
        private ToolStripMenuItem tsmiZm25;
        private ToolStripMenuItem tsmiZm50;
        private ToolStripMenuItem tsmiZm75;
        private ToolStripMenuItem tsmiZm90;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsmiZm100;
        private ToolStripMenuItem tsmiZm110;
        private ToolStripMenuItem tsmiZm150;
        private ToolStripMenuItem tsmiZm200;
        private ToolStripMenuItem tsmiZm300;
        private ToolStripMenuItem tsmiZm500;
        private AxAcroPDFLib.AxAcroPDF axAcroPDF1;
        /// <summary>
        /// The list constructor replaces this field with the caller's list reference, so the form
        /// and the caller share the same list afterwards.
        /// </summary>
        public List<string> listFile = new List<string>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list must hold at least one path, because file[0] is loaded at the end. An empty
        /// list throws ArgumentOutOfRangeException, and a null list throws at file.Count.
        /// </summary>
        public FormViewReport(List<string> file)
        {
            InitializeComponent();
            listFile = file;
            for (int i = 0; i < file.Count; i++)
            {
                // Labels start at 1 while Tags start at 0; for example, the second file gets label
                // "2" and Tag 1.
                ToolStripButton tsb = new ToolStripButton((i + 1).ToString());
                tsb.Tag = i;
                tsb.ForeColor = Color.DarkGreen;
                tsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tsb.Click += tsb_Click;
                tsMain.Items.Add(tsb);
            }
            axAcroPDF1.LoadFile(file[0]);
            axAcroPDF1.Refresh();
            axAcroPDF1.Show();
        }
        public FormViewReport(string file)
        {
            InitializeComponent();
            ToolStripButton tsb = new ToolStripButton((1).ToString());
            tsb.Tag = 0;
            tsb.ForeColor = Color.DarkGreen;
            tsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsb.Click += tsb_Click;
            tsMain.Items.Add(tsb);
            axAcroPDF1.LoadFile(file);
            listFile = new List<string>();
            listFile.Add(file);
        }

        private void tsb_Click(object sender, EventArgs e)
        {
            // The Tag is boxed, so Convert.ToInt32 turns it back into the index used to pick the
            // path from listFile.
            axAcroPDF1.LoadFile(listFile[Convert.ToInt32((sender as ToolStripButton).Tag)]);
            (sender as ToolStripButton).Checked = true;
        }
        private void tsmiZm整页_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            tsbZoom.Text = item.Text;
            // Strips half-width and full-width percent signs, so "150%" becomes "150", which is
            // parsed to 150.0 and passed to setZoom. The drop-down button then shows the chosen
            // label.
            string numStr = item.Text.Trim(new char[] { '%', '％', '％' }).Trim();
            double num = Convert.ToDouble(numStr);
            axAcroPDF1.setZoom((float)num);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewReport));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiWord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb委托 = new System.Windows.Forms.ToolStripButton();
            this.tsb记录 = new System.Windows.Forms.ToolStripButton();
            this.tsb报告 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsl报表 = new System.Windows.Forms.ToolStripLabel();
            this.tsbZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiZm25 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm50 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm75 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm90 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiZm100 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm110 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm150 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm200 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm300 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZm500 = new System.Windows.Forms.ToolStripMenuItem();
            this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.Color.Lavender;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExport,
            this.tsb委托,
            this.tsb记录,
            this.tsb报告,
            this.toolStripSeparator3,
            this.tsl报表,
            this.tsbZoom});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMain.ShowItemToolTips = false;
            this.tsMain.Size = new System.Drawing.Size(746, 25);
            this.tsMain.TabIndex = 3;
            // 
            // tsbExport
            // 
            this.tsbExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiWord,
            this.tsmiExcel,
            this.tsmiPDF});
            this.tsbExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(61, 22);
            this.tsbExport.Text = "导出";
            this.tsbExport.Visible = false;
            // 
            // tsmiWord
            // 
            this.tsmiWord.Name = "tsmiWord";
            this.tsmiWord.Size = new System.Drawing.Size(109, 22);
            this.tsmiWord.Text = "Word";
            // 
            // tsmiExcel
            // 
            this.tsmiExcel.Name = "tsmiExcel";
            this.tsmiExcel.Size = new System.Drawing.Size(109, 22);
            this.tsmiExcel.Text = "Excel";
            // 
            // tsmiPDF
            // 
            this.tsmiPDF.Name = "tsmiPDF";
            this.tsmiPDF.Size = new System.Drawing.Size(109, 22);
            this.tsmiPDF.Text = "PDF";
            // 
            // tsb委托
            // 
            this.tsb委托.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb委托.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsb委托.ForeColor = System.Drawing.Color.Navy;
            this.tsb委托.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb委托.Name = "tsb委托";
            this.tsb委托.Size = new System.Drawing.Size(44, 22);
            this.tsb委托.Text = " 委托 ";
            this.tsb委托.Visible = false;
            // 
            // tsb记录
            // 
            this.tsb记录.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb记录.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsb记录.ForeColor = System.Drawing.Color.Navy;
            this.tsb记录.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb记录.Name = "tsb记录";
            this.tsb记录.Size = new System.Drawing.Size(44, 22);
            this.tsb记录.Text = " 记录 ";
            this.tsb记录.Visible = false;
            // 
            // tsb报告
            // 
            this.tsb报告.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb报告.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsb报告.ForeColor = System.Drawing.Color.Navy;
            this.tsb报告.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb报告.Name = "tsb报告";
            this.tsb报告.Size = new System.Drawing.Size(44, 22);
            this.tsb报告.Text = " 报告 ";
            this.tsb报告.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator3.Visible = false;
            // 
            // tsl报表
            // 
            this.tsl报表.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsl报表.ForeColor = System.Drawing.Color.Green;
            this.tsl报表.Name = "tsl报表";
            this.tsl报表.Size = new System.Drawing.Size(39, 22);
            this.tsl报表.Text = " 报表:";
            // 
            // tsbZoom
            // 
            this.tsbZoom.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZm25,
            this.tsmiZm50,
            this.tsmiZm75,
            this.tsmiZm90,
            this.toolStripMenuItem2,
            this.tsmiZm100,
            this.tsmiZm110,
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
            // tsmiZm25
            // 
            this.tsmiZm25.Name = "tsmiZm25";
            this.tsmiZm25.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm25.Text = "25%";
            this.tsmiZm25.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // tsmiZm50
            // 
            this.tsmiZm50.Name = "tsmiZm50";
            this.tsmiZm50.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm50.Text = "50%";
            this.tsmiZm50.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // tsmiZm75
            // 
            this.tsmiZm75.Name = "tsmiZm75";
            this.tsmiZm75.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm75.Text = "75%";
            this.tsmiZm75.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // tsmiZm90
            // 
            this.tsmiZm90.Name = "tsmiZm90";
            this.tsmiZm90.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm90.Text = "90%";
            this.tsmiZm90.Click += new System.EventHandler(this.tsmiZm整页_Click);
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
            this.tsmiZm100.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // tsmiZm110
            // 
            this.tsmiZm110.Name = "tsmiZm110";
            this.tsmiZm110.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm110.Text = "110%";
            this.tsmiZm110.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // tsmiZm150
            // 
            this.tsmiZm150.Name = "tsmiZm150";
            this.tsmiZm150.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm150.Text = "150%";
            this.tsmiZm150.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // tsmiZm200
            // 
            this.tsmiZm200.Name = "tsmiZm200";
            this.tsmiZm200.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm200.Text = "200%";
            this.tsmiZm200.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // tsmiZm300
            // 
            this.tsmiZm300.Name = "tsmiZm300";
            this.tsmiZm300.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm300.Text = "300%";
            this.tsmiZm300.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // tsmiZm500
            // 
            this.tsmiZm500.Name = "tsmiZm500";
            this.tsmiZm500.Size = new System.Drawing.Size(108, 22);
            this.tsmiZm500.Text = "500%";
            this.tsmiZm500.Click += new System.EventHandler(this.tsmiZm整页_Click);
            // 
            // axAcroPDF1
            // 
            this.axAcroPDF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axAcroPDF1.Enabled = true;
            this.axAcroPDF1.Location = new System.Drawing.Point(0, 25);
            this.axAcroPDF1.Name = "axAcroPDF1";
            this.axAcroPDF1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDF1.OcxState")));
            this.axAcroPDF1.Size = new System.Drawing.Size(746, 368);
            this.axAcroPDF1.TabIndex = 4;
            // 
            // FormViewReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 393);
            this.Controls.Add(this.axAcroPDF1);
            this.Controls.Add(this.tsMain);
            this.Name = "FormViewReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预览模板";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAcroPDF1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}
