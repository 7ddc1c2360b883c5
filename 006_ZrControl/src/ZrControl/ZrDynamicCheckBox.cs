/*
 * Extends CheckBox with table, field and validation metadata held in plain auto-properties. It
 * implements IZrControl so outside code can set the table name or copy the table, field and
 * description from a ZrControlExternalInfo. None of these properties changes Checked, Enabled or
 * the control's appearance. Both constructors create an empty components container, which Dispose
 * releases.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ZrControl
{
    public class ZrDynamicCheckBox : CheckBox, IZrControlPropertyInputBase
    {
        /// <summary>
        /// Created by InitializeComponent and released by Dispose.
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
        /// Only the table, field and description are copied; verification, read-only, required,
        /// length and enum settings keep their values.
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

        public ZrDynamicCheckBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Registers the checkbox with the container before initializing, so the container disposes
        /// it together with its other components; a null container throws before
        /// InitializeComponent runs.
        /// </summary>
        public ZrDynamicCheckBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the base
        /// CheckBox free its window handle.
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
