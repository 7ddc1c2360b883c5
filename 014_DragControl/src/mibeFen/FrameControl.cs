/*
 * Draws a selection frame around another control directly onto that control's container. It uses a
 * dotted rectangle grown by Band and eight white square grips at the corners and edge midpoints.
 * The frame control itself is zero-sized, so Draw paints on the parent's surface.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace mibeFen
{
    /// <summary>
    /// 选中控件的边框：加入到被选控件的容器后，在容器上围绕该控件画出虚线框和八个控制点。
    /// 画在容器（画布）上，容器刷新（取消选中）时边框即消失。
    /// </summary>
    public class FrameControl : Control
    {
        private const int Band = 3;   //边框与控件的间距
        private const int Grip = 6;   //控制点边长

        private readonly Control _control;

        public FrameControl(Control c)
        {
            _control = c;
            //本身不占位置，只借用容器作画
            this.Size = Size.Empty;
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        public void Draw()
        {
            // Without a parent there is no surface to draw on.
            if (Parent == null || _control == null) return;

            Rectangle r = _control.Bounds;
            // Example: bounds (10,20) 100×40 grow to (7,17) 106×46.
            r.Inflate(Band, Band);

            // CreateGraphics paints at once, outside any Paint event, so the next repaint of the
            // container erases the frame until Draw is called again.
            using (Graphics g = Parent.CreateGraphics())
            using (Pen pen = new Pen(Color.Black) { DashStyle = DashStyle.Dot })
            {
                g.DrawRectangle(pen, r);

                // For the rectangle above, midX = 7+53 = 60 and midY = 17+23 = 40.
                int midX = r.Left + r.Width / 2, midY = r.Top + r.Height / 2;
                Point[] grips = { new Point(r.Left, r.Top), new Point(midX, r.Top), new Point(r.Right, r.Top),
                                  new Point(r.Left, midY), new Point(r.Right, midY),
                                  new Point(r.Left, r.Bottom), new Point(midX, r.Bottom), new Point(r.Right, r.Bottom) };
                foreach (Point p in grips)
                {
                    // Grip/2 is 3, so each 6×6 square is centred on its point, e.g. (4,14) for
                    // corner (7,17).
                    Rectangle grip = new Rectangle(p.X - Grip / 2, p.Y - Grip / 2, Grip, Grip);
                    g.FillRectangle(Brushes.White, grip);
                    g.DrawRectangle(Pens.Black, grip);
                }
            }
        }
    }
}
