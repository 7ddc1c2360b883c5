/*
 * Grid adapter for any control's layout and appearance. Each getter reads the live control, and
 * each setter except TabIndex raises SetPropertyBatchEvent with its name and value and leaves the
 * control alone. SetProperty turns such a name and value into the real assignment, so a handler
 * that receives the event can call it on this or another adapter to apply the change.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;

namespace ZrControl
{
    public class GetZrControlProperty : GetControlProperty
    {
        public GetZrControlProperty(Control ctrlUI)
            : base(ctrlUI)
        { 
        }

        [CategoryAttribute("布局"),
        ShowChinese("宽度"),
        Description("控件宽度")]
        public int Width
        {
            get
            {
                return _control.Width;
            }
            set
            {
                // Width, Height, Top and Left are raised under these exact names, which
                // SetProperty matches after lower-casing them.
                OnSetPropertyBatch(this, "Width", value);
            }
        }

        [CategoryAttribute("布局"),
        ShowChinese("高度"),
        Description("控件高度")]
        public int Height
        {
            get
            {
                return _control.Height;
            }
            set
            {
                OnSetPropertyBatch(this, "Height", value);
            }
        }

        [CategoryAttribute("布局"),
        ShowChinese("上边距"),
        Description("控件距容器顶部距离")]
        public int Top
        {
            get
            {
                // Top and Left are measured from the control's container.
                return _control.Top;
            }
            set
            {
                OnSetPropertyBatch(this, "Top", value);
            }
        }

        [CategoryAttribute("布局"),
        ShowChinese("左边距"),
        Description("控件距容器左边距离")]
        public int Left
        {
            get
            {
                return _control.Left;
            }
            set
            {
                OnSetPropertyBatch(this, "Left", value);
            }
        }

        [CategoryAttribute("布局"),
        ShowChinese("控件锚"),
        Description("定义某个控件绑定到的容器的边缘")]
        public AnchorStyles Anchor
        {
            get
            {
                return _control.Anchor;
            }
            set
            {
                OnSetPropertyBatch(this, "Anchor", value);
            }
        }

        [CategoryAttribute("布局"),
        ShowChinese("Dock"),
        Description("定义要绑定到容器的控件边框")]
        public DockStyle Dock
        {
            get
            {
                return _control.Dock;
            }
            set
            {
                OnSetPropertyBatch(this, "Dock", value);
            }
        }

        [CategoryAttribute("外观"),
        ShowChinese("背景颜色"),
        Description("背景颜色")]
        public virtual Color BackColor
        {
            // Virtual, so a subclass may change how BackColor, ForeColor and Font are read or
            // raised.
            get
            {
                return _control.BackColor;
            }
            set
            {
                OnSetPropertyBatch(this, "BackColor", value);
            }
        }

        [CategoryAttribute("外观"),
        ShowChinese("前景颜色"),
        Description("前景颜色")]
        public virtual Color ForeColor
        {
            get
            {
                return _control.ForeColor;
            }
            set
            {
                OnSetPropertyBatch(this, "ForeColor", value);
            }
        }

        [CategoryAttribute("外观"),
        ShowChinese("字体"),
        Description("字体")]
        public virtual Font Font
        {
            get
            {
                return _control.Font;
            }
            set
            {
                OnSetPropertyBatch(this, "Font", value);
            }
        }

        [CategoryAttribute("行为"),
        ShowChinese("Tab键顺序"),
        Description("控件在容器中的 Tab 键顺序")]
        public int TabIndex
        {
            get
            {
                return _control.TabIndex;
            }
            set
            {
                // Unlike the other setters, this one writes the control directly, raises no event
                // and has no case in SetProperty.
                _control.TabIndex = value;
            }
        }

        /// <summary>
        /// Matches the lower-cased name and unboxes value to the property's type. For example,
        /// ("BackColor", Color.Red) becomes "backcolor" and sets _control.BackColor to red. A value
        /// of the wrong type, such as a long for "width", makes the cast throw.
        /// </summary>
        public override void SetProperty(string propertyName, object value)
        {
            switch (propertyName.ToLower())
            {
                case "width":
                    _control.Width = (int)value;
                    break;
                case "height":
                    _control.Height = (int)value;
                    break;
                case "top":
                    _control.Top = (int)value;
                    break;
                case "left":
                    _control.Left = (int)value;
                    break;
                case "anchor":
                    _control.Anchor = (AnchorStyles)value;
                    break;
                case "dock":
                    // Any Dock other than None lets the layout engine place and size the control,
                    // overriding Top, Left, Width and Height.
                    _control.Dock = (DockStyle)value;
                    break;
                case "backcolor":
                    _control.BackColor = (Color)value;
                    break;
                case "forecolor":
                    _control.ForeColor = (Color)value;
                    break;
                case "font":
                    _control.Font = (Font)value;
                    break;
                // Names that don't match go to GetControlProperty, which ignores them; "tabindex"
                // is one such name.
                default:
                    base.SetProperty(propertyName, value);
                    break;
            }
        }
    }
}
