/*
 * Property-grid view of a control's identity and layout that prefers a DragControlSaveInfo stored
 * in the control's Tag. When Tag holds one, Size, Location and ZrVisible read from it, and the
 * Size and Location setters write both it and the control so the two stay in step. Without one,
 * they use the control itself, ZrVisible reads true and its setter does nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZrControl
{
    /// <summary>
    /// 属性基类
    /// </summary>
    public class ZrPropertyBase
    {
        protected Control control;
        /// <summary>
        /// Leaves control null; every property below reads control, so it must be set before any of
        /// them is used.
        /// </summary>
        public ZrPropertyBase()
        {
        }
        public ZrPropertyBase(Control c)
        {
            control = c;
        }


        [CategoryAttribute("定义"),
        DescriptionAttribute("名称")]
        public string Name
        {
            get
            {
                return control.Name;
            }
        }

        [CategoryAttribute("定义"),
        DescriptionAttribute("用户定义控件")]
        public bool IsUserCreate
        {
            get
            {
                // A control without save info counts as not user-created.
                if (control.Tag is DragControl.DragControlSaveInfo)
                {
                    return (control.Tag as DragControl.DragControlSaveInfo).IsUserCreate;
                }
                else
                    return false;
            }
        }

        [CategoryAttribute("布局外观"),
        DescriptionAttribute("大小")]
        public System.Drawing.Size Size
        {
            get
            {
                // Returns the saved size, which can differ from the control's current size if the
                // control was resized other than through this setter.
                if (control.Tag is DragControl.DragControlSaveInfo)
                {
                    return (control.Tag as DragControl.DragControlSaveInfo).Size;
                }
                else
                    return control.Size;
            }
            set
            {
                if (control.Tag is DragControl.DragControlSaveInfo)
                {
                    (control.Tag as DragControl.DragControlSaveInfo).Size = value;
                }
                // The control is resized whether or not save info exists.
                control.Size = value;
            }
        }

        [CategoryAttribute("布局外观"),
        DescriptionAttribute("位置")]
        public System.Drawing.Point Location
        {
            get
            {
                if (control.Tag is DragControl.DragControlSaveInfo)
                {
                    return (control.Tag as DragControl.DragControlSaveInfo).Location;
                }
                else
                    return control.Location;
            }
            set
            {
                if (control.Tag is DragControl.DragControlSaveInfo)
                {
                    (control.Tag as DragControl.DragControlSaveInfo).Location = value;
                }
                // As with Size, the saved record is updated first and then the control.
                control.Location = value;
            }
        }

        [CategoryAttribute("布局外观"),
        DescriptionAttribute("TabIndex")]
        public int TabIndex
        {
            get
            {
                return control.TabIndex;
            }
        }

        [CategoryAttribute("布局外观"),
        DescriptionAttribute("可见性")]
        public bool ZrVisible
        {
            // Visibility lives only in the saved record; control.Visible is never read or set
            // here.
            get
            {
                if (control.Tag is DragControl.DragControlSaveInfo)
                {
                    // Writes the saved visibility and size to the console on every read.
                    Console.WriteLine(control.Name + ":Visable=" + (control.Tag as DragControl.DragControlSaveInfo).Visable);
                    Console.WriteLine(control.Name + ":Size=" + (control.Tag as DragControl.DragControlSaveInfo).Size);
                    return (control.Tag as DragControl.DragControlSaveInfo).Visable;
                }
                else
                    return true;
            }
            set
            {
                if (control.Tag is DragControl.DragControlSaveInfo)
                {
                    (control.Tag as DragControl.DragControlSaveInfo).Visable = value;
                }
            }
        }

        [CategoryAttribute("布局外观"),
        DescriptionAttribute("Tag")]
        public object Tag
        {
            get
            {
                return control.Tag;
            }
            // Replacing Tag with anything other than a DragControlSaveInfo switches Size, Location
            // and ZrVisible to their fallbacks.
            set
            {
                control.Tag = value;
            }
        }
    }
}
