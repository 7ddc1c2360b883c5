/*
 * Supplies 24×24 bitmaps, each fetched from Placeholder.Bitmap on every read.
 */
using System.Drawing;

namespace ZrResources.Properties
{
    /// <summary>
    /// 24×24 图标
    /// </summary>
    public static class Icon24
    {
        public static Bitmap Add => Placeholder.Bitmap(24, 24);
        public static Bitmap Delete => Placeholder.Bitmap(24, 24);
        public static Bitmap Modify => Placeholder.Bitmap(24, 24);
        public static Bitmap Ok => Placeholder.Bitmap(24, 24);
        public static Bitmap down24 => Placeholder.Bitmap(24, 24);
        /// <summary>
        /// Requests 16×16 even though it sits in this class; its size follows the 16 in its name.
        /// </summary>
        public static Bitmap 消息16 => Placeholder.Bitmap(16, 16);
    }
}
