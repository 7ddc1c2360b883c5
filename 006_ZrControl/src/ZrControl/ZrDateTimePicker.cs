/*
 * Extends DateTimePicker with table and field metadata and implements the Zr interfaces for
 * binding info, value, format and empty display. The empty state is a CustomFormat of a single
 * space with Format set to Custom, which leaves Value unchanged and only hides the text. SetValue
 * and RecoverCustomFormat later replace that CustomFormat but never touch Format. SetCustomFormat
 * and SetEmpty are the only methods here that switch Format to Custom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZrControl
{
    /// <summary>
    /// 时间对象控件
    /// </summary>
    public partial class ZrDateTimePicker : DateTimePicker, IZrControlPropertyInputBase, IZrControlDateTimePicker, IZrControlEmpty
    {

        #region 添加属性和函数

        ///<summary> 操作表名索引 </summary>
        [System.ComponentModel.Description("操作表名")]
        public string ZrTable { set; get; }

        ///<summary> 字段名称 </summary>
        [System.ComponentModel.Description("字段名称")]
        public string ZrField { set; get; }


        ///<summary> 描述名称 </summary>
        [System.ComponentModel.Description("描述名称")]
        public string ZrDescription { set; get; }

        ///<summary> 修约格式 </summary>
        [System.ComponentModel.Description("修约格式")]
        public string ZrFormat { set; get; }

        ///<summary> 字段解释 </summary>
        [System.ComponentModel.Description("字段解释")]
        public string ZrExplain { set; get; }

        ///<summary> 已经设置 </summary>
        [System.ComponentModel.Description("已经设置")]
        [Browsable(false)]
        public bool ZrAlreadySet { set; get; }

        ///<summary> 为空时显示方式 </summary>
        [System.ComponentModel.Description("为空时显示方式")]
        public int ZrDisplayModeOfEmpty { set; get; }


        ///<summary> 验证格式 </summary>
        [System.ComponentModel.Description("")]
        public string ZrVerify { set; get; }

        ///<summary> 是否只读 </summary>
        [System.ComponentModel.Description("")]
        public bool ZrIsReadOnly { set; get; }
        ///<summary> 是否必填 </summary>
        [System.ComponentModel.Description("")]
        public bool ZrIsNotNull { set; get; }

        ///<summary> 字段长度 </summary>
        [System.ComponentModel.Description("")]
        public int ZrFieldLength { set; get; }

        ///<summary> 枚举类型 </summary>
        [System.ComponentModel.Description("")]
        public int ZrEnumType { set; get; }

        /// <summary>
        /// Copies only the table, field and description; format, verification, read-only and
        /// required settings keep their current values.
        /// </summary>
        void IZrControl.SetZrControlExternalInfo(ZrControlExternalInfo zrControlExternalInfo)
        {
            this.ZrTable = zrControlExternalInfo.ZrTable;
            this.ZrField = zrControlExternalInfo.ZrField;
            this.ZrDescription = zrControlExternalInfo.ZrDescription;
        }
        /// <summary>
        /// The table name is the only setting changed here; it also backs the ZrTableName interface
        /// property.
        /// </summary>
        void IZrControl.SetTableName(string tableName)
        {
            this.ZrTable = tableName;
        }
        string IZrControl.ZrTableName
        {
            get
            {
                return this.ZrTable;
            }
            set
            {
                this.ZrTable = value;
            }
        }
        /// <summary>
        /// Assigns a different date and then the original one so that Value really changes and the
        /// control redraws its text with the current format. If Value is already 1990-01-01, both
        /// assignments match the current value and nothing changes.
        /// </summary>
        void IZrControlDateTimePicker.UpdateText()
        {
            DateTime dt = Value;
            base.Value = new DateTime(1990, 1, 1);
            base.Value = dt;
        }

        /// <summary>
        /// Only a blank or whitespace CustomFormat is replaced. After SetEmpty the format is " ",
        /// so SetValue switches to "yyyy-MM-dd HH:mm:ss" rather than ZrFormat. The format only
        /// shows if Format is already Custom.
        /// </summary>
        void IZrControlDateTimePicker.SetValue(DateTime value)
        {
            if (string.IsNullOrWhiteSpace(CustomFormat))
            {
                CustomFormat = "yyyy-MM-dd HH:mm:ss";
            }
            Value = value;
        }

        /// <summary>
        /// Format is set to Custom before CustomFormat, so the new pattern shows at once. A null or
        /// empty argument falls back to the full date-time pattern.
        /// </summary>
        void IZrControlDateTimePicker.SetCustomFormat(string format)
        {
            if (string.IsNullOrEmpty(format))
            {
                format = "yyyy-MM-dd HH:mm:ss";
            }
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = format;
        }
        /// <summary>
        /// A single-space pattern makes the box look empty while Value keeps its date. SetValue or
        /// RecoverCustomFormat bring the text back.
        /// </summary>
        void IZrControlEmpty.SetEmpty()
        {
            this.CustomFormat = " ";
            this.Format = DateTimePickerFormat.Custom;
        }
        /// <summary>
        /// Restores the pattern from ZrFormat, or the default date-time pattern when ZrFormat is
        /// empty. Format itself is left as it is.
        /// </summary>
        void IZrControlDateTimePicker.RecoverCustomFormat()
        {
            if (string.IsNullOrEmpty(this.ZrFormat))
            {
                CustomFormat = "yyyy-MM-dd HH:mm:ss";
                
            }
            else
            {
                this.CustomFormat = this.ZrFormat;
            }
        }


        /// <summary>
        /// Passes straight through to the base property; the attribute only makes it show in the
        /// designer.
        /// </summary>
        [Browsable(true)]
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Starts as light gray (240,240,240), the value BackDisabledColor returns until it is set.
        /// </summary>
        private Color _backDisabledColor = Color.FromArgb(240,240,240);

        [Category("Appearance")]
        [Description("The background color of the component when disabled")]
        [Browsable(true)]
        public Color BackDisabledColor
        {
            get { return _backDisabledColor; }
            set { _backDisabledColor = value; }
        }


        #endregion
    }
}
