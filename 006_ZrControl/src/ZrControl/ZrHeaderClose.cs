/*
 * Paints a header close glyph. It uses the visual-style ExplorerBar header-close element when that
 * element is defined. When a renderer call throws, for example because visual styles are
 * unavailable, it draws a black cross by hand instead.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace ZrControl
{
    public class ZrHeaderClose : Control
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ZrHeaderClose()
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {

                // If the element is reported undefined, nothing throws and nothing is drawn, so
                // the cross fallback does not run.
                if (VisualStyleRenderer.IsElementDefined(VisualStyleElement.ExplorerBar.HeaderClose.Normal))
                {
                    VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement.ExplorerBar.HeaderClose.Normal);
                    Rectangle renders = new Rectangle(0, 0, System.Math.Abs(this.Width), System.Math.Abs(this.Height));
                    renderer.DrawBackground(pe.Graphics, renders);
                }

            }
            catch
            {
                Pen mypen = new Pen(Color.Black, 2F);
                // For an 18x18 control, Width-7=11 and Height-5=13, so the two strokes run
                // (5,5)-(11,13) and (11,5)-(5,13).
                pe.Graphics.DrawLine(mypen, new Point(5, 5), new Point(System.Math.Abs(this.Width - 7), System.Math.Abs(this.Height - 5)));
                pe.Graphics.DrawLine(mypen, new Point(System.Math.Abs(this.Width - 7), 5), new Point(5, System.Math.Abs(this.Height - 5)));
                base.OnPaint(pe);
            }
        }

    }

}
