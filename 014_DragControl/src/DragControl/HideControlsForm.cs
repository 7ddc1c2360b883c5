/*
 * Form version of the hidden-control list. The designer-built table receives every control under
 * callControl, at any depth, whose saved entry has Visable false, whether or not the user created
 * it. Each one is moved into the next table row and gets a restore menu that raises
 * MenuClickShowEvent with it. InitializeComponent runs first because the table it creates is used
 * by every later step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace DragControl
{
    /// <summary>
    /// 显示未显示的form
    /// </summary>
    public class HideControlsForm : Form
    {
        public delegate void ShowControlHandler(Control c);
        public event ShowControlHandler MenuClickShowEvent;

        private ContextMenuStrip _cmsShow;
        private Rectangle _screenRect;
        private System.Windows.Forms.TableLayoutPanel tlpControls;

        public HideControlsForm(List<DragControlSaveInfo> list, Control callControl)
        {
            InitializeComponent();
            _screenRect = new ScreenFontSize().GetWorkingAreaRect();
            initForm(callControl);

            initTableLayoutPanel();
            initContextMenuStrip();
            foreachList(list, callControl);
        }

        public void initForm(Control callControl)
        {
            // With a null callControl the form keeps its designer size and position.
            if (callControl == null) return;
            this.Top = 100;
            TopMost = true;
            // Left is worked out from the designer width, since the resize comes after;
            // MinimumSize then raises the height to at least 600, so a 400-pixel callControl still
            // gives a 300x600 form.
            this.Left = _screenRect.Width - this.Width;
            this.Size = new Size(300, callControl.Height);
            this.MinimumSize = new Size(300, 600);
            ShowIcon = true;
            MaximizeBox = false;            
        }

        private void foreachList(List<DragControlSaveInfo> list, Control callControl)
        {
            if (list == null||callControl==null)
                return;
            var items = list.Where(i => !i.Visable);
            foreach (var item in items)
            {
                // Find with true searches all descendants; when several match, the first is used,
                // and names with no match are skipped.
                var controlArr = callControl.Controls.Find(item.Name, true);
                if (controlArr != null && controlArr.Count() > 0)
                {
                    var control = controlArr.ToArray()[0];
                    control.Tag = item;
                    // The control is made visible so it shows inside the list, and its Tag gets
                    // the save entry the restore menu checks for.
                    control.Visible = true;
                    setControls(control);
                }
            }
        }

        public void setControls(Control c)
        {
            if (c == null) return;
            c.Parent = tlpControls;

            // Same cursor scheme as HideControls: Tag holds the next cell, and when Y reaches
            // RowCount-2 (18) one 40% row style is appended.
            var pp = (Point)tlpControls.Tag;
            tlpControls.SetColumn(c, pp.X);
            tlpControls.SetRow(c, pp.Y);
            c.Dock = DockStyle.Fill;
            c.Anchor = AnchorStyles.None;
            c.ContextMenuStrip = _cmsShow;
            pp.Y++;
            if (pp.Y == tlpControls.RowCount - 2)
            {
                tlpControls.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            }
            tlpControls.Tag = pp;
        }

        private void initTableLayoutPanel()
        {
            tlpControls.Tag = new Point(0, 0);

            // Styles apply to rows and columns by index, so these appended styles come after the
            // designer's one 100% column and twenty 20-pixel rows.
            for (int j = 0; j < tlpControls.ColumnCount; j++)
            {
                tlpControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150F));
            }
            for (int i = 0; i < tlpControls.RowCount; i++)
            {
                tlpControls.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            }
            tlpControls.AutoScroll = true;
        }

        private void initContextMenuStrip()
        {
            _cmsShow = new ContextMenuStrip();
            var toolStripMenuItem = new ToolStripMenuItem("恢复显示");
            _cmsShow.Items.Add(toolStripMenuItem);

            toolStripMenuItem.Click += (s, e) =>
            {
                if (_cmsShow.SourceControl == null) return;
                if (_cmsShow.SourceControl.Tag == null) return;
                if (!(_cmsShow.SourceControl.Tag is DragControlSaveInfo)) return;

                if (this.MenuClickShowEvent != null)
                {
                    MenuClickShowEvent(_cmsShow.SourceControl);
                }
            };
        }

        #region Form重写

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpControls = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();

            
            this.tlpControls.BackColor = System.Drawing.Color.AliceBlue;
            this.tlpControls.ColumnCount = 1;
            this.tlpControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpControls.Location = new System.Drawing.Point(0, 0);
            this.tlpControls.Name = "tlpControls";
            this.tlpControls.RowCount = 20;
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpControls.Size = new System.Drawing.Size(231, 451);
            this.tlpControls.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 451);
            this.Controls.Add(this.tlpControls);
            this.Name = "HideControlsForm";
            this.Text = "隐藏的控件";
            this.ResumeLayout(false);
        }       

        #endregion
    }
}
