/*
 * Collects a reason in a multiline text box. OK closes the dialog only when the trimmed text is
 * not empty. MyShowDialog turns the dialog result into either the trimmed text or "", so an empty
 * return means the user cancelled or closed the window.
 */
using System;
using System.Windows.Forms;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// 填写原因（退回、修改等）：MyShowDialog 返回填写的原因，取消或未填写返回空字符串
    /// </summary>
    public class FormReason : Form
    {
        TextBox txbReason = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Left = 12, Top = 30, Width = 376, Height = 120 };
        /// <summary>
        /// btnOK has no DialogResult, and the form has no AcceptButton. The dialog can therefore
        /// close with OK only when the click handler sets it after the empty check.
        /// </summary>
        Button btnOK = new Button { Text = "确定", Left = 218, Top = 160, Width = 80, Height = 26 };
        Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 308, Top = 160, Width = 80, Height = 26 };

        public FormReason()
        {
            Text = "原因";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(400, 196);
            Controls.AddRange(new Control[] { new Label { Text = "请输入原因：", Left = 12, Top = 8, Width = 200 }, txbReason, btnOK, btnCancel });
            CancelButton = btnCancel;
            btnOK.Click += (s, e) =>
            {
                if (txbReason.Text.Trim().Length == 0)
                {
                    MessageBox.Show("请输入原因", "系统消息");
                    return;
                }
                DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// 显示窗口，返回填写的原因
        /// </summary>
        public string MyShowDialog()
        {
            // Whitespace-only input can never produce OK, so "" is returned only for Cancel or a
            // closed window.
            return ShowDialog() == DialogResult.OK ? txbReason.Text.Trim() : "";
        }
    }
}
