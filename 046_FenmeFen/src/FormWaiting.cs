using System.Drawing;
using System.Windows.Forms;

namespace FenmeFen
{
    /// <summary>
    /// Shows how far a batch of report files has been generated. It appears with the first
    /// progress report and is closed by the caller when the batch completes.
    /// </summary>
    public class FormWaiting : Form
    {
        private readonly ProgressBar progressBar;
        private readonly Label lblProcess;

        public FormWaiting()
        {
            this.Text = "请稍候";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(360, 70);

            lblProcess = new Label() { Location = new Point(12, 10), Size = new Size(336, 20) };
            progressBar = new ProgressBar() { Location = new Point(12, 36), Size = new Size(336, 22) };
            this.Controls.Add(lblProcess);
            this.Controls.Add(progressBar);
        }

        /// <summary>
        /// Item <paramref name="current"/> of <paramref name="total"/> is being generated.
        /// </summary>
        public void SetProcess(int current, int total)
        {
            if (this.IsDisposed) return;
            if (total < 1) total = 1;
            if (current > total) current = total;
            progressBar.Maximum = total;
            progressBar.Value = current < 0 ? 0 : current;
            lblProcess.Text = string.Format("正在生成 {0}/{1} ...", current, total);
            if (!this.Visible) this.Show();
            this.Refresh();
        }
    }
}
