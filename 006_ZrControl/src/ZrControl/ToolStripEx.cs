/*
 * Makes the strip's buttons respond to the first click on an inactive window by changing Windows'
 * mouse-activation answer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZrControl
{
    /// <summary>
    /// 工具栏：所在窗体未激活时，第一次点击就执行按钮（不必先点一次激活窗体）
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        private const int WM_MOUSEACTIVATE = 0x21;
        private const int MA_ACTIVATEANDEAT = 2;
        private const int MA_ACTIVATE = 1;

        public ToolStripEx()
        {
        }

        public ToolStripEx(IContainer container) : this()
        {
            container.Add(this);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // This runs after base.WndProc because it rewrites the answer base produced. "Activate
            // and eat the click" becomes plain "activate", so the same click also reaches the
            // button.
            if (m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
                m.Result = (IntPtr)MA_ACTIVATE;
        }
    }
}
