using System;

namespace BRARITOR.Model.Attributes
{
    /// <summary>
    /// 属性特征
    /// </summary>
    public class CustomKeyAttribute : Attribute
    {
        /// <summary>
        /// 属性key名称
        /// </summary>
        public string CustomKeyName { get; set; }

        /// <summary>
        /// 属性key类型
        /// </summary>
        public string CustomKeyType { get; set; }

        /// <summary>
        /// 是否在列表显示
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 列宽度
        /// </summary>
        public int ColumnWidth { get; set; }

        /// <summary>
        /// 列表显示的序号
        /// </summary>
        public int DisplayIndex { get; set; }
    }
}
