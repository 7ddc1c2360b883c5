namespace ZrReportCommon
{
    /// <summary>
    /// 二维码字符串，生成的图片类型
    /// </summary>
    public enum ErrorQrCodeImageClassifyEnum
    {
        /// <summary>
        /// Default value with no specific type.
        /// </summary>
        Unknow,

        /// <summary>
        /// 报告无二维码
        /// </summary>
        NoQRCode,

        /// <summary>
        /// 报告无报告编号
        /// </summary>
        NoReportID,

        /// <summary>
        /// 带二维码占位内容
        /// </summary>
        QRCodePlaceholder,

        /// <summary>
        /// 带CMA占位内容
        /// </summary>
        CMAPlaceholder
    }
}
