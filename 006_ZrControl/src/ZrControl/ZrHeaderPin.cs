/*
 * Paints a header pin glyph whose look depends on AutoHide. When AutoHide is true it draws the
 * ExplorerBar HeaderPin.Normal element, and when false the SelectedNormal element. Each state has
 * a hand-drawn line fallback that runs only when a renderer call throws.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace ZrControl
{
    public class ZrHeaderPin : Control
    {
        /// <summary>
        /// Defaults to true, so a new pin starts in the Normal (upright) look.
        /// </summary>
        private bool _autoHide = true;
        public bool AutoHide
        {
            get
            {
                return _autoHide;
            }
            set
            {
                _autoHide = value;
                // The repaint makes the glyph follow the new state at once.
                this.Refresh();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // True draws an upright pin and false draws a sideways one, in both the themed and the
            // fallback paths.
            if (_autoHide)
            {
                try
                {

                    if (VisualStyleRenderer.IsElementDefined(VisualStyleElement.ExplorerBar.HeaderPin.Normal))
                    {
                        VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement.ExplorerBar.HeaderPin.Normal);
                        Rectangle renders = new Rectangle(0, 0, System.Math.Abs(this.Width), System.Math.Abs(this.Height));
                        renderer.DrawBackground(pe.Graphics, renders);
                    }

                }
                catch
                {
                    Pen mypen = new Pen(Color.Black, 1F);

                    // For an 18x18 control: p0=(7,5), and p1=(9,12) because 5+18/2-2=12.
                    Point p0 = new Point(System.Math.Abs(this.Width / 2 - 2), 5);
                    Point p1 = new Point(p0.X + 2, System.Math.Abs(p0.Y + this.Height / 2 - 2));

                    // Draws the pin body 4 wide and 7 tall (18/2-2) from (7,5), so its bottom edge
                    // meets p1 at y=12.
                    pe.Graphics.DrawRectangle(mypen, p0.X, p0.Y, 4, System.Math.Abs(this.Height / 2 - 2));
                    // Draws the needle from (9,12) down to (9,16), and the next line draws the
                    // crossbar from (6,12) to (12,12).
                    pe.Graphics.DrawLine(mypen, p1, new Point(p1.X, p1.Y + 4));
                    pe.Graphics.DrawLine(mypen, new Point(System.Math.Abs(p1.X - 3), p1.Y), new Point(p1.X + 3, p1.Y));
                    pe.Graphics.DrawLine(mypen, new Point(p0.X + 3, p0.Y), new Point(p0.X + 3, p0.Y + System.Math.Abs(this.Height / 2 - 2)));
                    base.OnPaint(pe);
                }
            }
            else
            {
                try
                {

                    if (VisualStyleRenderer.IsElementDefined(VisualStyleElement.ExplorerBar.HeaderPin.SelectedNormal))
                    {
                        VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement.ExplorerBar.HeaderPin.SelectedNormal);
                        Rectangle renders = new Rectangle(0, 0, System.Math.Abs(this.Width), System.Math.Abs(this.Height));
                        renderer.DrawBackground(pe.Graphics, renders);
                    }

                }
                catch
                {
                    Pen mypen = new Pen(Color.Black, 1F);
                    // For an 18x18 control: p0=(5,9) and p1=(9,9), giving a short horizontal stub
                    // from the left edge.
                    Point p0 = new Point(5, this.Height / 2);
                    Point p1 = new Point(p0.X + 4, this.Height / 2);
                    pe.Graphics.DrawLine(mypen, p0, p1);

                    // Draws a vertical bar at x=9 from y=6 to y=12, then a line at y=10 out to
                    // x=16, then a 7x4 body starting at (9,7).
                    pe.Graphics.DrawLine(mypen, new Point(p1.X, System.Math.Abs(p1.Y - 3)), new Point(p1.X, p1.Y + 3));
                    pe.Graphics.DrawLine(mypen, new Point(p1.X, p1.Y + 1), new Point(p1.X + System.Math.Abs(this.Width / 2 - 2), p1.Y + 1));
                    pe.Graphics.DrawRectangle(mypen, p1.X, System.Math.Abs(p1.Y - 2), System.Math.Abs(this.Width / 2 - 2), 4);
                    base.OnPaint(pe);
                }
            }
        }
    }

}
