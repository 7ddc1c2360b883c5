/*
 * Turns a UserAddedControlInfo into a concrete WinForms control chosen by its ControlType, and
 * offers a shared right-click menu for adding one. ShowMenu attaches the menu to a control and
 * stores the click point in _location. The menu item then asks the AddControlHander callback for
 * the info, builds the control, places it in the menu's source control at that point and raises
 * OpenDragEvent. CreateControlShow does the same without the menu, taking the position from the
 * mouse event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZrControl;

namespace DragControl
{
    /// <summary>
    /// 生成控件
    /// </summary>
    public class CreateControl
    {
        public delegate void AddBaseSQLForControlHandler(string exsql);
        public delegate void OpenDragHandler(Control c);

        /// <summary>
        /// One menu instance is shared by every control ShowMenu is called on; its SourceControl
        /// tells which one opened it.
        /// </summary>
        private ContextMenuStrip _cmsAddControl;
        /// <summary>
        /// Click point stored by ShowMenu and used as the new control's location when the menu item
        /// is clicked.
        /// </summary>
        private Point _location;

        private delegate Control createControlDelegate(UserAddedControlInfo item);

        public event AddBaseSQLForControlHandler AddBaseSQLForControlEvent;
        public event OpenDragHandler OpenDragEvent;

        public CreateControl(Controller.AddControlHander AddControlMethod = null)
        {
            _cmsAddControl = new ContextMenuStrip();
            var item = new ToolStripMenuItem("增加控件");
            _cmsAddControl.Items.Add(item);
            // Without a callback the menu item is still added, but clicking it does nothing.
            if (AddControlMethod != null)
            {
                item.Click += (s, e) =>
                {
                    // A null answer from the callback means nothing is created.
                    var addedControlInfo = AddControlMethod(_cmsAddControl.SourceControl);
                    if (addedControlInfo != null)
                    {
                        var control = Create(addedControlInfo);
                        control.Parent = _cmsAddControl.SourceControl;
                        control.Location = _location;
                        // Only TextBoxBase-derived controls get FieldText as their text here;
                        // labels and buttons set it in their own factory methods.
                        if (control is TextBoxBase)
                        {
                            control.Text = addedControlInfo.FieldText;
                        }
                        if (OpenDragEvent != null)
                        {
                            OpenDragEvent(control);
                        }
                    }
                };
            }
        }

        public void CreateControlShow(Controller.AddControlHander addControlMethod, Control sourceControl, EventArgs e)
        {
            if (sourceControl != null && addControlMethod != null)
            {
                var addedControlInfo = addControlMethod(sourceControl);
                if (addedControlInfo != null)
                {
                    var control = Create(addedControlInfo);
                    control.Parent = sourceControl;
                    // e must be a MouseEventArgs; otherwise controlArg is null and reading
                    // Location throws.
                    var controlArg = e as MouseEventArgs;
                    control.Location = controlArg.Location;
                    if (control is TextBoxBase)
                    {
                        control.Text = addedControlInfo.FieldText;
                    }
                    if (OpenDragEvent != null)
                    {
                        OpenDragEvent(control);
                    }
                }
            }
        }

        public void ShowMenu(Control c, Point location)
        {
            c.ContextMenuStrip = _cmsAddControl;
            _cmsAddControl.PointToClient(location);
            // The point is stored as given; from the Controller's MouseClick handler it is in c's
            // client coordinates, matching the Parent set on the new control.
            this._location = location;
        }

        public Control Create(UserAddedControlInfo item)
        {
            if (item == null) return null;
            createControlDelegate cd = null;
            // ControlType values not listed here leave cd null, so Create returns null, as it does
            // for a null item.
            switch (item.ControlType)
            {
                case UserAddedControlType.单行文本框:
                    cd = this.createTextBox;
                    break;
                case UserAddedControlType.多行文本框:
                    cd = this.createRichTextBox;
                    break;
                case UserAddedControlType.下拉框:
                    cd = this.createComboBox;
                    break;
                case UserAddedControlType.日期:
                    cd = this.createDateTime;
                    break;
                case UserAddedControlType.Label文本:
                    cd = this.createLabel;
                    break;
                case UserAddedControlType.Button:
                    cd = this.createButton;
                    break;
            }
            return this.Create(item, cd);
        }

        private Control Create(UserAddedControlInfo item, createControlDelegate ccd)
        {
            return ccd == null ? null : ccd(item);
        }

        private ZrDynamicTextBox createTextBox(UserAddedControlInfo item)
        {
            var ct = new ZrDynamicTextBox();
            if (item.ControlType == UserAddedControlType.多行文本框)
                ct.Multiline = true;
            ct.Name = item.Name;
            ct.Size = new Size(100, 26);
            return ct;
        }

        private ZrDynamicRichTextBox createRichTextBox(UserAddedControlInfo item)
        {
            var ct = new ZrDynamicRichTextBox();
            ct.Name = item.Name;
            ct.Size = new Size(100, 25);
            return ct;
        }

        private ZrDynamicComboBox createComboBox(UserAddedControlInfo item)
        {
            var ct = new ZrDynamicComboBox();
            ct.Name = item.Name;
            ct.Size = new Size(100, 26);
            return ct;
        }

        private Label createLabel(UserAddedControlInfo item)
        {
            var ct = new Label();
            ct.Name = item.Name;
            ct.Size = new Size(100, 26);
            ct.Text = item.FieldText;
            // AutoSize lets the label resize to its text, so the 100x26 set above is only a
            // starting size.
            ct.AutoSize = true;
            return ct;
        }

        private Button createButton(UserAddedControlInfo item)
        {
            var ct = new Button();
            ct.Name = item.Name;
            ct.FlatStyle = FlatStyle.Flat;
            ct.Text = item.FieldText;
            ct.Size = new Size(100, 30);
            ct.Text = item.FieldText;
            ct.AutoSize = true;
            return ct;
        }

        private ZrDateTimePicker createDateTime(UserAddedControlInfo item)
        {
            var ct = new ZrDateTimePicker();
            ct.Name = item.Name;
            ct.Size = new Size(100, 26);
            // FieldText is kept in ZrDescription and also shown as a tooltip on the picker.
            ct.ZrDescription = item.FieldText;
            var toolTip = new ToolTip();
            toolTip.SetToolTip(ct, ct.ZrDescription);
            return ct;
        }
    }
}
