/*
 * Hosts a slide-in PropertyGrid panel with a combo box listing registered controls, a pin button,
 * a close button and a left-edge resize strip. VisibleCustom starts checkTimer, whose ticks grow
 * or shrink Width by _offset until the stored _width is reached or the panel hides. _eventAvail is
 * cleared around programmatic combo selections so SelectedIndexChanged ignores them.
 * _leaveEventAvail is cleared while that handler runs so Leave does not auto-hide mid-selection.
 * When the pin's AutoHide is true, losing focus slides the panel out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZrControl
{
    public partial class ZrPropertyGrid : UserControl
    {
        public delegate void DesignHandler(Control control);
        public event DesignHandler DesignEvent;

        /// <summary>
        /// Starts false, so SelectedIndexChanged is ignored until SelectedForm or
        /// ComboBoxSelectedItem sets it back to true.
        /// </summary>
        private bool _eventAvail = false;
        private bool _leaveEventAvail = true;
        /// <summary>
        /// Width restored when sliding in; it is updated on slide-out and by the resize strip.
        /// </summary>
        private int _width = 0;
        /// <summary>
        /// Pixels added or removed per timer tick.
        /// </summary>
        private int _offset = 100;
        /// <summary>
        /// Requested visibility read by checkTimer_Tick; it can differ from Visible while an
        /// animation runs.
        /// </summary>
        private bool _visible = false;

        /// <summary>
        /// Screen X recorded at mouse-down on the left strip.
        /// </summary>
        private int Point_X = 0;
        private Timer checkTimer = new Timer();

        public ZrPropertyGrid()
        {
            InitializeComponent();

            // Read after InitializeComponent so it holds the designed width of 300.
            _width = this.Width;
            checkTimer.Tick += checkTimer_Tick;
        }

        public void Add(Control control)
        {
            try
            {
                // Each entry is labelled with the control's Name and its full type name.
                comboBox_SubControl.Items.Add(new ControlItem<Control>(control, string.Format("{0} - {1}", control.Name, control.GetType().ToString())));
                // Re-selects the first entry after every add, which raises SelectedIndexChanged.
                comboBox_SubControl.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Clear()
        {
            comboBox_SubControl.Items.Clear();
            propertyGrid1.SelectedObject = null;
        }

        public void SelectedObject(Control control)
        {
            try
            {
                ComboBoxSelectedItem(control);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public PropertyGrid PropertyGrid
        {
            get
            {
                return propertyGrid1;
            }
        }
        /// <summary>
        /// Setting index 0 with events off means the combo change does not reach the handler; with
        /// an empty combo this assignment throws.
        /// </summary>
        public object SelectedForm
        {
            set
            {
                propertyGrid1.SelectedObject = value;
                _eventAvail = false;
                comboBox_SubControl.SelectedIndex = 0;
                _eventAvail = true;
            }
        }

        [Browsable(false)] // no show in propertybrowser
        public bool VisibleCustom
        {
            get
            {
                return base.Visible;
            }
            set
            {
                _visible = value;
                if (_visible && !this.Visible)
                {
                    // Sliding in starts at width 1; with _width 300 and _offset 100 the ticks give
                    // 101, 201, then 300.
                    this.Width = 1;
                    this.Visible = true;

                    checkTimer.Start();
                }
                else if (!_visible && this.Visible)
                {
                    // The current width is saved so the next slide-in returns to it.
                    _width = this.Width;
                    checkTimer.Start();
                }
            }
        }


        #region propertyGridEx
        /// <summary>
        /// On a Name change, the selected entry is removed and a relabelled one is appended at the
        /// end, then reselected with events off. A selected index of -1 would make RemoveAt throw.
        /// </summary>
        private void PropertyObject_PropertyChangeEvent(object sender, string propertyName, object value)
        {
            if (propertyName.Equals("Name"))
            {
                comboBox_SubControl.Items.RemoveAt(comboBox_SubControl.SelectedIndex);
                Control control = (Control)sender;
                ControlItem<Control> ci = new ControlItem<Control>(control, string.Format("{0} - {1}", control.Name, control.GetType().ToString()));
                comboBox_SubControl.Items.Add(ci);
                _eventAvail = false;
                comboBox_SubControl.SelectedItem = ci;
                _eventAvail = true;
            }
        }
        #endregion

        private void checkTimer_Tick(object sender, EventArgs e)
        {
            if (_visible)
            {
                // Snaps to _width once one more step would pass it: at 201, 300 < 301, so Width
                // becomes 300 and the timer stops.
                if (_width < this.Width + _offset)
                {
                    this.Width = _width;
                    checkTimer.Stop();
                    this.Refresh();
                }
                else
                {
                    this.Width += _offset;
                }
            }
            else
            {
                // Shrinking from 300 goes 200, 100, then 100-100 is not > 0, so the control hides.
                if (this.Width - _offset > 0)
                {
                    this.Width -= _offset;
                }
                else
                {
                    checkTimer.Stop();
                    this.Visible = false;
                }
            }

        }

        /// <summary>
        /// Selects the combo entry for control with events off, searching linearly unless it is
        /// already selected. If control is not listed, the selection stays as it was. Null clears
        /// the selection.
        /// </summary>
        private void ComboBoxSelectedItem(Control control)
        {
            _eventAvail = false;
            if (control != null)
            {
                if (comboBox_SubControl.SelectedItem != null && (comboBox_SubControl.SelectedItem as ControlItem<Control>).Object == control)
                {
                    PropertyGridSelectedItem(control);
                }
                else
                {
                    foreach (ControlItem<Control> ci in comboBox_SubControl.Items)
                    {
                        if (ci.Object == control)
                        {
                            comboBox_SubControl.SelectedItem = ci;
                            PropertyGridSelectedItem(control);
                            break;
                        }
                    }
                }
            }
            else
            {
                comboBox_SubControl.SelectedIndex = -1;
                PropertyGridSelectedItem(null);
            }
            this.Refresh();
            _eventAvail = true;
        }
        private void PropertyGridSelectedItem(Control control)
        {

        }


        private void comboBox_SubControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_eventAvail)
            {
                // Blocks Leave-driven auto-hide while the selection is being handled.
                _leaveEventAvail = false;
                if (comboBox_SubControl.SelectedItem != null)
                {

                }
                else
                {
                    PropertyGridSelectedItem(null);
                }
                _leaveEventAvail = true;
                // Focus is returned here so a later Leave can still fire and auto-hide.
                this.Focus();
            }
        }

        /// <summary>
        /// Raises DesignEvent only when it has subscribers.
        /// </summary>
        private void OnDesignEvent(Control control)
        {
            if (DesignEvent != null)
            {
                DesignEvent(control);
            }
        }

        private void ctl_HeaderPin_AutoHide_Click(object sender, EventArgs e)
        {
            if (zrHeaderPinAutoHide.AutoHide)
            {
                zrHeaderPinAutoHide.AutoHide = false;
            }
            else
            {
                zrHeaderPinAutoHide.AutoHide = true;
                // Focus is taken when re-arming auto-hide so that leaving the control will slide
                // it out.
                this.Focus();
            }
        }

        private void ctl_HeaderClose1_Click(object sender, EventArgs e)
        {
            // Hides at once with no animation and without updating _visible.
            this.Visible = false;
        }

        private void ctl_PropertyGrid_Leave(object sender, EventArgs e)
        {
            if (zrHeaderPinAutoHide.AutoHide && _leaveEventAvail)
            {
                VisibleCustom = false;
            }
        }

        /// <summary>
        /// Records where a left-button drag on the resize strip starts.
        /// </summary>
        private void pal_Left_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point_X = MousePosition.X;
            }
        }

        private void pal_Left_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point MP = MousePosition;
                // The strip is the left edge, so moving left widens the panel: a drag from X=500
                // to X=450 adds 50 to Width.
                this.Width -= MP.X - Point_X;
                Point_X = MP.X;
                // The new width is stored so the next slide-in restores it.
                _width = this.Width;
                this.Refresh();
            }
        }
    }
}
