/*
 * Extends RichTextBox with table, field, format and validation metadata held in plain
 * auto-properties, and implements IZrControl for binding info. SetZrControlExternalInfo copies
 * nine of these settings, all except ZrExplain. None of the settings changes the text box's
 * ReadOnly, Enabled or appearance, because each one is only stored. Both constructors create an
 * empty components container, which Dispose releases.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ZrControl
{
    /// <summary> 类 </summary>
    public class ZrDynamicRichTextBox : RichTextBox, IZrControlPropertyInputBase
    {
        /// <summary>
        /// Created by InitializeComponent and released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ZrDynamicRichTextBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds the control to the given container first, so the container disposes it; a null
        /// container throws before initialization.
        /// </summary>
        public ZrDynamicRichTextBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        void ZrDynamicRichTextBox_LostFocus(object sender, EventArgs e)
        {
            string key = this.Text.ToLower();

            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            const string badStringCmd =
            "(\\sand\\s)|(\\sand\\s)|(\\slike\\s)|(select\\s)|(insert\\s)|" +
            "(delete\\s)|(update\\s[\\s\\S].*\\sset)|(create\\s)|(\\stable)|(<[iframe|/iframe|script|/script])|" +
            "(')|(\\sexec)|(\\sdeclare)|(\\struncate)|(\\smaster)|(\\sbackup)|(\\smid)|(\\scount)";
            if (Regex.IsMatch(key, badStringCmd))
            {
                MessageBox.Show("存在不合法字符！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.Text = "";
            }
        }

        #region 添加属性和函数

        ///<summary> 操作表名索引 </summary>
        [System.ComponentModel.Description("操作表名索引")]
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

        ///<summary> 是否只读 </summary>
        [System.ComponentModel.Description("是否只读")]
        public bool ZrIsReadOnly { set; get; }

        ///<summary> 是否必填 </summary>
        [System.ComponentModel.Description("是否必填")]
        public bool ZrIsNotNull { set; get; }

        ///<summary> 是否枚举 </summary>
        [System.ComponentModel.Description("是否枚举")]
        public int ZrEnumType { set; get; }

        ///<summary> 字段解释 </summary>
        [System.ComponentModel.Description("字段解释")]
        public string ZrExplain { set; get; }

        /// <summary>
        /// ZrIsReadOnly is a plain auto-property here, so copying true does not set
        /// RichTextBox.ReadOnly.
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
        #endregion

        /// <summary>
        /// Releases the components container on an explicit dispose, then the base RichTextBox.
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
