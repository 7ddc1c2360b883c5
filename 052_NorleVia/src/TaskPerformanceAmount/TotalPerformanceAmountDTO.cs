namespace NorleVia.TaskPerformanceAmount
{
    /// <summary>
    /// 任务绩效金额总额对象，绑定到excel文件，按模板数据属性名称
    /// </summary>
    public class TotalPerformanceAmountDTO
    {
        /// <summary>
        /// 所属单位
        /// </summary>
        public string CheckDepartment { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string CheckPersonName { get; set; }
        /// <summary>
        /// 工号
        /// </summary>
        public string CheckPersonNameID { get; set; }
        /// <summary>
        /// 折前总额
        /// </summary>
        public decimal TotalBeforeDiscount { get; set; }
        /// <summary>
        /// 折后总额
        /// </summary>
        public decimal TotalAfterDiscount { get; set; }
    }
}
