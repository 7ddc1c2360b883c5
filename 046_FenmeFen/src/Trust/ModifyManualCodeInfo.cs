namespace FenmeFen.Trust
{
    /// <summary>
    /// 手工编号样品的编号 (before or after a change)
    /// </summary>
    public class ModifyManualCodeInfo
    {
        public string ZrCode { get; set; }
        public string SampleID { get; set; }
        public string TrustID { get; set; }
        public string ReportID { get; set; }
        /// <summary>
        /// 并入已有委托时该委托的TrustGuid
        /// </summary>
        public string SameTrust_TrustGuid { get; set; }
    }
}
