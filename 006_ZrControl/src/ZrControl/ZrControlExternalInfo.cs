namespace ZrControl
{
    /// <summary>
    /// Field settings handed to a control through IZrControl.SetZrControlExternalInfo. Each control
    /// decides which of them it copies.
    /// </summary>
    public class ZrControlExternalInfo
    {
        ///<summary> 操作表名 </summary>
        public string ZrTable { get; set; }

        ///<summary> 字段名称 </summary>
        public string ZrField { get; set; }

        ///<summary> 描述名称 </summary>
        public string ZrDescription { get; set; }

        ///<summary> 字段长度 </summary>
        public int ZrFieldLength { get; set; }

        ///<summary> 修约格式 </summary>
        public string ZrFormat { get; set; }

        ///<summary> 验证格式 </summary>
        public string ZrVerify { get; set; }

        ///<summary> 是否只读 </summary>
        public bool ZrIsReadOnly { get; set; }

        ///<summary> 是否必填 </summary>
        public bool ZrIsNotNull { get; set; }

        ///<summary> 枚举类型 </summary>
        public int ZrEnumType { get; set; }
    }
}
