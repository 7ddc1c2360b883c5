using System;
using System.IO;
using QRCoder;

namespace BRARITOR.Base.CommonFunctions.QRCode
{
    /// <summary>
    /// 生成二维码图片（PNG）
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// 把 content 编成二维码写入 path。
        /// </summary>
        /// <param name="path">PNG 文件路径</param>
        /// <param name="content">二维码内容</param>
        /// <param name="pixelsPerModule">每个码元的像素数</param>
        /// <returns>成功返回 null，失败返回错误信息</returns>
        public string Create(string path, string content, int pixelsPerModule = 10)
        {
            try
            {
                using (var generator = new QRCodeGenerator())
                using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
                {
                    byte[] png = new PngByteQRCode(data).GetGraphic(pixelsPerModule);
                    File.WriteAllBytes(path, png);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
