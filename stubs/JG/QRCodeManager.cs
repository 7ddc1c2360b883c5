// Stand-in for JG.QRCode.Manager.QRCodeManager (the maker's QR code library, not served): draws
// the code with QRCoder; a title under the code and a logo in its middle when given.
using System;
using System.Drawing;
using System.IO;
using QRCoder;

namespace JG.QRCode.Manager
{
    public class QRCodeManager
    {
        /// <summary>
        /// The last code drawn.
        /// </summary>
        public Image QrCodeImage { get; private set; }

        /// <summary>
        /// The text as it is, no title and no logo.
        /// </summary>
        public void CreateQRCodeNoEncry(string content)
        {
            QrCodeImage = draw(content);
        }

        /// <summary>
        /// title "none" (or blank) draws no title.
        /// </summary>
        public void CreateQRCodeToImage(string content, string title)
        {
            QrCodeImage = withTitle(draw(content), title, null);
        }

        /// <summary>
        /// titleFont names the font of the title ("宋体", "宋体,9"); logo is drawn in the middle.
        /// </summary>
        public void CreateQRCodeToImage(string content, string titleFont, Image logo, string title)
        {
            Bitmap code = draw(content);
            if (logo != null)
            {
                using (Graphics g = Graphics.FromImage(code))
                {
                    int side = code.Width / 5;
                    g.DrawImage(logo, (code.Width - side) / 2, (code.Height - side) / 2, side, side);
                }
            }
            QrCodeImage = withTitle(code, title, titleFont);
        }

        private static Bitmap draw(string content)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content ?? "", QRCodeGenerator.ECCLevel.M))
            {
                byte[] png = new PngByteQRCode(data).GetGraphic(5);
                using (var ms = new MemoryStream(png))
                using (var image = Image.FromStream(ms))
                {
                    return new Bitmap(image);
                }
            }
        }

        private static Bitmap withTitle(Bitmap code, string title, string titleFont)
        {
            if (string.IsNullOrWhiteSpace(title) || title == "none") return code;
            string[] parts = (string.IsNullOrWhiteSpace(titleFont) ? "宋体" : titleFont).Split(',');
            float size = parts.Length > 1 && float.TryParse(parts[1], out float s) ? s : 9f;
            using (var font = new Font(parts[0], size))
            {
                int height = (int)Math.Ceiling(font.GetHeight()) + 4;
                var result = new Bitmap(code.Width, code.Height + height);
                using (Graphics g = Graphics.FromImage(result))
                {
                    g.Clear(Color.White);
                    g.DrawImage(code, 0, 0, code.Width, code.Height);
                    var format = new StringFormat { Alignment = StringAlignment.Center };
                    g.DrawString(title, font, Brushes.Black, new RectangleF(0, code.Height, code.Width, height), format);
                }
                code.Dispose();
                return result;
            }
        }
    }
}
