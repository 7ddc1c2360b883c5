namespace DragControl
{
    /// <summary>
    /// 用户增加的控件信息
    /// </summary>
    public class UserAddedControlInfo
    {
        /// <summary>
        /// 控件名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 控件类型
        /// </summary>
        public UserAddedControlType ControlType { get; set; }
        /// <summary>
        /// 父控件名称
        /// </summary>
        public string ParentName { get; set; }
        /// <summary>
        /// 字段显示名称
        /// </summary>
        public string FieldText { get; set; }
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 字段长度
        /// </summary>
        public int FieldLength { get; set; }
    }

    /// <summary>
    ///用户增加的控件
    /// </summary>
    public enum UserAddedControlType
    {
        /// <summary>
        /// The values are stored by their number, so reordering or inserting members changes what
        /// stored data means.
        /// </summary>
        单行文本框,
        多行文本框,
        下拉框,
        日期,
        Label文本,
        Button
    }

}
