/*
 * Supplies 16×16 bitmaps, each fetched from Placeholder.Bitmap on every read. biaoji and shezhi
 * have no size suffix but are the same size.
 */
using System.Drawing;

namespace ZrResources.Properties
{
    /// <summary>
    /// 16×16 图标
    /// </summary>
    public static class Icon16
    {
        public static Bitmap Add16 => Placeholder.Bitmap(16, 16);
        public static Bitmap Delete16 => Placeholder.Bitmap(16, 16);
        public static Bitmap biaoji => Placeholder.Bitmap(16, 16);
        public static Bitmap preview16 => Placeholder.Bitmap(16, 16);
        public static Bitmap shezhi => Placeholder.Bitmap(16, 16);
    }
}
