using System.ComponentModel;
using System.Windows.Forms;

namespace ZrControl
{
    /// <summary> 类 </summary>
    public class ZrDynamicNumericUpDown : NumericUpDown, IZrControlPropertyInputBase
    {
        /// <summary>
        /// NumericUpDown bound to one database table field. The Braritor flags are plain stored
        /// values and do not change Enabled or ReadOnly.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        ///<summary> 验证格式 </summary>
        [System.ComponentModel.Description("")]
        public string ZrVerify { set; get; }

        ///<summary> 修约格式 </summary>
        [System.ComponentModel.Description("")]
        public string ZrFormat { set; get; }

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

        ///<summary> 字段解释 </summary>
        [System.ComponentModel.Description("字段解释")]
        public string ZrExplain { set; get; }
        
        /// <summary>
        /// Only the table, field and description come from the external info. The other Braritor
        /// properties keep the values set in the designer.
        /// </summary>
        void IZrControl.SetZrControlExternalInfo(ZrControlExternalInfo zrControlExternalInfo)
        {
            this.ZrTable = zrControlExternalInfo.ZrTable;
            this.ZrField = zrControlExternalInfo.ZrField;
            this.ZrDescription = zrControlExternalInfo.ZrDescription;
        }
        void IZrControl.SetTableName(string tableName)
        {
            this.ZrTable = tableName;
        }
        /// <summary>
        /// Explicit interface member over ZrTable, visible only through an IZrControl reference.
        /// </summary>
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

        public ZrDynamicNumericUpDown()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adding to the container ties this control's disposal to the container's.
        /// </summary>
        public ZrDynamicNumericUpDown(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// The components container comes from InitializeComponent and is disposed before the base
        /// control.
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
