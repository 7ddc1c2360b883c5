/*
 * Shows one curve in a ZedGraph chart inside a modal dialog and can return a value the user picks
 * from it. Call ShowFormCurve first to load the data, then MyShowDialog to display the form. While
 * the pointer moves over the chart, the form title shows the X and Y under the cursor, and that Y
 * is kept in bendTemp. The context menu item copies bendTemp into bendResult, which MyShowDialog
 * returns as a string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;
using ZedGraph;

namespace ZrCurve
{
    public class FormCurve : FormEditBase
    {
        /// <summary>
        /// Value returned by MyShowDialog; it stays 0 unless the context menu item is clicked.
        /// </summary>
        double bendResult = 0;
        /// <summary>
        /// Y value under the cursor at the last mouse move, reset to 0 when the pointer is outside
        /// the chart area.
        /// </summary>
        double bendTemp=0;
        ZedGraph.ZedGraphControl zedGraphControl1=null;
        ToolStrip toolStripOperate=null;
        ToolStripButton btnPrint=null;
        public FormCurve()
        {
            InitializeComponent();
        }
        public void ShowFormCurve(CurveInfo curveInfo,bool isSetBend)
        {
            if (!isSetBend)
            {
                // Removing the context menu removes the only way to set bendResult, so the dialog
                // then returns "0".
                this.zedGraphControl1.ContextMenuStrip = null;
            }
            //不需要缩放曲线，以及其他
            this.zedGraphControl1.ZoomStepFraction = 0;
            zedGraphControl1.GraphPane.Title.Text = curveInfo.Title;
            zedGraphControl1.GraphPane.Title.FontSpec.Size = 9;
            zedGraphControl1.GraphPane.XAxis.Title.Text = curveInfo.XTitle;
            zedGraphControl1.GraphPane.YAxis.Title.Text = curveInfo.YTitle;
            ZedGraph.LineItem LiCurve = zedGraphControl1.GraphPane.AddCurve(curveInfo.LineTitle, curveInfo.PointDatas, curveInfo.LineColor, SymbolType.Default);
            // Tag holds the CurveInfo so the mouse handler can read the axis titles and units.
            this.zedGraphControl1.Tag = curveInfo;
            // AxisChange recalculates the axis ranges from the new points before Refresh redraws
            // the chart.
            this.zedGraphControl1.AxisChange();
            this.zedGraphControl1.Refresh();
            zedGraphControl1.IsShowCursorValues = false;
            this.lblMaxsize.Text = curveInfo.MaxValueString;
        }
        private System.Windows.Forms.Label lblMaxsize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 设为屈服点ToolStripMenuItem;
        private void btnPrint_Click(object sender, EventArgs e)
        {
            zedGraphControl1.PrintDocument.Print();
        }
        private bool zedGraphControl1_MouseMoveEvent(ZedGraphControl sender, MouseEventArgs e)
        {
            PointF ptMouse = new PointF(e.X, e.Y);
            // FindChartRect returns null when the pointer is not inside a pane's chart rectangle.
            GraphPane gp = sender.MasterPane.FindChartRect(ptMouse);
            CurveInfo ci = this.zedGraphControl1.Tag as CurveInfo;
            if (gp!=null && ci != null)
            {
                double x, y;
                gp.ReverseTransform(ptMouse, out x, out y);
                // Example: x = 1.234 shows as "1.23" and y = 5.67 shows as "5.7".
                this.Text = string.Format("{0}={1}{2}; {3}={4}{5}", ci.XTitle, x.ToString("f2"), ci.XUnit, ci.YTitle, y.ToString("f1"),ci.YUnit);
                bendTemp = y;
            }
            else
            {
                this.Text = "曲线查看";
                bendTemp = 0;
            }                
            // Returning false lets ZedGraph go on with its own mouse handling.
            return false;
        }

        private void 设为屈服点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Takes the Y from the last mouse move over the chart, which is where the pointer was
            // when the menu was opened.
            bendResult = bendTemp;
        }

        public string MyShowDialog( )
        {
            this.ShowDialog();
            // Returns "0" if no point was set, and the number is formatted with the current
            // culture.
            return bendResult.ToString();
        }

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

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.lblMaxsize = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.设为屈服点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOperate.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.zedGraphControl1.Location = new System.Drawing.Point(0, 59);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.Size = new System.Drawing.Size(597, 409);
            this.zedGraphControl1.TabIndex = 0;
            this.zedGraphControl1.MouseMoveEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedGraphControl1_MouseMoveEvent);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(597, 30);
            this.toolStripOperate.TabIndex = 52;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnPrint
            // 
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(36, 27);
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblMaxsize
            // 
            this.lblMaxsize.AutoSize = true;
            this.lblMaxsize.Location = new System.Drawing.Point(12, 40);
            this.lblMaxsize.Name = "lblMaxsize";
            this.lblMaxsize.Size = new System.Drawing.Size(41, 12);
            this.lblMaxsize.TabIndex = 53;
            this.lblMaxsize.Text = "最大值";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设为屈服点ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 26);
            // 
            // 设为屈服点ToolStripMenuItem
            // 
            this.设为屈服点ToolStripMenuItem.Name = "设为屈服点ToolStripMenuItem";
            this.设为屈服点ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.设为屈服点ToolStripMenuItem.Text = "设为屈服点";
            this.设为屈服点ToolStripMenuItem.Click += new System.EventHandler(this.设为屈服点ToolStripMenuItem_Click);
            // 
            // FormCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 468);
            this.Controls.Add(this.lblMaxsize);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.zedGraphControl1);
            this.Name = "FormCurve";
            this.Text = "Form1";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
