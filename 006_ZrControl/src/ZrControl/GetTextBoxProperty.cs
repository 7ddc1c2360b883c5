/*
 * Adds text box settings to the grid adapter. Getters read the live ZrDynamicTextBox, while
 * setters only raise SetPropertyBatchEvent with the property name and value. SetProperty is what
 * writes a named value to the text box, and it passes any name it doesn't match to
 * GetZrControlProperty.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;


namespace ZrControl
{
    public class GetTextBoxProperty : GetZrControlProperty
    {
        /// <summary>
        /// The same control as the base's _control, kept with its text box type so that text box
        /// members can be read.
        /// </summary>
        private ZrDynamicTextBox _textBox = null;
        public GetTextBoxProperty(ZrDynamicTextBox txb)
            : base(txb)
        {
            _textBox = txb;
        }

        [CategoryAttribute("行为"),
        ShowChinese("最大长度"),
        Description("可输入的最大字符长度")]
        public int MaxLength
        {
            get
            {
                return _textBox.MaxLength;
            }
            set
            {
                // The text box keeps its old MaxLength unless a SetPropertyBatchEvent handler
                // applies the change, for example by calling SetProperty.
                OnSetPropertyBatch(this, "MaxLength", value);
            }
        }

        [CategoryAttribute("行为"),
        ShowChinese("只读"),
        Description("是否可以输入值")]
        public bool ReadOnly
        {
            get
            {
                return _textBox.ReadOnly;
            }
            set
            {
                OnSetPropertyBatch(this, "ReadOnly", value);
            }
        }

        [CategoryAttribute("外观"),
        ShowChinese("字体位置"),
        Description("字体位置"),
        Browsable(true)]
        public System.Windows.Forms.HorizontalAlignment TextBoxTextAlign
        {
            get
            {
                return _textBox.TextAlign;
            }
            set
            {
                // The name raised here is "TextBoxTextAlign", which is what SetProperty matches,
                // not "TextAlign".
                OnSetPropertyBatch(this, "TextBoxTextAlign", value);
            }
        }

        [CategoryAttribute("外观"),
        ShowChinese("滚动条"),
        Description("显示哪些滚动条")]
        public virtual System.Windows.Forms.ScrollBars ScrollBars
        {
            get
            {
                return _textBox.ScrollBars;
            }
            set
            {
                OnSetPropertyBatch(this, "ScrollBars", value);
            }
        }

        public override void SetProperty(string propertyName, object value)
        {
            // Lower-cases the name, so "ReadOnly" and "readonly" both match. Each value is unboxed
            // to the exact property type, a bool for ReadOnly and an int for MaxLength; a value
            // boxed as any other type fails the cast.
            switch (propertyName.ToLower())
            {
                case "maxlength":
                    _textBox.MaxLength = (int)value;
                    break;
                case "readonly":
                    _textBox.ReadOnly = (bool)value;
                    break;
                case "textboxtextalign":
                    _textBox.TextAlign = (HorizontalAlignment)value;
                    break;
                case "scrollbars":
                    _textBox.ScrollBars = (ScrollBars)value;
                    break;
                default:
                    base.SetProperty(propertyName, value);
                    break;
            }
        }
    }
}
