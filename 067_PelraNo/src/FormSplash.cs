/*
 * A borderless, topmost splash screen shows a background image and a loading label, and closes
 * itself after another thread sets CloseSplash. A Windows Forms timer checks the flag every 200 ms
 * on the form's own thread, so Close is never called across threads. volatile makes sure the timer
 * sees the write from the other thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrResources.Properties;

namespace PelraNo
{
    /// <summary>
    /// 启动闪屏：主窗体在另一线程上建好菜单后置 CloseSplash，闪屏自行关闭
    /// </summary>
    public class FormSplash : Form
    {
        /// <summary>
        /// 置为 true 时闪屏关闭（可在其它线程设置）
        /// </summary>
        public volatile bool CloseSplash;

        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread that owns the splash.
        /// </summary>
        private readonly Timer timer = new Timer();

        public FormSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(500, 300);
            // 皮肤的闪屏图（Images\BGSplash.png），没有时用默认图
            string file = Path.Combine(ApplicationData.StartupPath ?? Application.StartupPath, "Images", "BGSplash.png");
            BackgroundImage = System.IO.File.Exists(file) ? Image.FromStream(new MemoryStream(System.IO.File.ReadAllBytes(file))) : Background.BGSplash;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(new Label
            {
                Text = "正在加载，请稍候...",
                AutoSize = true,
                BackColor = Color.Transparent,
                Location = new Point(20, 260)
            });
            timer.Interval = 200;
            timer.Tick += (s, e) =>
            {
                // Until the flag is set, each tick returns at once; the timer is stopped before
                // Close so it cannot tick again.
                if (!CloseSplash) return;
                timer.Stop();
                Close();
            };
            timer.Start();
        }
    }
}
