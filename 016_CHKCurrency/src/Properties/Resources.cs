using System.Drawing;
using System.Drawing.Imaging;

namespace CHK_Currency.Properties
{
    /// <summary>
    /// 图片资源。The file-type icons are not shipped with the code, so each is a blank (transparent)
    /// placeholder, made anew on each read as a resource manager would.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Excel => blank(48);
        internal static Bitmap Word => blank(48);
        internal static Bitmap Pdf => blank(48);
        internal static Bitmap file => blank(48);

        private static Bitmap blank(int size)
        {
            return new Bitmap(size, size, PixelFormat.Format32bppArgb);
        }
    }
}
