/*
 * Holds one configuration row as settable properties with no logic. Nearly every field is a
 * string, so numeric-looking values such as UseDays or CurveMaxValue arrive as text, and any
 * parsing is left to the code that reads them.
 */
namespace ObbeVik.Infrastructure.Models
{
    /// <summary>
    /// 检测参数配置（T_IFC_SamplePropertyConfig 的一行）
    /// </summary>
    public class ConfigModel
    {
        public string ZrCode { get; set; }
        public long ConfigId { get; set; }
        public string CheckClassName { get; set; }
        public string UseFieldName { get; set; }
        public string UseFieldText { get; set; }
        public string UseDefalutValue { get; set; }
        public string UseFieldUnit { get; set; }
        public string UseFieldType { get; set; }
        public string UseTableName { get; set; }
        public string UseFieldResultName { get; set; }
        public string UseWhere { get; set; }
        public string UseWhere2 { get; set; }
        public string UseDays { get; set; }
        public string FirstCode { get; set; }
        public string SecondCode { get; set; }
        public string ThirdCode { get; set; }
        public string FourthCode { get; set; }
        /// <summary>
        /// ShowOrder, CurveOrder and ControlType are ints, so a new instance holds 0 for each until
        /// it is set.
        /// </summary>
        public int ShowOrder { get; set; }
        public int CurveOrder { get; set; }
        public string CurveMaxValue { get; set; }
        /// <summary>
        /// 大于0时可录入
        /// </summary>
        public int ControlType { get; set; }
        public string EnumValue { get; set; }
        public string FC { get; set; }
    }
}
