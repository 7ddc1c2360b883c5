using System;
using System.Windows.Forms;

namespace ZrCHKFormBase
{
    /// <summary>
    /// 一个录入控件的字段配置（T_CM_CheckCommonInfoFieldSet 的一行，或由控件自身的 Zr 属性得来）
    /// 及其绑定的控件。属性名与表的列名相同，DTOAutoMapper 按列名填充。
    /// </summary>
    public class CtrlItem
    {
        public string ControlName { get; set; }
        public string FieldName { get; set; }
        public string FieldText { get; set; }
        /// <summary>
        /// 数据所在的表；空或 0 为默认表，一位数字为默认表加该数字
        /// </summary>
        public string TableOrder { get; set; }
        public string DataFormat { get; set; }
        public int FieldLength { get; set; }
        public string ValidFormat { get; set; }
        public bool IsMust { get; set; }
        public bool IsReadOnly { get; set; }
        /// <summary>
        /// 常用语来源：1 按检测类型，2 公共
        /// </summary>
        public int EnumType { get; set; }
        public int? TabIndex { get; set; }
        /// <summary>
        /// 是否换成掩码输入框
        /// </summary>
        public bool IsToMasked { get; set; }
        /// <summary>
        /// 掩码校验：1 日期，2 整数（MaskedValidatingTypeEnum）
        /// </summary>
        public int MaskedValidatingType { get; set; }
        public string FieldTypeString { get; set; }
        /// <summary>
        /// 绑定的控件
        /// </summary>
        public Control Ctrl { get; set; }
        /// <summary>
        /// 字段在数据表里的类型
        /// </summary>
        public Type DataType { get; set; }
        /// <summary>
        /// 载入时的值，保存时用来判断是否修改
        /// </summary>
        public object OldValue { get; set; }
    }

    /// <summary>
    /// 一个被修改字段的新旧值
    /// </summary>
    public class FieldUpdateInfo
    {
        public string UpdateField { get; set; }
        public string UpdateFieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }
}
