/*
 * Extends ComboBox with table and field metadata, a required flag, a read-only flag and a border
 * color. The required and border settings only store their value and invalidate so the control
 * repaints. The read-only setter also disables the control. When the control is built through the
 * container constructor, a LostFocus handler lowercases the text and clears it if it matches a
 * list of SQL-like keywords or markup. SetZrControlExternalInfo copies nine settings, so applying
 * it can disable the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZrControl
{
    public partial class ZrDynamicComboBox : ComboBox, IZrControlPropertyInputBase
    {
        /// <summary>
        /// Backing fields for the required and read-only flags; their setters also trigger a
        /// repaint.
        /// </summary>
        bool zrIsNotNull = false;
        bool zrIsReadOnly = false;
        /// <summary>
        /// Starts as red, which differs from the DefaultValue attribute on BorderColor.
        /// </summary>
        private Color _BorderColor = Color.Red;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Unlike the container constructor, this one attaches no LostFocus handler, so text in a
        /// box built this way is not checked.
        /// </summary>
        public ZrDynamicComboBox()
        {
            this.InitializeComponent();
        }

        public ZrDynamicComboBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            // Attached after InitializeComponent; the check runs every time the box loses focus.
            this.LostFocus += new EventHandler(ZrComboBox_LostFocus);
        }

        /// <summary>
        /// Returns early when the box has no items or no text. Otherwise it lowercases the text and
        /// clears it on any match. For example, "SELECT name" lowercases to "select name", which
        /// matches "select\s", and "o'clock" matches the quote.
        /// </summary>
        void ZrComboBox_LostFocus(object sender, EventArgs e)
        {

            ComboBox comboBox = sender as ComboBox;
            // With an empty Items list, any typed text is kept without checking.
            if (comboBox == null || comboBox.Items.Count == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(this.Text))
            {
                return;
            }
            string key = this.Text.ToLower();
            const string badStringCmd =
            "(\\sand\\s)|(\\sand\\s)|(\\slike\\s)|(select\\s)|(insert\\s)|" +
            "(delete\\s)|(update\\s[\\s\\S].*\\sset)|(create\\s)|(\\stable)|(<[iframe|/iframe|script|/script])|" +
            "(')|(\\sexec)|(\\sdeclare)|(\\struncate)|(\\smaster)|(\\sbackup)|(\\smid)|(\\scount)";
            // IsMatch succeeds on a hit anywhere in the text, not only on a whole-word match at
            // the start.
            if (Regex.IsMatch(key, badStringCmd))
            {
                this.Text = "";
            }
        }

        ///<summary> 操作表名索引 </summary>
        [System.ComponentModel.Description("操作表名")]
        public string ZrTable { set; get; }

        ///<summary> 字段名称 </summary>
        [System.ComponentModel.Description("字段名称")]
        public string ZrField { set; get; }

        ///<summary> 描述名称 </summary>
        [System.ComponentModel.Description("描述名称")]
        public string ZrDescription { set; get; }

        ///<summary> 字段长度 </summary>
        [System.ComponentModel.Description("字段长度")]
        public int ZrFieldLength { set; get; }

        ///<summary> 修约格式 </summary>
        [System.ComponentModel.Description("修约格式")]
        public string ZrFormat { set; get; }

        ///<summary> 验证格式 </summary>
        [System.ComponentModel.Description("验证格式")]
        public string ZrVerify { set; get; }
        ///<summary> 是否必填 </summary>
        [System.ComponentModel.Description("是否必填")]
        public bool ZrIsNotNull
        {
            // Stores the flag and invalidates so the control repaints.
            set
            {
                zrIsNotNull = value;
                this.Invalidate();
            }
            get
            {
                return zrIsNotNull;
            }
        }

        ///<summary> 是否只读 </summary>
        [System.ComponentModel.Description("是否只读")]
        public bool ZrIsReadOnly
        {
            // Read-only is shown by disabling the whole control, so it can no longer take focus or
            // open its list.
            set
            {
                this.Enabled = !value;
                zrIsReadOnly = value;
                this.Invalidate();
            }
            get
            {
                return zrIsReadOnly;
            }
        }
        ///<summary> 枚举类型 </summary>
        [System.ComponentModel.Description("0 非枚举， 1私有枚举，   2共有枚举")]
        public int ZrEnumType { set; get; }

        ///<summary> 字段解释 </summary>
        [System.ComponentModel.Description("字段解释")]
        public string ZrExplain { set; get; }

        /// <summary>
        /// Changing the color invalidates the control so it repaints.
        /// </summary>
        [Category("外观")]
        [Description("获得或设置控件的边框颜色")]
        [DefaultValue(typeof(Color), "#A7A6AA")]
        public Color BorderColor
        {
            get { return _BorderColor; }

            set
            {
                _BorderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Copies nine settings but not ZrExplain. ZrIsReadOnly and ZrIsNotNull go through their
        /// setters, so a true read-only value disables the box here.
        /// </summary>
        void IZrControl.SetZrControlExternalInfo(ZrControlExternalInfo zrControlExternalInfo)
        {
            this.ZrTable = zrControlExternalInfo.ZrTable;
            this.ZrField = zrControlExternalInfo.ZrField;
            this.ZrDescription = zrControlExternalInfo.ZrDescription;
            this.ZrFieldLength = zrControlExternalInfo.ZrFieldLength;
            this.ZrFormat = zrControlExternalInfo.ZrFormat;
            this.ZrVerify = zrControlExternalInfo.ZrVerify;
            this.ZrIsReadOnly = zrControlExternalInfo.ZrIsReadOnly;
            this.ZrIsNotNull = zrControlExternalInfo.ZrIsNotNull;
            this.ZrEnumType = zrControlExternalInfo.ZrEnumType;
        }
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
        /// Releases the components container on an explicit dispose before the base ComboBox cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// Creates the container that Dispose releases; nothing is added to it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
