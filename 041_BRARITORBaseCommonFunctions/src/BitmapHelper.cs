/*
 * Converts between byte arrays and Bitmap or Image objects through a MemoryStream, and each method
 * closes that stream in its finally block before returning.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BRARITOR.Base.CommonFunctions
{
    public static class BitmapHelper
    {
        /// <summary>
        /// 将byte[]转换为Bitmap
        /// </summary>
        /// <param name="Bytes"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap BytesToBitmap(byte[] Bytes)
        {
            if (Bytes == null)
            {
                return null;
            }
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream(Bytes);
                // The bitmap decoded from the stream is copied into a second Bitmap, so the
                // returned one stays usable after the stream is closed in finally. An empty array
                // fails in the Bitmap constructor, and the ArgumentException is rethrown to the
                // caller.
                return new System.Drawing.Bitmap(new System.Drawing.Bitmap(stream));
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            catch (ArgumentException ex)
            {
                throw ex;
            }
            finally
            {
                stream.Close();
            }
        }
        /// <summary>
        /// 将Bitmap转换为byte[]
        /// </summary>
        /// <param name="Bitmap"></param>
        /// <returns></returns>
        public static byte[] BitmapToBytes(System.Drawing.Bitmap Bitmap)
        {
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream();
                // Bitmaps created in memory have no encoder for their raw format, so they are saved
                // as BMP instead.
                ImageFormat format = Bitmap.RawFormat.Guid == ImageFormat.MemoryBmp.Guid ? ImageFormat.Bmp : Bitmap.RawFormat;
                Bitmap.Save(stream, format);
                byte[] byteArray = new byte[stream.Length];
                // ToArray returns only the bytes written, so the result has exactly the encoded
                // length.
                byteArray = stream.ToArray();
                return byteArray;
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            finally
            {
                stream.Close();
            }
        }
        //****************Image转byte[]*************************/

        public static byte[] ImageToBytes(Image img)
        {
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream();
                // The output is always BMP whatever the source format, so a PNG or JPEG image
                // comes back as BMP bytes.
                img.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                byte[] byteArray = new byte[stream.Length];
                byteArray = stream.ToArray();
                return byteArray;
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            finally
            {
                stream.Close();
            }
        }
    }
}
