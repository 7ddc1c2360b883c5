using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace ZrResources.Properties
{
    /// <summary>
    /// The program's icons and pictures are not shipped with the code, so every resource is a blank
    /// (fully transparent) placeholder of the size its name gives, made anew on each read as a
    /// resource manager would.
    /// </summary>
    internal static class Placeholder
    {
        /// <summary>
        /// 透明位图
        /// </summary>
        internal static Bitmap Bitmap(int width, int height)
        {
            return new Bitmap(width, height, PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// 透明图标：内存中的 .ico（一个 32 位 DIB 图像）
        /// </summary>
        internal static Icon Icon(int size)
        {
            int xorSize = size * size * 4;
            int andStride = ((size + 31) / 32) * 4;
            int andSize = andStride * size;
            int imageSize = 40 + xorSize + andSize;
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                // ICONDIR
                w.Write((short)0);
                w.Write((short)1);
                w.Write((short)1);
                // ICONDIRENTRY
                w.Write((byte)(size >= 256 ? 0 : size));
                w.Write((byte)(size >= 256 ? 0 : size));
                w.Write((byte)0);
                w.Write((byte)0);
                w.Write((short)1);
                w.Write((short)32);
                w.Write(imageSize);
                w.Write(6 + 16);
                // BITMAPINFOHEADER; the height counts the colour and mask halves together.
                w.Write(40);
                w.Write(size);
                w.Write(size * 2);
                w.Write((short)1);
                w.Write((short)32);
                w.Write(0);
                w.Write(xorSize + andSize);
                w.Write(0);
                w.Write(0);
                w.Write(0);
                w.Write(0);
                // Colour pixels, all transparent, then the AND mask with every pixel masked out.
                w.Write(new byte[xorSize]);
                byte[] mask = new byte[andSize];
                for (int i = 0; i < mask.Length; i++) mask[i] = 0xFF;
                w.Write(mask);
                w.Flush();
                ms.Position = 0;
                return new System.Drawing.Icon(ms);
            }
        }
    }
}
