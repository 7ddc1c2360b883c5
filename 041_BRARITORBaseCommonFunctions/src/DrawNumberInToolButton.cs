/*
 * Draws a red count badge in the top-left corner of a ToolStripButton's image. DrawNumber first
 * calls setButtonImage, which keeps the first image seen for each button in cache, keyed by the
 * button's hash code, and gives the button a fresh bitmap copy of it; a new badge therefore never
 * lands on an old one. DrawNumber then picks a circle or a wider rounded rectangle by the number
 * of digits and paints it into that copy. cacheDrawCount records which buttons have ever shown a
 * positive count, and that decides whether a zero is painted.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// Paints count badges into a fresh copy of a toolbar button's original Image, so each call
    /// starts from the image first seen for that button.
    /// </summary>
    public class DrawNumberInToolButton
    {
        /// <summary>
        /// Maps a button's hash code to its original image. An image assigned to the button later
        /// is not picked up, because each call copies the cached entry.
        /// </summary>
        Dictionary<int, Image> cache = new Dictionary<int, Image>();

        private void setButtonImage(ToolStripButton button)
        {
            if (button.Image == null) return;

            var format = AboutImage.GetImageFormat(button.Image);
            if (format == null) return;

            var hash = button.GetHashCode();

            if (!cache.ContainsKey(hash))
                cache.Add(hash, button.Image);

            button.Image = null ;


            Bitmap btm = new Bitmap((cache[hash]).Width, (cache[hash]).Height);
            // The copy keeps the original's resolution (where it has one), so the image draws at its
            // pixel size and the badge font is chosen as for the original.
            if ((cache[hash]).HorizontalResolution > 0)
                btm.SetResolution((cache[hash]).HorizontalResolution, (cache[hash]).VerticalResolution);

            Graphics g = Graphics.FromImage(btm);

            g.DrawImage((cache[hash]), 0, 0);

            button.Image = btm;

            // SizeToFit scales the copy to the button's image size instead of drawing it at its
            // bitmap size.
            button.ImageScaling = ToolStripItemImageScaling.SizeToFit;//图片和button边框自动适应  x96
        }
        private Dictionary<int, int> cacheDrawCount = new Dictionary<int, int>();
        public void DrawNumber(int iCount, ToolStripButton tsButton, Font font)
        {
            // Builds a closed outline from quarter-circle arcs of diameter 2×cornerRadius at the
            // four corners, joined by straight edges. With the 26×18 rectangle and radius 6 used
            // below, the arcs are 12×12 and the right-hand ones start at x 14.
            Func<Rectangle, int, GraphicsPath> acreateRoundedRectanglePath = delegate (Rectangle rect, int cornerRadius)
                {
                    System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath();
                    path.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
                    path.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
                    path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
                    path.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
                    path.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
                    path.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
                    path.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
                    path.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
                    path.CloseFigure();
                    return path;
                };
            //调用函数的步骤如下
            //先创建函数类型的变量。
            Action<Graphics, Brush, Rectangle, int> b = delegate (Graphics g, Brush brush, Rectangle rect, int cornerRadius)
                {
                    // The path is disposed after filling, but the brush passed in is not.
                    using (GraphicsPath path = acreateRoundedRectanglePath(rect, cornerRadius))
                    {
                        g.FillPath(brush, path);
                    }
                };
            if (tsButton.Image == null) return;

            var hash = tsButton.GetHashCode();

            // Badges are 18 pixels high, and 6 is passed as their corner radius.
            int imageWidth = 18;
            int boundMoveTop = 6;

            int fontSize = 9;
            // A resolution under 96 dpi gets a 12-point font instead of 9.
            if (tsButton.Image.HorizontalResolution < 96)
                fontSize = 12;

            Font cashFont = new Font(font.Name, fontSize);

            // Runs before any drawing, so every call, a zero count included, starts from a clean
            // copy of the original image.
            setButtonImage(tsButton);

            if (iCount > 0) //绑定外键未处理数量
            {
                if (!cacheDrawCount.ContainsKey(hash))
                    cacheDrawCount.Add(hash, 0);
                // Only the presence of the key is read later; the count itself is not used in this
                // class.
                cacheDrawCount[hash]++;

                // There are three sizes: above 99 shows "99+" in a 26-pixel rounded badge, 10 to
                // 99 show both digits in 22 pixels, and 1 to 9 show one digit in an 18-pixel
                // circle. For example, 150 draws "99+" at (2, 2).
                if (iCount > 99)
                {
                    int imageWidthCount = 26;
                    using (Graphics g=Graphics.FromImage(tsButton.Image))
                    {
                        g.InterpolationMode = InterpolationMode.High;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        b.Invoke(g, new SolidBrush(Color.Red), new Rectangle(0, 0, imageWidthCount, imageWidth), boundMoveTop);
                        g.DrawString("99+", cashFont, new SolidBrush(Color.White), 2f, 2f);
                    }
                }
                else if (iCount > 9)
                {
                    int imageWidthCount = 22;
                    using (Graphics g = Graphics.FromImage(tsButton.Image))
                    {
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        b.Invoke(g, new SolidBrush(Color.Red), new Rectangle(0, 0, imageWidthCount, imageWidth), boundMoveTop);
                        g.DrawString(iCount.ToString(), cashFont, new SolidBrush(Color.White), 4f, 2f);
                    }
                }
                else
                {
                    using (Graphics g = Graphics.FromImage(tsButton.Image))
                    {
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.FillEllipse(new SolidBrush(Color.Red), 0, 0, imageWidth, imageWidth);
                        g.DrawString(iCount.ToString(), cashFont, new SolidBrush(Color.White), 4f, 3f);
                    }
                }
            }
            else
            {
                // A count of zero or less paints a "0" badge only on a button that has shown a
                // positive count before; otherwise the clean copy is left with no badge.
                if (!cacheDrawCount.ContainsKey(hash)) return ;
                using(Graphics g=Graphics.FromImage(tsButton.Image))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.FillEllipse(new SolidBrush(Color.Red), 0, 0, imageWidth, imageWidth);
                    g.DrawString("0", cashFont, new SolidBrush(Color.White), 4f, 3f);
                }
            }
        }
    }
}
