namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 试题结果与计算公式
    /// 此类不适合共用。新增工具时，直接修改此类
    /// </summary>
    public class TrialResultCalcFormulaEntity
    {
        /// <summary>
        /// 标识（相当于单元格地址，尽量用sheetname=CA1格式）
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 测试数据所在的工作薄
        /// </summary>
        public string SheetName { get; set; }
        /// <summary>
        /// 与参数相对应的试题结果
        /// </summary>
        public decimal X { get; set; }
        /// <summary>
        /// 原始修约规则
        /// </summary>
        public string Round1 { get; set; }
        /// <summary>
        /// 带入公式时的值
        /// </summary>
        public decimal Round1Result { get; set; }
        /// <summary>
        /// The same value as text; rounding returns strings, so trailing zeros are kept.
        /// </summary>
        public string Round1ResultString { get; set; }
        /// <summary>
        /// 计算公式
        /// </summary>
        public string Formula { get; set; }
        /// <summary>
        /// 计算结果
        /// </summary>
        public decimal FormulaResult { get; set; }
        public string FormulaResultString { get; set; }
        /// <summary>
        /// 结果修约规则
        /// </summary>
        public string Round2 { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public decimal Round2Result { get; set; }
        public string Round2ResultString { get; set; }
        /// <summary>
        /// 判断是否合格
        /// </summary>
        public string Error { get; set; }
  
    }
}
