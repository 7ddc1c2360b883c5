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

        /// <summary>
        /// The ActiveX control's saved state, as the designer sets it (nothing to restore here).
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// The zoom last set, in percent (100 when never set).
        /// </summary>
        public float Zoom { get; private set; } = 100;

        /// <summary>
        /// Sets the page zoom in percent, as the control's setZoom does.
        /// </summary>
        public void setZoom(float percent)
        {
            Zoom = percent;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Path.GetFileName(Text), Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
