using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZrControl
{
    /// <summary>
    /// Text box bound to one database table field. ZrIsReadOnly is a stored flag only: ReadOnly
    /// keeps the value set on it, so the form decides when the box is locked. A required box
    /// (ZrIsNotNull) with a single-line border draws that border in BorderColor.
    /// </summary>
    public partial class ZrDynamicTextBox : TextBox, IZrControlPropertyInputBase
    {
        private const int WM_PAINT = 0x000F;

        private bool zrIsNotNull = false;
        private Color _borderColor = Color.Red;
        private System.ComponentModel.IContainer components = null;

        public ZrDynamicTextBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adding to the container lets the container dispose this control.
        /// </summary>
        public ZrDynamicTextBox(System.ComponentModel.IContainer container)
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
        public bool ZrIsReadOnly { set; get; }

        ///<summary> 是否必填 </summary>
        [System.ComponentModel.Description("是否必填")]
        public bool ZrIsNotNull
        {
            set
            {
                zrIsNotNull = value;
                // Redraws the control so the required-field border shows or goes at once.
                this.Invalidate();
            }
            get
            {
                return zrIsNotNull;
            }
        }

        ///<summary> 枚举类型 </summary>
        [System.ComponentModel.Description("0 非枚举， 1私有枚举，   2共有枚举")]
        public int ZrEnumType { set; get; }

        ///<summary> 显示模式</summary>
        [System.ComponentModel.Description("显示模式")]
        public int ZrShowMode { set; get; }

        /// <summary>
        /// 对应的 Label 控件名称
        /// </summary>
        [System.ComponentModel.Description("对应的 Label 控件名称")]
        public string ZrShowLabelName { set; get; }

        ///<summary> 字段解释 </summary>
        [System.ComponentModel.Description("字段解释")]
        public string ZrExplain { set; get; }

        [Category("外观")]
        [Description("获得或设置控件的边框颜色")]
        [DefaultValue(typeof(Color), "Red")]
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
        /// Copies every metadata field. ZrIsReadOnly is a plain flag here, so copying it does not
        /// lock the box.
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
        /// After the box has painted itself, a required box with a single-line border gets a
        /// BorderColor frame along the inside of that border.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && zrIsNotNull && this.BorderStyle == BorderStyle.FixedSingle && this.IsHandleCreated)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    ControlPaint.DrawBorder(g, this.ClientRectangle, _borderColor, ButtonBorderStyle.Solid);
                }
            }
        }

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
