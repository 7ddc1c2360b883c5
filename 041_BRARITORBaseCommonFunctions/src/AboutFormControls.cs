/*
 * Static helpers for WinForms controls: resetting input controls recursively, filling and
 * filtering ComboBox items, attaching a remaining-character counter label to a TextBox, enabling
 * or disabling groups of controls, and removing event handlers through reflection. No state is
 * kept between calls. The counter and ComboBox helpers leave lambdas subscribed to the control's
 * events, and those lambdas hold the label or item array for as long as the control lives. The
 * three removal methods read the non-public Events list that Control inherits, where handlers are
 * stored under static key objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 关于窗体控件类的通用方法类
    /// </summary>
    public static class AboutFormControls
    {
        /// <summary>
        /// 初始化相应的控件显示内容
        /// </summary>
        /// <param name="ct"></param>
        public static void InitControlsText(Control ct)
        {
            // Only direct children are reset in this pass, each according to its kind; a
            // NumericUpDown goes back to its Minimum rather than to zero, so a box with Minimum 1
            // shows 1.
            foreach (Control c in ct.Controls)
            {
                if (c is TextBox)
                    (c as TextBox).Text = "";
                else if (c is ComboBox)
                {
                    (c as ComboBox).SelectedIndex = -1;
                    (c as ComboBox).Text = "";
                }
                else if (c is CheckBox)
                {
                    (c as CheckBox).Checked = false;
                }
                else if (c is NumericUpDown)
                {
                    (c as NumericUpDown).Value = (c as NumericUpDown).Minimum;
                }
                else if (c is DateTimePicker)
                {
                    (c as DateTimePicker).Checked = false;
                }
            }
            // The second pass recurses into every child, so inputs nested in panels or group boxes
            // at any depth are reset too; a NumericUpDown is not descended into, since it was
            // already reset as a whole above.
            foreach (Control ct2 in ct.Controls)
            {
                if (!(ct2 is NumericUpDown))
                {
                    InitControlsText(ct2);
                }
            }
        }

        /// <summary>
        /// 指定ComboBox控件名初始化内容
        /// </summary>
        /// <param name="controls">控件名</param>
        /// <param name="values">绑定内容</param>
        public static void InitBindComBoxItems(ComboBox[] controls, string[] values)
        {
            // Items are appended, not replaced, so calling this twice on the same ComboBox lists
            // every value twice; the same values array goes to each ComboBox.
            foreach (var ctl in controls)
            {
                ctl.Items.AddRange(values);
            }
        }

        /// <summary>
        /// 文本框类控件添加可输入文本提示功能
        /// </summary>
        /// <param name="txb">文本框类控件</param>
        /// <param name="maxLength">允许输入最大长度</param>
        /// <example>AboutFormControls.AddTextBoxLength(txtBrandChar, 50);</example>
        public static void AddTextBoxLength(TextBox txb, int maxLength)
        {

            int labelMarginRight = 3;
            //文本框允许输入最大长度
            txb.MaxLength = maxLength;
            //添加一个label，显示剩余字符
            Label lblCount = new Label();
            lblCount.Font = new Font("宋体", 9F);
            lblCount.Parent = txb.Parent;
            lblCount.Text = maxLength.ToString();
            lblCount.AutoSize = false;
            lblCount.Size = new Size(30, 12);
            // The 30×12 label sits inside the text box's bottom-right corner with a 3-pixel
            // margin: a box with Right 200 and Bottom 100 puts it at (200-30-3, 100-12-3) = (167,
            // 85). Since the label's Parent is txb.Parent, these coordinates share the parent's
            // space with txb.Right and txb.Bottom.
            lblCount.Location = new Point(txb.Right - lblCount.Width - labelMarginRight, txb.Bottom - lblCount.Height - labelMarginRight);
            lblCount.TextAlign = ContentAlignment.MiddleRight;
            //设置剩余字符Label（lblCount）的位置
            lblCount.BackColor = Color.Transparent;
            // BringToFront raises the label above the text box in the parent's z-order, so it is
            // drawn over the box instead of behind it.
            lblCount.BringToFront();
            //给文本框（txb）绑定TextChanged事件，即文本框输入改变时，执行下面的代码
            txb.TextChanged += (s, e) =>
            {
                // The count is recomputed from the current length on each TextChanged, so typing,
                // pasting and deleting all update it. Until the first change, the label shows the
                // full maxLength even if the box already holds text. At 10 or fewer remaining it
                // turns red: maxLength 50 with 41 characters typed leaves 9. Each call adds
                // another label and another handler.
                lblCount.Text = (maxLength - txb.Text.Length).ToString();
                if (string.IsNullOrEmpty(lblCount.Text))
                    return;

                if (Convert.ToInt16(lblCount.Text) <= 10)
                {
                    lblCount.ForeColor = Color.Red;
                }
                else
                {
                    lblCount.ForeColor = Color.Black;
                }
            };
        }


        /// <summary>
        /// 文本框类控件添加可输入文本提示功能
        /// </summary>
        /// <param name="txb">文本框类控件</param>
        /// <param name="maxLength">允许输入最大长度</param>
        /// <param name="dockStyle">停靠位置</param>
        /// <example>AboutFormControls.AddTextBoxLength(txtBrandChar, 50);</example>
        public static void AddTextBoxLength(TextBox txb, int maxLength, DockStyle dockStyle = DockStyle.None)
        {

            int labelMarginRight = 3;
            //文本框允许输入最大长度
            txb.MaxLength = maxLength;
            //添加一个label，显示剩余字符
            Label lblCount = new Label();
            lblCount.Font = new Font("宋体", 9F);
            lblCount.Parent = txb.Parent;
            lblCount.Text = maxLength.ToString();
            lblCount.AutoSize = false;
            lblCount.Size = new Size(30, 12);
            // Only DockStyle.Bottom changes placement: the label goes below the box, with its top
            // 3 pixels under txb.Bottom (Bottom 100 gives y 103), and keeps the same right-aligned
            // x. Every other value puts it inside the box's corner, as the other overload does.
            if (dockStyle == DockStyle.Bottom)
            {
                lblCount.Location = new Point(txb.Right - lblCount.Width - labelMarginRight, txb.Bottom + labelMarginRight);
            }
            else
            {
                lblCount.Location = new Point(txb.Right - lblCount.Width - labelMarginRight, txb.Bottom - lblCount.Height - labelMarginRight);
            }

            lblCount.TextAlign = ContentAlignment.MiddleRight;
            //设置剩余字符Label（lblCount）的位置
            lblCount.BackColor = Color.Transparent;
            lblCount.BringToFront();
            //给文本框（txb）绑定TextChanged事件，即文本框输入改变时，执行下面的代码
            txb.TextChanged += (s, e) =>
            {
                lblCount.Text = (maxLength - txb.Text.Length).ToString();
                if (string.IsNullOrEmpty(lblCount.Text))
                    return;

                if (Convert.ToInt16(lblCount.Text) <= 10)
                {
                    lblCount.ForeColor = Color.Red;
                }
                else
                {
                    lblCount.ForeColor = Color.Black;
                }
            };
        }

        /// <summary>
        /// 清除某控件添加事件
        /// </summary>
        /// <param name="control">需要清除事件控件</param>
        /// <param name="eventName">指定事件名</param>
        public static void ClearControlEvent(Control control, string eventName)
        {
            // A null control or an empty eventName returns with nothing removed.
            if (control == null || string.IsNullOrEmpty(eventName))
                return;

            BindingFlags propertyFlags = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            BindingFlags fieldFlags = BindingFlags.Static | BindingFlags.NonPublic;

            Type classType = typeof(Control);
            PropertyInfo pi = classType.GetProperty("Events", propertyFlags);
            // Events is the protected EventHandlerList that Control inherits from Component. It is
            // read through reflection because it is not public, and it maps key objects to
            // combined delegates.
            EventHandlerList list = (EventHandlerList)pi.GetValue(control, null);

            // eventName is looked up as a public event of Control itself; its EventHandlerType
            // decides which stored delegates are treated as candidates.
            EventInfo ei = classType.GetEvent(eventName);

            // The key field's name does not follow the event's (.NET keys TextChanged as
            // "EventText", Mono as "TextChangedEvent", and Disposed's key is on Component), so the
            // handlers under every static key of Control and its base classes are tried. Each
            // delegate is removed one by one through the public remove accessor, so Control's own
            // bookkeeping stays in step; one this event does not hold is left alone by it.
            for (Type t = classType; t != null; t = t.BaseType)
                foreach (FieldInfo fi in t.GetFields(fieldFlags | BindingFlags.DeclaredOnly))
                {
                    Delegate click = list[fi.GetValue(control)];
                    if (click != null && click.GetType() == ei.EventHandlerType)
                        foreach (Delegate d in click.GetInvocationList())
                            ei.RemoveEventHandler(control, d);
                }
        }


        /// <summary>
        /// 清除某控件添加事件
        /// </summary>
        /// <param name="control">需要清除事件控件</param>
        /// <param name="eventName">指定事件名</param>
        public static void RemoveEvents<T>(this T control, string eventName) where T : Control
        {
            // Here eventName names a static non-public key field declared on Control (the comment
            // below gives EventClick as an example), not the event itself. A name not found there
            // returns with nothing removed.
            if (control == null)
                return;
            //获取事件对应的key EventClick
            FieldInfo fi = typeof(Control).GetField(eventName, BindingFlags.Static | BindingFlags.NonPublic);
            if (fi == null)
                return;
            //key
            var key = fi.Name;
            //获取key的值
            var value = fi.GetValue(control);
            //获取事件
            PropertyInfo pi = typeof(T).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
            // The field's value is the key, and RemoveHandler is given the whole combined delegate
            // stored under it, so every handler under that key goes at once.
            EventHandlerList list = (EventHandlerList)pi.GetValue(control, null);
            //移除事件
            list.RemoveHandler(value, list[value]);
        }


        /// <summary>
        /// 清除某控件添加事件
        /// </summary>
        /// <param name="control">需要清除事件控件</param>
        /// <param name="eventName">指定事件名</param>
        public static void RemoveEvents2<T>(this T control, string eventName) where T : Control
        {
            if (control == null)
                return;
            //获取事件对应的key EventClick
            EventInfo ei = typeof(T).GetEvent(eventName);
            // The event is looked up on the static type T, so an event declared only on a more
            // derived runtime type makes this return with nothing removed.
            if (ei == null)
                return;
            //key
            var key = ei.Name;
            //获取key的值
            var value = ei.GetRemoveMethod();
            //获取事件     
            PropertyInfo pi = typeof(T).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
            EventHandlerList list = (EventHandlerList)pi.GetValue(control, null);
            //移除事件
            list.RemoveHandler(value, list[value]);
        }

        /// <summary>
        /// 禁用/启用控件
        /// </summary>
        /// <param name="status">禁用/启用</param>
        /// <param name="controls">要禁用的控件</param>
        public static void SetControlEnabled(bool status, params Control[] controls)
        {
            // Every control gets the same Enabled value, and an empty argument list does nothing.
            foreach (var c in controls)
            {
                c.Enabled = status;
            }
        }


        /// <summary>
        /// 列表框(ComboBox)模糊查询，control下拉框，items下拉框选项集合
        /// </summary>
        public static void SetComboBoxSelectedEvent(ComboBox control, string[] items)
        {
            // A null control or null or empty items returns before anything is added or
            // subscribed.
            if (control == null || items == null || items.Length == 0)
                return;

            control.Items.AddRange(items);

            // SuggestAppend with ListItems completes typed text from the ComboBox's current Items,
            // so after an Enter filter, suggestions come only from the filtered list.
            control.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            control.AutoCompleteSource = AutoCompleteSource.ListItems;
            control.KeyDown += (s, e) =>
            {
                // On Enter, the full items array, not the current list, is searched for entries
                // that contain the typed text anywhere, ignoring case under the current culture.
                // For items {"Apple","Pineapple","Pear"}, typing "APP" leaves Apple and Pineapple.
                // Blank or whitespace text restores all items.
                if (e.KeyCode == Keys.Return)
                {
                    string input = control.Text;
                    control.Items.Clear();
                    if (String.IsNullOrWhiteSpace(input))
                        control.Items.AddRange(items);
                    else
                    {
                        var arrResutl = items.Where(x => x.IndexOf(input, StringComparison.CurrentCultureIgnoreCase) != -1)
                            .ToArray();
                        control.Items.AddRange(arrResutl);
                    }
                    control.Select(control.Text.Length, 0);
                }
            };
            control.KeyUp += (s, e) =>
            {
                // When Delete or Backspace leaves the text blank or whitespace, the full list
                // comes back without waiting for Enter; non-blank text keeps the last filter.
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    if (String.IsNullOrWhiteSpace(control.Text))
                    {
                        control.Items.Clear();
                        control.Items.AddRange(items);
                    }
                }
            };
        }

    }
}
