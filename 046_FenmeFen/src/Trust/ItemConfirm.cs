namespace FenmeFen.Trust
{
    /// <summary>
    /// 委托确认 (one row of T_CK_TrustConfirm)
    /// </summary>
    public class ItemConfirm
    {
        public string ZrCode { get; set; }
        public string SampleID { get; set; }
        public string TrustID { get; set; }
        /// <summary>
        /// 当前天数
        /// </summary>
        public string Day { get; set; }
        /// <summary>
        /// "1": 签字确认, ConfirmImage holds the signature
        /// </summary>
        public string ConfirmType { get; set; }
        /// <summary>
        /// 签字图片
        /// </summary>
        public byte[] ConfirmImage { get; set; }
    }
}
