namespace FenmeFen
{
    /// <summary>
    /// One report (or sample / trust) chosen in a list for preview or printing.
    /// </summary>
    public class ReportItem
    {
        public string ZrCode { get; set; }
        public string TrustID { get; set; }
        public string SampleId { get; set; }
        /// <summary>
        /// 委托下的样品编号
        /// </summary>
        public string[] SampleIds { get; set; }
        public string ReportID { get; set; }
        /// <summary>
        /// 报告天数
        /// </summary>
        public string AgeDay { get; set; }
        /// <summary>
        /// 经历天数
        /// </summary>
        public string AllFlow { get; set; }
        /// <summary>
        /// 打印份数
        /// </summary>
        public int PrintCount { get; set; }
    }
}
