using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 等待提示：构造时在指定窗口的中央显示“正在处理，请稍候……”，HideLoading 关闭。
    /// The box is shown on the calling thread and painted once before the caller's work starts;
    /// KillLoading closes every box still open.
    /// </summary>
    public class Loading
    {
        private static readonly List<Form> openForms = new List<Form>();

        private readonly Form form;

        /// <summary>
        /// 在屏幕中央显示
        /// </summary>
        public Loading()
            : this(IntPtr.Zero)
        {
        }

        /// <summary>
        /// 在 owner 窗口中央显示
        /// </summary>
        /// <param name="owner">窗口句柄</param>
        public Loading(IntPtr owner)
        {
            Control ownerControl = owner == IntPtr.Zero ? null : Control.FromHandle(owner);
            Rectangle area = ownerControl != null
                ? ownerControl.RectangleToScreen(ownerControl.ClientRectangle)
                : Screen.PrimaryScreen.WorkingArea;

            form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = new Size(240, 60),
                Text = ""
            };
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
            form.Controls.Add(new Label
            {
                Text = "正在处理，请稍候……",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            });
            lock (openForms)
            {
                openForms.Add(form);
            }
            form.FormClosed += (s, e) =>
            {
                lock (openForms)
                {
                    openForms.Remove(form);
                }
            };
            form.Show();
            form.Refresh();
        }

        /// <summary>
        /// 关闭等待提示
        /// </summary>
        public void HideLoading()
        {
            close(form);
        }

        /// <summary>
        /// 关闭所有等待提示
        /// </summary>
        public static void KillLoading()
        {
            Form[] forms;
            lock (openForms)
            {
                forms = openForms.ToArray();
            }
            foreach (Form f in forms)
            {
                close(f);
            }
        }

        /// <summary>
        /// Closes on the thread that made the box, whichever thread asks.
        /// </summary>
        private static void close(Form f)
        {
            if (f.IsDisposed) return;
            if (f.InvokeRequired)
                f.BeginInvoke(new Action(f.Close));
            else
                f.Close();
        }
    }
}
