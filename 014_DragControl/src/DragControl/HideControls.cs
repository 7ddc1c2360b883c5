/*
 * Builds a topmost side window listing controls whose saved entry has Visable false, so they can
 * be shown again. The constructor reads the screen working area, creates the form, a one-column
 * table and a restore menu, then fills the table. User-created entries are rebuilt through
 * CreateControl from the dictionary keyed by name; built-in ones are taken from callControl's
 * direct children. Each listed control gets the restore menu, which raises MenuClickShowEvent with
 * that control; showing the form is left to the caller through GetForm.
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
    /// 不显示的control的显示与关闭
    /// </summary>
    public class HideControls
    {
        public delegate void ShowControlHandler(Control c);
        public event ShowControlHandler MenuClickShowEvent;

        #region 成员

        private Form _form;

        private TableLayoutPanel _tlp;

        private ContextMenuStrip _cmsShow;

        private Timer _timerHideForm;

        private Rectangle _screenRect;

        #endregion

        public HideControls(List<DragControlSaveInfo> listHideControlInfo, Dictionary<string, UserAddedControlInfo> dicControlAdded,
            Control callControl)
        {
            // _screenRect is read first because initForm sizes and places the form from it;
            // initForm must precede initTableLayoutPanel, which parents the table to the form.
            _screenRect = new ScreenFontSize().GetWorkingAreaRect();

            initForm();
            initTableLayoutPanel();
            initContextMenuStrip();
            initTimerHide();

            foreachList(listHideControlInfo, dicControlAdded);
            foreachList(listHideControlInfo, callControl);
        }

        public Form GetForm()
        {
            return _form;
        }

        private void foreachList(List<DragControlSaveInfo> listHideControlInfo, Dictionary<string, UserAddedControlInfo> dicControlAdded)
        {
            if(dicControlAdded==null)return;
            // Only the dictionary is checked for null; listHideControlInfo must be non-null. Names
            // missing from the dictionary, or types Create does not handle, are skipped.
            var items = listHideControlInfo.Where(i => i.IsUserCreate && !i.Visable);
            var cc=new CreateControl();
            foreach (var item in items)
            {
                if (dicControlAdded.ContainsKey(item.Name))
                {
                    var control = cc.Create(dicControlAdded[item.Name]);
                    if (control != null)
                    {
                        control.Tag = item;
                        setControls(control);
                    }                  
                }
            }
        }

        private void foreachList(List<DragControlSaveInfo> list, Control callControl)
        {
            if (list == null || callControl == null)
                return;
            var items = list.Where(i => !i.IsUserCreate && !i.Visable);
            foreach (var item in items)
            {
                // Only direct children are searched, and SingleOrDefault throws if two of them
                // share the name.
                var ct = callControl.Controls.OfType<Control>().SingleOrDefault(i => i.Name == item.Name);
                if (ct != null)
                {
                    ct.Tag = item;
                    ct.Visible = true;
                    setControls(ct);  
                }
            }
        }

        public void setControls(Control c)
        {
            if (c == null) return;
            c.Parent = _tlp;

            // The table's Tag holds the next free cell as a Point (X column, Y row); each call
            // fills that cell and moves down one row.
            var pp = (Point) _tlp.Tag;
            _tlp.SetColumn(c, pp.X);
            _tlp.SetRow(c, pp.Y);
            c.Dock = DockStyle.Fill;
            // Setting Anchor after Dock resets Dock to None, so the control keeps its own size
            // within the cell.
            c.Anchor = AnchorStyles.None;
            c.ContextMenuStrip = _cmsShow;
            pp.Y++;
            // With 20 rows the check fires once Y reaches 18, after the eighteenth control, and
            // appends one more 40% row style.
            if (pp.Y == _tlp.RowCount - 2)
            {
                _tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            }
            _tlp.Tag = pp;
        }

        private void initForm()
        {
            Action<int> locationX = i =>
            {
                _form.Location = new Point(i, 0);
            };
            
            _form = new Form();
            _form.TopMost = true;
            _form.Text = "不显示的控件";
            _form.MinimumSize = new Size(300, 300);
            _form.ShowIcon = true;
            _form.MaximizeBox = false;
            _form.StartPosition = FormStartPosition.Manual;
            _form.Font = new ScreenFontSize().GetFormFont("宋体");

            _form.Size = new Size(150, _screenRect.Height);
            // Reading _form.Width back places the right edge at the working-area width even if the
            // minimum size enlarged the form.
            _form.Left = _screenRect.Width - _form.Width;
            _form.Top = _screenRect.Top;
        }

        private void initTableLayoutPanel()
        {
            _tlp = new TableLayoutPanel();
            _tlp.Parent = _form;
            _tlp.Dock = DockStyle.Fill;
            _tlp.BackColor = Color.LightBlue;
            _tlp.Name = "_panNotShow";
            _tlp.RowCount = 20;  //先给20行
            _tlp.Height = _form.Height;
            _tlp.ColumnCount = 1;
            _tlp.Tag = new Point(0, 0);

            for (int j = 0; j < _tlp.ColumnCount; j++)
            {
                // A single column takes the full width whatever its percentage; each of the 20
                // rows starts with an equal 30% share.
                _tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 150F));
            }
            for (int i = 0; i < _tlp.RowCount; i++)
            {
                _tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            }
            _tlp.AutoScroll = true;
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
                // Only controls whose Tag is a DragControlSaveInfo, as set by foreachList, raise
                // the event.
                if (!(_cmsShow.SourceControl.Tag is DragControlSaveInfo)) return;
                if (this.MenuClickShowEvent != null)
                {
                    MenuClickShowEvent(_cmsShow.SourceControl);
                }
            };
        }

        private void initTimerHide()
        {
            _timerHideForm = new Timer();
            _timerHideForm.Enabled = false;
            _timerHideForm.Interval = 3000;
            // Each tick switches the timer off first, so it fires once per enabling, then moves
            // the form just past the right edge of the working area.
            _timerHideForm.Tick += (s, e) =>
            {
                _timerHideForm.Enabled = false;
                _form.Left = _screenRect.Width;
            };
        }

    }
}
