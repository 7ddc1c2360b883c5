using System.Drawing;
using System.Drawing.Imaging;

namespace ZrPrinter.Properties
{
    /// <summary>
    /// 图片资源。The pictures are not shipped with the code, so each is a blank (transparent)
    /// placeholder of the size its name gives, made anew on each read as a resource manager would.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap printer_48px_1208170_easyicon_net => blank(48);
        internal static Bitmap zoom_48px_1159930_easyicon_net => blank(48);
        internal static Bitmap Checked48 => blank(48);
        internal static Bitmap Tools48 => blank(48);

        private static Bitmap blank(int size)
        {
            return new Bitmap(size, size, PixelFormat.Format32bppArgb);
        }
    }
}
