/*
 * Modal prompt that pre-fills a disposal mode, lets the user edit it, and reports whether it was
 * confirmed. Only the OK button sets isOK. Enter and Esc map to OK and Cancel, and closing the
 * window counts as not confirmed. ShowMessage must be used instead of ShowDialog, because it fills
 * the text first and builds the result afterward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTo
{
    /// <summary>
    /// 样品处置确认：显示委托的样品处置要求，确认后返回处置方式
    /// </summary>
    public class FormSampleDisPromptInfo : Form
    {
        private Label lblPrompt;
        private TextBox txbDisposalMode;
        private Button btnOK;
        private Button btnCancel;
        private bool isOK = false;

        public FormSampleDisPromptInfo()
        {
            lblPrompt = new Label { Text = "确认要更改吗？处置方式：", AutoSize = true, Location = new Point(12, 15) };
            txbDisposalMode = new TextBox { Name = "txbDisposalMode", Location = new Point(12, 40), Size = new Size(300, 21) };
            btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(156, 75), Size = new Size(75, 23) };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(237, 75), Size = new Size(75, 23) };
            // isOK is set before Close so that ShowMessage can read it once ShowDialog returns.
            btnOK.Click += (s, e) => { isOK = true; Close(); };
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblPrompt, txbDisposalMode, btnOK, btnCancel });
            Name = "FormSampleDisPromptInfo";
            Text = "样品处置";
            ClientSize = new Size(326, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 显示确认框，sampleDisposal为委托的样品处置要求（作为处置方式的初值）
        /// </summary>
        /// <returns>Item1 是否确认；Item2 处置方式</returns>
        public Tuple<bool, string> ShowMessage(string sampleDisposal)
        {
            txbDisposalMode.Text = sampleDisposal;
            ShowDialog();
            // The trimmed text is returned even when the prompt was cancelled, so callers must
            // check Item1 first.
            return new Tuple<bool, string>(isOK, txbDisposalMode.Text.Trim());
        }
    }
}
