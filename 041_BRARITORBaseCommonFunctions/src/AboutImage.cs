/*
 * Image utilities on System.Drawing: resizing with a kept aspect ratio, converting images to and
 * from byte arrays, saving to and loading from files, and three ways of testing whether two
 * bitmaps are equal. When an image is turned into bytes without a format from the caller,
 * GetImageFormat keeps JPEG, GIF and BMP sources in their format and writes every other image as
 * PNG. The class declares no fields, so its instance and static methods keep no state between
 * calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;

namespace BRARITOR.Base.CommonFunctions
{
    public class AboutImage
    {
        /// <summary>
        /// 按照要求修改图片的大小
        /// </summary>
        /// <param name="img">图片对象</param>
        /// <param name="Width">宽度</param>
        /// <param name="Height">高度</param>
        /// <returns></returns>
        public System.Drawing.Image SetImageSize(System.Drawing.Image img, int Width, int Height)
        {
            // A Width or Height of zero or less means "not given". If neither is given, img comes
            // back unchanged; an image smaller than the asked size is returned as is, not
            // enlarged.
            if (Width <= 0 && Height <= 0)
            {
                return img;
            }
            else
            {
                // With both sides given the result is exactly Width×Height, so the aspect ratio
                // can change. The original is kept only when it is smaller on both axes; a 400×300
                // image asked for 500×200 is still squeezed to 500×200.
                if (Width > 0 && Height > 0)//宽高都指定，原图片不够时不放大
                {
                    if (img.Width < Width && img.Height < Height)
                        return img;
                }
                else if (Width <= 0 && Height > 0)//宽为0，高指定，原图片不够高不放大
                {
                    if (img.Height < Height)
                        return img;

                    // The missing side keeps the aspect ratio using integer division: 800×600 with
                    // Height 300 gets Width 800*300/600 = 400, while 1001×600 gets 500 after 500.5
                    // is truncated.
                    Width = (img.Width * Height / img.Height);//根据高，计算宽

                }
                else if (Height <= 0 && Width > 0)//高为0，宽指定，原图片不够宽不放大
                {
                    if (img.Width < Width)
                        return img;

                    Height = (img.Height * Width / img.Width);//根据宽，计算高
                }
            }
            //使用图片的制定大小生成新的图片对象
            System.Drawing.Image newImage = new Bitmap(Width, Height);
            // new Bitmap(Width, Height) is 32-bit ARGB, so clearing it to Transparent lets
            // transparent source pixels stay transparent in the result.
            using (Graphics g = Graphics.FromImage(newImage))///在绘图图面上创建一个新的graphics对象
            {
                //设置高质量
                g.InterpolationMode = InterpolationMode.High;
                g.SmoothingMode = SmoothingMode.HighQuality;

                //img  在 画板上显示 的 x，y，height，width
                g.Clear(Color.Transparent);//用透明来清除画布整个图像的内容, 并以指定的背景色填充
                g.DrawImage(img, new Rectangle(0, 0, Width, Height),
                    new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                // When a new image is made, img is disposed, so the caller must use only the
                // returned image; when img itself is returned, it is left undisposed.
                img.Dispose();
                return newImage;
            }
        }

        //从字节流中读取并构造图片
        public static System.Drawing.Image GetImageFromByte(byte[] data)
        {
            // Null or empty data gives null instead of an exception.
            if (data == null || data.Length == 0)
                return null;

            MemoryStream ms = new MemoryStream(data);
            {
                // The stream is left open, as GDI+ needs the stream of a stream-built
                // image to stay open for later use.
                return System.Drawing.Image.FromStream(ms);
            }
        }

        //将图片序列化为字节流
        public static byte[] GetByteFromImage(System.Drawing.Image data)
        {
            if (data == null)
                return null;

            //获取指定图片的image格式
            ImageFormat format = GetImageFormat(data);
            if (format == null) return null;

            using (MemoryStream ms = new MemoryStream())
            {
                data.Save(ms, format);
                return ms.ToArray();
            }
        }


        //获取图片的格式
        public static ImageFormat GetImageFormat(System.Drawing.Image image)
        {
            if (image == null)
                return null;
            // ImageFormat.Equals compares format GUIDs, so RawFormat matches here even when it is
            // a different ImageFormat object.
            if (image.RawFormat.Equals(ImageFormat.Jpeg))
            {
                return ImageFormat.Jpeg;
            }
            else if (image.RawFormat.Equals(ImageFormat.Gif))
            {
                return ImageFormat.Gif;
            }
            else if (image.RawFormat.Equals(ImageFormat.Bmp))
            {
                return ImageFormat.Bmp;
            }
            return ImageFormat.Png;//默认为png格式，当不在上面列有格式的时候
        }

        /// <summary>
        /// 将图片序列化为字节流
        /// </summary>
        /// <param name="data">图片</param>
        /// <returns>字节数组</returns>
        public static byte[] GetByteFromImageByCopy(System.Drawing.Image data)
        {
            if (data == null)
                return null;
            ImageFormat format = GetImageFormat(data);
            if (format == null) return null;
            // The copy is a new in-memory bitmap, so its RawFormat is none of JPEG, GIF or BMP,
            // and GetByteFromImage writes PNG bytes whatever the source was. The format found for
            // data only serves the null check.
            Bitmap copyBitmap = new Bitmap(data.Width, data.Height);
            Graphics g = Graphics.FromImage(copyBitmap);
            g.DrawImage(data, 0, 0);
            return GetByteFromImage(copyBitmap);
        }



        //将图片序列化为字节流

        public byte[] GetByteFromImage(System.Drawing.Image data,
            System.Drawing.Imaging.ImageFormat format)
        {
            if (data == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                data.Save(ms, format);
                return ms.ToArray();
            }
        }



        public bool SavePictureToLocal(System.Drawing.Image img, String fileName)
        {
            if (img == null) return false;
            using (MemoryStream ms = new MemoryStream())
            {
                // The pixels are copied into a new Bitmap, and that copy is saved under the
                // original's RawFormat. The result is true whenever Save does not throw.
                Bitmap image = new Bitmap(img);
                image.Save(fileName, img.RawFormat);

                image.Dispose();
                return true;
            }
        }


        public bool SavePictureToLocal(System.Windows.Forms.PictureBox pb, String fileName)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Bitmap image = new Bitmap(pb.Image);
                image.Save(fileName, pb.Image.RawFormat);
                image.Dispose();
                return true;
            }
        }

        public bool SavePictureToLocal(System.Windows.Forms.PictureBox[] pb, String[] fileName)
        {
            // Picture boxes and file names are paired by index, so fileName needs at least
            // pb.Length entries. An exception ends the loop with the earlier files already
            // written.
            for (int i = 0; i < pb.Length; i++)
            {
                Bitmap image = new Bitmap(pb[i].Image);
                image.Save(fileName[i], pb[i].Image.RawFormat);
                image.Dispose();
            }
            return true;
        }

        #region 从指定目录读取图像资源

        public System.Drawing.Image GetImageFromFile(String fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // The MemoryStream wraps the same array that Read fills afterwards, so FromStream
                // sees the file's bytes. The image then depends only on memory, and the file is
                // closed when the using block ends.
                Byte[] imgbt = new Byte[fs.Length];
                System.IO.MemoryStream stream = new System.IO.MemoryStream(imgbt);
                fs.Read(imgbt, 0, imgbt.Length);
                return Image.FromStream(stream);
            }
        }
        #endregion

        public bool IsSameImg(Bitmap img, Bitmap bmp)
        {
            if (img.Width == bmp.Width && img.Height == bmp.Height)
            {
                // Locking both bitmaps as 24bpp makes GDI+ convert each to 3 bytes per pixel, so
                // bitmaps in different pixel formats compare by RGB and alpha is ignored.
                BitmapData bData1 = img.LockBits(new Rectangle(0, 0, img.Width, img.Height), ImageLockMode.ReadOnly,
                    PixelFormat.Format24bppRgb);
                IntPtr scan0 = bData1.Scan0;
                // The whole locked buffer is copied using Stride, and the row padding bytes are
                // skipped when the pixels are compared.
                Int32 iLen = bData1.Stride * bData1.Height;
                byte[] data1 = new byte[iLen];
                Marshal.Copy(scan0, data1, 0, iLen);
                img.UnlockBits(bData1);

                BitmapData bData2 = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                IntPtr scan02 = bData2.Scan0;
                Int32 iLen2 = bData2.Stride * bData2.Height;
                byte[] data2 = new byte[iLen2];
                Marshal.Copy(scan02, data2, 0, iLen2);
                bmp.UnlockBits(bData2);

                if (iLen != iLen2)
                {
                    return false;
                }
                else
                {
                    for (int i = 0; i < iLen; i++)
                    {
                        // Each buffer row is Stride bytes, rounded up to a multiple of 4, and only
                        // the first Width*3 bytes hold pixels. With Width 5, Stride is 16 and byte
                        // 15 of each row is padding, skipped because 15 % 16 is not below 15.
                        if (i % bData1.Stride < bData1.Width * 3 && data1[i] != data2[i])
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            else
            {
                return false;
            }

        }

        public bool ImageCompareArray(Bitmap firstImage, Bitmap secondImage)
        {
            //比较两个图像像素差异。 
            bool flag = true;

            //首先比较图像长与宽。 
            if (firstImage.Width == secondImage.Width && firstImage.Height == secondImage.Height)
            {
                string p, q;
                for (int i1 = 0; i1 < firstImage.Width; i1++)
                {
                    for (int j = 0; j < firstImage.Height; j++)
                    {
                        // Pixels are compared by the text of each Color, which for GetPixel
                        // results lists alpha, red, green and blue, so equal text means equal
                        // ARGB.
                        p = firstImage.GetPixel(i1, j).ToString();
                        q = secondImage.GetPixel(i1, j).ToString();
                        if (p != q)
                        {
                            flag = false;
                            // break leaves only the inner loop, so the remaining columns are still
                            // scanned; flag never becomes true again, so one differing pixel makes
                            // the result false.
                            break;
                        }
                    }
                }

                if (!flag)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public bool ImageCompareString(Bitmap firstImage, Bitmap secondImage)
        {
            MemoryStream ms = new MemoryStream();
            // Both bitmaps are encoded as PNG and the Base64 text of the bytes is compared, so
            // this tests encoded output rather than reading pixels.
            firstImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            string strFirst = Convert.ToBase64String(ms.ToArray());
            ms.Position = 0;
            secondImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            string strSecond = Convert.ToBase64String(ms.ToArray());

            if (strFirst.Equals(strSecond))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
