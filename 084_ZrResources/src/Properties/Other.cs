/*
 * Supplies report images at fixed sizes, each fetched from Placeholder.Bitmap on every read.
 */
using System.Drawing;

namespace ZrResources.Properties
{
    /// <summary>
    /// 报告用的占位图片与签名
    /// </summary>
    public static class Other
    {
        /// <summary>
        /// The only image here that is not square: 120 wide by 50 high.
        /// </summary>
        public static Bitmap AdminSign => Placeholder.Bitmap(120, 50);
        public static Bitmap CMA_Placeholder => Placeholder.Bitmap(100, 100);
        public static Bitmap ImageError => Placeholder.Bitmap(100, 100);
        public static Bitmap QRCode_Placeholder => Placeholder.Bitmap(100, 100);
        public static Bitmap noQrCode_red => Placeholder.Bitmap(100, 100);
        public static Bitmap noReportID_red => Placeholder.Bitmap(100, 100);
    }
}
