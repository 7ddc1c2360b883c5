/*
 * Adds the data-binding settings of input controls, read from the control when it implements
 * IZrControlPropertyInputBase. Otherwise the text getters return null, ZrFieldLength returns 0 and
 * the bool getters return false. ZrTable, ZrField and ZrVerify are read-only. ZrFieldLength,
 * ZrDescription, ZrIsNotNull, ZrIsReadOnly and ZrFormat have setters with empty bodies, so
 * assigning them leaves the control as it was, and only ZrExplain writes through.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace ZrControl
{
    /// <summary>
    /// 输入属性基类
    /// </summary>
    public class ZrPropertyInputBase : ZrPropertyBase
    {
        public ZrPropertyInputBase()
        {
        }
        /// <summary>
        /// Passes the control to ZrPropertyBase, and every getter here reads it from there.
        /// </summary>
        public ZrPropertyInputBase(Control c)
            : base(c)
        {
        }

        #region
        [CategoryAttribute("编程"),
        DescriptionAttribute("表名")]
        public string ZrTable
        {
            get
            {
                // The is test and the as cast check the same type, so the cast here never yields
                // null.
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrTable;
                }
                else
                    return null;
            }
        }

        [Description("字段名称"),
        CategoryAttribute("编程")]
        public string ZrField
        {
            get
            {
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrField;
                }
                else
                    return null;
            }
        }

        [Description("字段长度"),
        CategoryAttribute("编程")]
        public int ZrFieldLength
        {
            get
            {
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrFieldLength;
                }
                else
                    return 0;
            }
            // Empty body: the assigned value is dropped, and the next read returns the control's
            // own length again.
            set
            {
            }
        }

        [Description("描述名称"),
        CategoryAttribute("编程")]
        public string ZrDescription
        {
            get
            {
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrDescription;
                }
                else
                    return null;
            }
            set
            {
            }
        }

        [Description("是否必填"),
        CategoryAttribute("编程")]
        public bool ZrIsNotNull
        {
            get
            {
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrIsNotNull;
                }
                else
                    return false;
            }
            set
            {
            }
        }

        [Description("是否只读"),
        CategoryAttribute("编程")]
        public bool ZrIsReadOnly
        {
            get
            {
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrIsReadOnly;
                }
                else
                    return false;
            }
            set
            {
            }
        }

        [Description("验证格式"),
        CategoryAttribute("编程")]
        public string ZrVerify
        {
            get
            {
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrVerify;
                }
                else
                    return null;
            }
        }

        [Description("修约格式"),
        CategoryAttribute("编程")]
        public string ZrFormat
        {
            get
            {
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrFormat;
                }
                else
                    return null;
            }
            set
            {
            }
        }

        //扩展控件属性
        [CategoryAttribute("描述"),
        DescriptionAttribute("控件描述")]
        public string ZrExplain
        {
            get
            {
                // A control without the interface gives null here, not an empty string.
                if (control is IZrControlPropertyInputBase)
                {
                    return (control as IZrControlPropertyInputBase).ZrExplain;
                }
                else
                    return null;
            }
            set
            {
                // The only setter in this class that writes; for a control without the interface,
                // the value is dropped.
                if (control is IZrControlPropertyInputBase)
                {
                    (control as IZrControlPropertyInputBase).ZrExplain = value;
                }
            }
        }
        #endregion
    }
}
