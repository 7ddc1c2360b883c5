/*
 * Supplies button bitmaps whose names end in their side length, 24 or 48. On every read, each
 * property asks Placeholder.Bitmap for a square of exactly that side.
 */
using System.Drawing;

namespace ZrResources.Properties
{
    /// <summary>
    /// 按钮图片，名称末尾的数字为边长
    /// </summary>
    public static class Button
    {
        public static Bitmap Close24 => Placeholder.Bitmap(24, 24);
        public static Bitmap Delete24 => Placeholder.Bitmap(24, 24);
        public static Bitmap Photo24 => Placeholder.Bitmap(24, 24);
        public static Bitmap Search24 => Placeholder.Bitmap(24, 24);
        public static Bitmap Delete48 => Placeholder.Bitmap(48, 48);
        public static Bitmap Download48 => Placeholder.Bitmap(48, 48);
        public static Bitmap Update48 => Placeholder.Bitmap(48, 48);
        public static Bitmap Upload48 => Placeholder.Bitmap(48, 48);
        /// <summary>
        /// The 24-pixel group picks up again here after the 48-pixel ones. Order in the class means
        /// nothing; only the name suffix and the requested size have to agree.
        /// </summary>
        public static Bitmap Add24 => Placeholder.Bitmap(24, 24);
        public static Bitmap AddMore24 => Placeholder.Bitmap(24, 24);
        public static Bitmap Clip24 => Placeholder.Bitmap(24, 24);
        public static Bitmap Color24 => Placeholder.Bitmap(24, 24);
        public static Bitmap FontColor24 => Placeholder.Bitmap(24, 24);
        public static Bitmap Write24 => Placeholder.Bitmap(24, 24);
        public static Bitmap Yes24 => Placeholder.Bitmap(24, 24);
    }
}
