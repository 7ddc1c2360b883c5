/*
 * Supplies 48×48 bitmaps fetched from Placeholder.Bitmap on every read. ZR alone returns an Icon,
 * from Placeholder.Icon(48), instead of a Bitmap, so it fits places that need a
 * System.Drawing.Icon, such as a form's icon.
 */
using System.Drawing;

namespace ZrResources.Properties
{
    /// <summary>
    /// 48×48 图标
    /// </summary>
    public static class Icon48
    {
        public static Bitmap Checked48 => Placeholder.Bitmap(48, 48);
        public static Bitmap Delete_Black_48 => Placeholder.Bitmap(48, 48);
        public static Bitmap Floder => Placeholder.Bitmap(48, 48);
        public static Bitmap Info => Placeholder.Bitmap(48, 48);
        public static Bitmap OnlineHelp => Placeholder.Bitmap(48, 48);
        public static Bitmap Star => Placeholder.Bitmap(48, 48);
        public static Bitmap Word48 => Placeholder.Bitmap(48, 48);
        public static Bitmap ZoomIn => Placeholder.Bitmap(48, 48);
        public static Bitmap ZoomOut => Placeholder.Bitmap(48, 48);

        /// <summary>
        /// 程序图标
        /// </summary>
        public static Icon ZR => Placeholder.Icon(48);
    }
}
