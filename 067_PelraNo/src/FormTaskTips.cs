/*
 * Shows a small tool window saying a sample has reached a stage, then closes itself. The countdown
 * starts only when the form is first shown, so the user always gets the full ten seconds whenever
 * the form is displayed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelraNo
{
    /// <summary>
    /// 工作任务温馨提示：样品已进入某阶段，显示在主窗体右下角，片刻后自动关闭
    /// </summary>
    public class FormTaskTips : Form
    {
        private readonly Timer timer = new Timer();

        /// <param name="taskTag">阶段，如 试验</param>
        /// <param name="sampleID">样品编号</param>
        /// <param name="zrCode">检测类别</param>
        public FormTaskTips(string taskTag, string sampleID, string zrCode)
        {
            Text = "温馨提示";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Size = new Size(300, 150);
            Controls.Add(new Label
            {
                Text = $"样品 {sampleID} 已进入【{taskTag}】，请及时处理。",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            });
            // 10000 ms, so the form closes ten seconds after Shown fires.
            timer.Interval = 10000;
            timer.Tick += (s, e) =>
            {
                // Stopping first keeps the tick from firing again while the form is closing.
                timer.Stop();
                Close();
            };
            Shown += (s, e) => timer.Start();
        }
    }
}
