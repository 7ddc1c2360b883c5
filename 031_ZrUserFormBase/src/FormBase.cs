/*
 * Gives each derived form the shared application icon and creates the native window during
 * construction, keeping its handle text in HandleTag. Derived forms call InitToolTip before
 * OpenToolTip, can call ActivateDelay to bring the form forward once it is visible, and can add a
 * toolbar button that switches between the original height and double height.
 */
using System;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrResources.Properties;
using BRARITOR.Base.CommonFunctions;
using System.Drawing;

namespace ZrUserFormBase
{
    public class FormBase : Form
    {
        private System.ComponentModel.IContainer components = null;
        protected ToolTip toolTip;
        private Rectangle _originalRect;
        public string HandleTag { get; set; }

        public FormBase()
        {
            InitializeComponent();
            this.Icon = ApplicationData.AppIcon;
            // Reading Handle creates the window handle inside the constructor, so HandleTag has a
            // value from the start.
            this.HandleTag = this.Handle.ToString();
        }
        public virtual void Init()
        { }

        /// <summary>
        /// Must run before OpenToolTip, because the toolTip field is assigned only here; a null
        /// title falls back to the default title.
        /// </summary>
        protected void InitToolTip(string title = null)
        {
            toolTip = new ToolTip();
            toolTip.ToolTipTitle = title == null ? "系统提示" : title;
        }

        protected void OpenToolTip(string message, Control c, int duration = 3000)
        { toolTip.Show(message, c, duration); }

        /// <summary>
        /// Polls every interval milliseconds until the form is visible, then stops the timer and
        /// calls the parameterless overload. A call with no argument binds to that overload, so
        /// this one runs only when an interval is passed.
        /// </summary>
        protected virtual void ActivateDelay(int interval = 30)
        {
            System.Windows.Forms.Timer t = new Timer();
            t.Interval = interval;
            t.Enabled = true;
            t.Tick += (s, e) =>
            {
                Console.WriteLine("this.Visible:{0}",this.Visible);
                // Reads ActiveControl.Name on every tick; an empty name is written while the form
                // has no active control.
                Console.WriteLine("this.ActiveControl.Name:{0}",this.ActiveControl != null ? this.ActiveControl.Name : string.Empty);
                if (this.Visible)
                {
                    t.Enabled = false;
                    ActivateDelay();
                }
            };
        }

        protected virtual void ActivateDelay()
        {
            this.Activate();
            Point main = this.Location;
            // Passes the point offset by 10 pixels on each axis from the form's Location.
            MouseEvent.MouseLefClickEventWithRecover(main.X+10, main.Y + 10, 0);
        }

        public virtual void BindingZoomButtonEvent(ToolStrip ts)
        {
            ToolStripButton btn = new ToolStripButton();
            btn.Image = Icon48.ZoomIn;
            btn.Alignment = ToolStripItemAlignment.Right;
            btn.Click += (s, e) =>
            {
                // The first click records the bounds, and later clicks compare the height against
                // them, so the toggle assumes the height is not changed elsewhere in between.
                if (_originalRect.IsEmpty) _originalRect = new Rectangle(this.Location.X, this.Location.Y, this.Size.Width, this.Size.Height);

                // Example: original height 400 at top 300 becomes height 800 at top 100, and the
                // next click restores height 400 and top 300.
                if (this.Height == _originalRect.Height)
                {
                    this.Height += this.Height;
                    btn.Image = Icon48.ZoomOut;
                    this.Top -= (_originalRect.Height / 2);
                }
                else
                {
                    this.Height = _originalRect.Height;
                    btn.Image = Icon48.ZoomIn;
                    this.Top = _originalRect.Y ;
                }
            };
            ts.Items.Add(btn);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormBase";
        }

        #endregion
    }
}
