/*
 * Extends MaskedTextBox with table and field metadata, display settings and a border color. The
 * read-only flag also sets ReadOnly, so the text stays selectable but cannot be edited. The
 * required flag switches the border between single-line (required) and 3D (optional).
 * SetZrControlExternalInfo copies nine settings through these setters, so it can change both
 * ReadOnly and BorderStyle. ZrShowMode, ZrShowLabelName and ZrExplain are not copied.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZrControl
{
    /// <summary> 类 </summary>
    public class ZrMaskedTextBox : MaskedTextBox, IZrControlPropertyInputBase
    {
        /// <summary>
        /// Backing fields for the read-only and required flags.
        /// </summary>
        bool zrIsReadOnly = false;
        bool zrIsNotNull = false;
        private System.ComponentModel.IContainer components = null;      
        /// <summary>
        /// Starts as red; the BorderColor setter replaces it and repaints.
        /// </summary>
        private Color _borderColor= Color.Red;

        public ZrMaskedTextBox()
        {
            this.InitializeComponent();
            // Gives a single-line border while zrIsNotNull is still false. Assigning ZrIsNotNull =
            // false later switches to Fixed3D.
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Does not set BorderStyle, so the box keeps the MaskedTextBox default border until
        /// ZrIsNotNull is assigned.
        /// </summary>
        public ZrMaskedTextBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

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
        public bool ZrIsReadOnly { 
            // Sets ReadOnly rather than Enabled, so the text stays selectable and the box can
            // still take focus.
            set
            {
                this.ReadOnly = value;
                zrIsReadOnly = value;
                this.Invalidate();
            }
            get
            {
                return zrIsReadOnly;
            }
        }

        ///<summary> 是否必填 </summary>
        [System.ComponentModel.Description("是否必填")]
        public bool ZrIsNotNull
        {
            // true gives FixedSingle and false gives Fixed3D. The border therefore depends on the
            // last assignment, whatever the constructor chose.
            set
            {
                zrIsNotNull = value;
                if (zrIsNotNull)
                {
                    this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                }
                else
                {
                    this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                }
                this.Invalidate();
            }
            get
            {
                return zrIsNotNull;
            }
        }

        ///<summary> 是否枚举 </summary>
        [System.ComponentModel.Description("是否枚举")]
        public int ZrEnumType {
            set;
            get;            
        }

        ///<summary> 显示模式</summary>
        [System.ComponentModel.Description("显示模式")]
        public int ZrShowMode
        {
            set;
            get;
        }

        /// <summary>
        /// 对应的 Label 控件名称
        /// </summary>
        [System.ComponentModel.Description("对应的 Label 控件名称")]
        public string ZrShowLabelName
        {
            set;
            get;
        }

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
            get { return _borderColor; }

            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The order matters only in that ZrIsNotNull is set last among the flags, so the border
        /// always follows the external info. ZrShowMode and ZrShowLabelName keep their values.
        /// </summary>
        void IZrControl.SetZrControlExternalInfo(ZrControlExternalInfo zrControlExternalInfo)
        {
            this.ZrTable = zrControlExternalInfo.ZrTable;
            this.ZrField = zrControlExternalInfo.ZrField;
            this.ZrDescription = zrControlExternalInfo.ZrDescription;
            this.ZrFieldLength = zrControlExternalInfo.ZrFieldLength;
            this.ZrFormat= zrControlExternalInfo.ZrFormat;
            this.ZrVerify= zrControlExternalInfo.ZrVerify;
            this.ZrIsReadOnly =zrControlExternalInfo.ZrIsReadOnly;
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
        /// Releases the components container on an explicit dispose, then the base MaskedTextBox.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
