namespace ZrCheckParameterTable
{
    /// <summary> 检测参数：参数表的一列配置及其录入值</summary>
    public class CheckParameterDTO
    {
        /// <summary> 对应字段（样品字段，多个以逗号分隔）</summary>
        public string ParameterField { get; set; }
        /// <summary> 关键字</summary>
        public string ParameterKey { get; set; }
        /// <summary> 参数表对应列（T_CM_CheckParameterValue 的列）</summary>
        public string ParameterValueColumn { get; set; }
        /// <summary> 类型：0 条件，1 结果，2 固定值</summary>
        public int SetType { get; set; }
        /// <summary> 占用宽度（列数）</summary>
        public int ControlWidth { get; set; }
        /// <summary> 是否多行</summary>
        public bool IsMultiline { get; set; }
        /// <summary> 是否必填</summary>
        public bool IsMust { get; set; }
        /// <summary> 排序号</summary>
        public int OrderNO { get; set; }
        public string FC { get; set; }
        /// <summary> 录入值</summary>
        public string InputValue { get; set; }
    }
}
