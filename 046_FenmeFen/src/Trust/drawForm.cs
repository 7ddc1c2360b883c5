/*
 * Borderless drawing pad for capturing a hand-drawn image. WndProc reads raw mouse messages and
 * tracks the button state. While the button is held, Drawing paints black strokes straight onto a
 * Graphics obtained once from CreateGraphics, and pu links each segment to the last point. Enter
 * copies the form's drawn area into a bitmap saved at resultPath and sets flag true; Escape closes
 * with flag false; Backspace clears the strokes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace FenmeFen.Trust
{
    public class drawForm : Form
    {
        /// <summary>
        /// Used to copy the pixels of the canvas device context into the output bitmap.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true, ExactSpelling = true)]
        public static extern int BitBlt(HandleRef hDC, int x, int y, int nWidth, int nHeight, HandleRef hSrcDC, int xSrc, int ySrc, int dwRop);
        //我们的画布必须为窗体类的实例变量
        private Graphics canvasImg;
        /// <summary>
        /// Only the constructor taking a path calls this, so with the parameterless constructor
        /// canvasImg stays null and drawing, clearing and saving cannot work.
        /// </summary>
        private void CreateGraphicsCanvas()
        {
            canvasImg = this.CreateGraphics();
            context = SynchronizationContext.Current;
            post = new SendOrPostCallback(UpdateControlInfo);    
        }
        private int mouseMovePointCountThread;

        private SynchronizationContext context;
        private SendOrPostCallback post;
        private void UpdateControlInfo(object o)
        {
            mouseMovePointCountThread++;
        }
        public bool flag = false;
        public Graphics gs;
        public string resultPath;
        private bool isLeftButtonDown = false;
        /// <summary>
        /// Last point of the current stroke; set when the button goes down and moved forward after
        /// every segment.
        /// </summary>
        private Point pu;
        private System.ComponentModel.IContainer components = null;
        public drawForm()
        {
            InitializeComponent();
        }
        public drawForm(string Path)
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            CreateGraphicsCanvas();
            try
            {
                int count = Screen.AllScreens.Count();//获取显示器个数
                // With more than one screen, the form is placed at x equal to the primary screen's
                // width, e.g. 1920 for a 1920-wide primary; otherwise it is maximised at the
                // origin.
                if (count > 1)//当显示器个数大于1 == 多屏幕
                {
                    int ic = Screen.PrimaryScreen.Bounds.Width;
                    this.StartPosition = FormStartPosition.Manual;
                    this.Left = ic;//设置左边框坐标为主显示器的宽度,即第二个屏幕最左端。
                    this.Top = 0;
                }
                else
                {
                    //设置左边框的坐标值为0.即在第一个屏幕最左侧。
                    this.Left = 0;
                    this.Top = 0;
                    WindowState = FormWindowState.Maximized;
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
            this.MouseDown += new MouseEventHandler(drawForm_MouseDown);
            this.MouseMove += new MouseEventHandler(drawForm_MouseMove);
            resultPath = Path;
        }
        /// <summary>
        /// The handled cases return without calling base.WndProc; every other message goes to the
        /// default handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int temp;
            byte[] bytes;
            byte[] b1;
            byte[] b2;
            int x;
            int y;
            switch (m.Msg)
            {
                case 0x0033:
                    isLeftButtonDown = false;
                    break;
                //WM_LBUTTONUP ，左键松开消息
                case 0x0202:
                    isLeftButtonDown = false;
                    break;
                case 0x0201:
                    isLeftButtonDown = true;
                    // LParam packs the coordinates: the low two bytes become x and the high two
                    // bytes y, each read as a signed 16-bit value; e.g. 0x00C80064 gives x 100, y
                    // 200.
                    temp = (int)m.LParam;
                    bytes = BitConverter.GetBytes(temp);
                    b1 = new byte[] { bytes[0], bytes[1] };
                    b2 = new byte[] { bytes[2], bytes[3] };
                    x = BitConverter.ToInt16(b1, 0);
                    y = BitConverter.ToInt16(b2, 0);
                    pu = new Point(x, y);
                    break;
                // Points are drawn only while the button-down flag is set; the message result is
                // then set to 0.
                case 0x0200:
                    if (isLeftButtonDown)
                    {
                        temp = (int)m.LParam;
                        bytes = BitConverter.GetBytes(temp);
                        b1 = new byte[] { bytes[0], bytes[1] };
                        b2 = new byte[] { bytes[2], bytes[3] };
                        x = BitConverter.ToInt16(b1, 0);
                        y = BitConverter.ToInt16(b2, 0);
                        Point p = new Point(x, y);
                        Drawing(p);
                        m.Result = (IntPtr)0;
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Draws an 8-pixel black segment from pu to the new point and a 6x6 dot centred on pu to
        /// round off the joint, then advances pu so the next segment continues from here.
        /// </summary>
        private void Drawing(Object obj)
        {
            Point p = (Point)obj;
            SolidBrush brush = new SolidBrush(Color.Black);
            canvasImg.DrawLine(new Pen(brush, 8), pu.X, pu.Y, p.X, p.Y);
            canvasImg.FillEllipse(brush, new Rectangle(pu.X - 3, pu.Y - 3, 6, 6));
            pu = new Point(p.X, p.Y);
        }
        private void drawForm_MouseDown(object sender, MouseEventArgs e)
        {
            mouseMovePointCountThread = 0;
        }

        /// <summary>
        /// Draws a thin red segment when the left button is reported held, and always moves pu to
        /// the cursor.
        /// </summary>
        private void drawForm_MouseMove(object sender, MouseEventArgs e)
        {
            Graphics gs = this.CreateGraphics();
            if (e.Button == MouseButtons.Left)
            {
                gs.DrawLine(Pens.Red, pu, new Point(e.X, e.Y));
            }
            pu = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Copies a Width by Height block from the canvas into the bitmap at the origin and
        /// releases both device contexts before saving. The canvas is then disposed and the form
        /// closed, so it cannot draw again.
        /// </summary>
        private void drawForm_DoubleClick(object sender, EventArgs e)
        {
            //输出图像
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            Graphics gs1 = Graphics.FromImage(bmp);
            HandleRef hDC1 = new HandleRef(null, gs1.GetHdc());
            HandleRef hDC2 = new HandleRef(null, canvasImg.GetHdc());
            BitBlt(hDC1, 0, 0, Width, Height, hDC2, 0, 0, (int)0xcc0020L);
            canvasImg.ReleaseHdc();
            gs1.ReleaseHdc();
            bmp.Save(resultPath);
            //资源释放
            canvasImg.Dispose();
            gs1.Dispose();
            bmp.Dispose();
            this.Close();
        }
        /// <summary>
        /// flag is set before saving or closing so the caller can tell a saved drawing (true) from
        /// a cancelled one (false).
        /// </summary>
        private void drawForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                flag = true;
                drawForm_DoubleClick(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                flag = false;
                Close();
            }
            else if (e.KeyCode == Keys.Back)
            {
                canvasImg.Clear(Control.DefaultBackColor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // drawForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "drawForm";
            this.Text = "drawForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.drawForm_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
