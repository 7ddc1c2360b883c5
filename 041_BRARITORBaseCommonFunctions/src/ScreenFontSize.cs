/*
 * Derives window geometry and a base font from the primary screen: its working area, which
 * excludes taskbars, and its full resolution. It also gives a window size as a percentage of that
 * resolution and a font size stepped by screen width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 窗体大小
    /// </summary>
    public class ScreenFontSize
    {
        public Rectangle GetWorkingAreaRect()
        {
            return new Rectangle(Screen.PrimaryScreen.WorkingArea.Left, Screen.PrimaryScreen.WorkingArea.Top
                 , Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
        }

        public Size GetScreenSize()
        {
            return new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
        }

        public Size GetFormSize()
        {
            // Integer math truncates: a 1920×1080 screen gives 1267×712.
            return new Size(Screen.PrimaryScreen.Bounds.Width * 66 / 100, Screen.PrimaryScreen.Bounds.Height * 66 / 100);
        }

        public Size GetFormSize(Size percent)
        {
            // percent carries whole percentages, not pixels: Size(50, 80) on 1920×1080 gives
            // 960×864.
            return new Size(Screen.PrimaryScreen.Bounds.Width * percent.Width / 100, Screen.PrimaryScreen.Bounds.Height * percent.Height / 100);
        }

        public Font GetFormFont(String familyName = "宋体")
        {
            // Widths up to 1366 get 9, up to 1600 get 11, and wider screens get 12. Font(string,
            // float) measures in points.
            int u = 12;
            if (Screen.PrimaryScreen.Bounds.Width <= 1366)
            {
                u = 9;
            }
            else if (Screen.PrimaryScreen.Bounds.Width <= 1600)
            {
                u = 11;
            }

            return new Font(familyName, u);
        }
    }
}
