using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 描述:仿信息提示
    /// 创建:2015-2-2 18:22:59
    /// </summary>
    public static class MsgTips
    {
        /// <summary>
        /// 提示窗体
        /// </summary>
        static Form f;//创建form
        static Point p;

        /// <summary>
        /// 调用windowsAPI窗体动画效果
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="dwTime"></param>
        /// <param name="dwFlags"></param>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "AnimateWindow")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        static bool isInit = false;
        /// <summary>
        /// Runs on first use of the class, so the window is built on whichever thread touches
        /// MsgTips first.
        /// </summary>
        static MsgTips()
        {
            Init();
        }

        public static void Init()
        {
            // The static constructor already calls Init, so repeat calls return here and never
            // build a second window.
            if (isInit) return;
            f = new Form();            
            f.BackColor = Color.White;//设置顶层窗体的背景颜色：白
            f.MinimumSize = new Size(300, 140);
            f.MaximumSize = new Size(1000, 700);
            f.Size = new Size(300, 140);
            f.FormBorderStyle = FormBorderStyle.None;//无边框
            f.ShowInTaskbar = false;//不在任务栏中显示
            f.StartPosition = FormStartPosition.Manual;//位置随意控制
            // The centre point is worked out once from the initial 300x140 size. showForm reuses p
            // for every message and only shifts Left for extra width.
            p = getAxis(ContentAlignment.MiddleCenter, f.Size, Screen.GetWorkingArea(f));//根据屏幕中央显示
            f.SetDesktopLocation(p.X, p.Y);//设置窗口的位置
            f.TopMost = true;//设置该窗体在最前面

            //往form上添加画布以及他要显示的信息
            Panel pImageFrame = new Panel();//panel控件，作为画布
            pImageFrame.Parent = f;
            pImageFrame.Dock = DockStyle.Fill;
            pImageFrame.BorderStyle = BorderStyle.FixedSingle;//设置画布的边框为单边
            Panel pmsg = new Panel();//panel控件，作为被显示信息的画布
            pmsg.Dock = DockStyle.Fill;
            pmsg.Parent = pImageFrame;
            
            Panel ptp = new Panel();//panel控件，放图片的画布
            ptp.BackgroundImageLayout = ImageLayout.Center;//图像在画布的位置
            ptp.BackgroundImage = ZrResources.Properties.Icon48.Info;
            ptp.Parent = pImageFrame;
            ptp.Width = 100;
            ptp.Dock = DockStyle.Left;//图像画布放在窗体的左边
            //往画布上放信息所呈现的控件
            Label lb = new Label();
            lb.Dock = DockStyle.Fill;//控件的位置，选择直接放在画布上Dock填充，放字
            lb.TextAlign = ContentAlignment.MiddleCenter;//设置字的位置为中心
            lb.Parent = pmsg;//信息的确切位置为在控件里
            lb.Font = new Font("宋体", 12);//display word's style
            // When the window closes, the handle is animated with these flags over 100 ms (through
            // MsgTips2's wrapper: Mono has no AnimateWindow).
            f.FormClosed += (s, e) => MsgTips2.animateWindow(f.Handle, 100, 589824 | 0x00010000);
            IntPtr handle = f.Handle;//建立窗口句柄，Show 只在句柄存在时显示（Mono 的 Screen.GetWorkingArea 不建立句柄）
            isInit = true;
        }
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="tips">显示的提示信息</param>
        /// <param name="seconds">显示时间</param>
        /// <param name="ca">显示的位置</param>
        /// <param name="width">窗体宽度</param>
        public static void Show(string tips = "操作成功.", int seconds = 2, ContentAlignment ca = ContentAlignment.MiddleCenter, int width = 300)
        {
            // If the window handle does not exist yet, the call returns silently and nothing is
            // shown.
            if (f == null || !f.IsHandleCreated) return;
            object[] objs = new object[] { tips, seconds, ca, width };
            // Each call starts its own thread, and all of them drive the same window. Overlapping
            // calls overwrite each other's text, and the first thread to finish hides the window.
            new Thread(showForm).Start(objs);//开启线程
        }

        private static void showForm(object para)
        {
            object[] paras = (object[])para;// 传入的参数

            // The window was created on another thread, so its properties are set through Invoke.
            // This call blocks the worker thread until the UI thread has run the delegate.
            f.Invoke(new Action(() =>
            {//将小窗体放在子线程运行，但显示GUI和操作控件不能在子线程进行，所以需要此方法进行调用。
                // This walks the control tree down to the label: f, then pImageFrame, then pmsg,
                // then lb. It depends on pmsg being added to pImageFrame before ptp, so reordering
                // the panels in Init changes which control gets the text.
                f.Controls[0].Controls[0].Controls[0].Text = paras[0].ToString();
                if (paras[0].ToString().Length > 11)
                {
                    // Each character beyond 11 adds 18 pixels. For example, 15 characters gives
                    // len 72 and a width of 372. Width is still clamped by the MaximumSize of 1000,
                    // so Left moves back by half the width actually added (36 here) and the window
                    // stays centred on p.
                    int len = (paras[0].ToString().Length - 11) * 18;
                    f.Width = 300 + len;
                    f.Left = p.X - (f.Width - 300) / 2;
                }
                else
                {
                    // Short messages restore the base width and position, because the shared
                    // window may still be wide from an earlier long message.
                    f.Width = 300;
                    f.Left = p.X;
                }
                f.Show();
            }));

            // The wait lasts about one second per unit of seconds. A value of zero or less hides
            // the window straight away.
            for (int i = 0; i < (int)paras[1]; i++)
            {
                // The window is the UI thread's; this thread has no window to pump. Mono's
                // DoEvents reads the one X queue of all threads, beside the UI thread's loop, and
                // ended the program now and then (Hwnd.AddInvalidArea).
                if (Type.GetType("Mono.Runtime") == null) Application.DoEvents();//ui实时加载事件
                Thread.Sleep(1000);
            }
            f.Invoke(new Action(() =>
            {
                f.Hide();
            }));
        }

        /// <summary>
        /// Offsets are relative to the working area's origin. SetDesktopLocation takes desktop
        /// coordinates, which are also based on the working area, so rect.X and rect.Y are not
        /// added. TopLeft and any unlisted value fall through to (0, 0).
        /// </summary>
        private static Point getAxis(ContentAlignment ca, Size frmSize, Rectangle rect)
        {
            int x = 0, y = 0;
            switch (ca)
            {
                case ContentAlignment.TopCenter:
                    x = (rect.Width - frmSize.Width) / 2;
                    break;
                case ContentAlignment.TopRight:
                    // The right-edge cases keep a 2 or 3 pixel gap from the edge. The bottom cases
                    // keep 1 pixel.
                    x = rect.Width - frmSize.Width - 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    y = (rect.Height - frmSize.Height) / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    x = (rect.Width - frmSize.Width) / 2;
                    y = (rect.Height - frmSize.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    x = rect.Width - frmSize.Width - 3;
                    y = (rect.Height - frmSize.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                    y = rect.Height - frmSize.Height - 1;
                    break;
                case ContentAlignment.BottomCenter:
                    x = (rect.Width - frmSize.Width) / 2;
                    y = rect.Height - frmSize.Height - 1;
                    break;
                case ContentAlignment.BottomRight:
                    x = rect.Width - frmSize.Width - 2;
                    y = rect.Height - frmSize.Height - 1;
                    break;
            }
            return new Point(x, y);
        }
    }
    /// <summary>
    /// 描述:信息提示
    /// 创建:2015-01-10 18:22:59
    /// </summary>
    public class MsgTips2
    {
        /// <summary>
        /// 调用windowsAPI窗体动画效果
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="dwTime"></param>
        /// <param name="dwFlags"></param>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "AnimateWindow")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="tips">显示的提示信息</param>
        /// <param name="seconds">显示时间</param>
        /// <param name="ca">显示的位置</param>
        /// <param name="width">窗体宽度</param>
        public MsgTips2(string tips = "操作成功.", int seconds = 2, ContentAlignment ca = ContentAlignment.MiddleCenter, int width = 300)
        {
            object[] objs = new object[] { tips, seconds, ca, width };
            // Every instance builds, shows and waits on its own window on its own thread, so
            // several tips can be visible at once.
            new Thread(showForm).Start(objs);//开启线程
        }

        private void showForm(object para)
        {
            object[] paras = (object[])para;// 传入的参数

            Form f = new Form();
            f.BackColor = Color.White;//设置顶层窗体的背景颜色：白
            f.MinimumSize = new Size(300, 140);
            // The width argument sets the starting width. The 300 minimum means a smaller value
            // still gives 300, and no maximum is set here.
            f.Size = new Size((int)paras[3], 140);

            f.FormBorderStyle = FormBorderStyle.None;//无边框
            f.ShowInTaskbar = false;//不在任务栏中显示
            f.StartPosition = FormStartPosition.Manual;//位置随意控制
            // The position comes from the final size, so a wider window is still placed correctly
            // for the chosen alignment.
            Point p = getAxis((ContentAlignment)paras[2], f.Size, Screen.GetWorkingArea(f));//根据指定位置显示
            ////设置窗口的位置,可根据实际情况设置显示的位置
            f.SetDesktopLocation(p.X, p.Y);
            f.TopMost = true;//设置该窗体在最前面

            //往form上添加画布以及他要显示的信息
            Panel pImageFrame = new Panel();//panel控件，作为画布
            pImageFrame.Parent = f;
            pImageFrame.Dock = DockStyle.Fill;
            pImageFrame.BorderStyle = BorderStyle.FixedSingle;//设置画布的边框为单边
            Panel pmsg = new Panel();//panel控件，作为被显示信息的画布
            pmsg.Dock = DockStyle.Fill;
            pmsg.Parent = pImageFrame;
            //ishow 显示小图标
            Panel ptp = new Panel();//panel控件，放图片的画布
            ptp.BackgroundImageLayout = ImageLayout.Center;//图像在画布的位置
            ptp.BackgroundImage = ZrResources.Properties.Icon48.Info;
            ptp.Parent = pImageFrame;
            ptp.Width = 100;
            ptp.Dock = DockStyle.Left;//图像画布放在窗体的左边.
            ////往画布上放信息所呈现的控件
            Label lb = new Label();
            lb.Dock = DockStyle.Fill;//控件的位置，选择直接放在画布上Dock填充，放字
            lb.TextAlign = ContentAlignment.MiddleCenter;//设置字的位置为中心
            lb.Text = paras[0].ToString();//传入信息的具体内容
            lb.Parent = pmsg;//信息的确切位置为在控件里
            lb.Font = new Font("宋体", 12);//display word's style
            f.FormClosed += (s, e) => animateWindow(f.Handle, 100, 589824 | 0x00010000);
            // Reading f.Handle creates the window handle, so the animation runs before Show is
            // called.
            animateWindow(f.Handle, 100, 131080);
            f.Show();
            // The window belongs to this worker thread. DoEvents keeps it painting while the
            // thread sleeps between seconds.
            for (int i = 0; i < (int)paras[1]; i++)
            {
                Application.DoEvents();//ui实时加载事件
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// AnimateWindow where user32 exists; elsewhere (Mono on Linux) the window simply shows
        /// without animation.
        /// </summary>
        internal static bool animateWindow(IntPtr hwnd, int dwTime, int dwFlags)
        {
            try
            {
                return AnimateWindow(hwnd, dwTime, dwFlags);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        private Point getAxis(ContentAlignment ca, Size frmSize, Rectangle rect)
        {
            int x = 0, y = 0;
            switch (ca)
            {
                case ContentAlignment.TopCenter:
                    x = (rect.Width - frmSize.Width) / 2;
                    break;
                case ContentAlignment.TopRight:
                    // This mirrors MsgTips.getAxis, so a change to one placement rule has to be
                    // made in both.
                    x = rect.Width - frmSize.Width - 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    y = (rect.Height - frmSize.Height) / 2;
                    break;
                case ContentAlignment.MiddleCenter:
                    x = (rect.Width - frmSize.Width) / 2;
                    y = (rect.Height - frmSize.Height) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    x = rect.Width - frmSize.Width - 3;
                    y = (rect.Height - frmSize.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                    y = rect.Height - frmSize.Height - 1;
                    break;
                case ContentAlignment.BottomCenter:
                    x = (rect.Width - frmSize.Width) / 2;
                    y = rect.Height - frmSize.Height - 1;
                    break;
                case ContentAlignment.BottomRight:
                    x = rect.Width - frmSize.Width - 2;
                    y = rect.Height - frmSize.Height - 1;
                    break;
            }
            return new Point(x, y);
        }
    }
}
