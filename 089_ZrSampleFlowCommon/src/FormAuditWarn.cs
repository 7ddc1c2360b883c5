/*
 * Builds a fixed-size confirmation dialog entirely in code. Two labels show the sample number and
 * the message. The buttons carry their own DialogResult values, so ShowDialog returns OK or Cancel
 * without any click handlers.
 */
using System.Windows.Forms;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// 审核/保存前的结果提醒：显示样品编号和提醒内容，确定继续(OK)，取消则不继续
    /// </summary>
    public class FormAuditWarn : Form
    {
        public FormAuditWarn(string sampleID, string message)
        {
            Text = "提醒";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(400, 150);
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Left = 218, Top = 112, Width = 80, Height = 26 };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 308, Top = 112, Width = 80, Height = 26 };
            Controls.AddRange(new Control[] {
                new Label { Text = "样品编号：" + sampleID, Left = 12, Top = 10, Width = 376 },
                new Label { Text = message, Left = 12, Top = 36, Width = 376, Height = 66 },
                btnOK, btnCancel });
            // Enter chooses OK through AcceptButton, and Esc chooses Cancel through CancelButton.
            // Closing the window with its close box also yields Cancel, so callers only need to
            // test for OK.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
