// Stand-in for AxAcroPDFLib.AxAcroPDF (the Adobe Reader ActiveX control, not to be had here): a
// plain control that holds the file it is given and shows its name.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control
    {
        public AxAcroPDF()
        {
            BackColor = Color.Gray;
            ForeColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Holds the file to show; false when it does not exist.
        /// </summary>
        public bool LoadFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            Text = fileName;
            Invalidate();
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Path.GetFileName(Text), Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
