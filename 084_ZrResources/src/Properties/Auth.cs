/*
 * Exposes four 100×100 bitmaps; each property calls Placeholder.Bitmap with its size on every read
 * and keeps no stored image.
 */
using System.Drawing;

namespace ZrResources.Properties
{
    /// <summary>
    /// 资质标志图片
    /// </summary>
    public static class Auth
    {
        public static Bitmap CAL => Placeholder.Bitmap(100, 100);
        public static Bitmap CMA => Placeholder.Bitmap(100, 100);
        public static Bitmap CNAS => Placeholder.Bitmap(100, 100);
        public static Bitmap outofdate => Placeholder.Bitmap(100, 100);
    }
}
