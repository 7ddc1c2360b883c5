/*
 * Shows a report PDF and a trust PDF side by side in one window, each in its own Acrobat ActiveX
 * viewer inside a SplitContainer.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZrApplicationMap;

namespace ZrAudit
{
    /// <summary>
    /// 报告与委托书并排预览：左侧报告，右侧委托书，各用一个 Acrobat 控件显示
    /// </summary>
    public class FormTwoPdfPreview : Form
    {
        private readonly AxAcroPDFLib.AxAcroPDF axReport = new AxAcroPDFLib.AxAcroPDF();
        private readonly AxAcroPDFLib.AxAcroPDF axTrust = new AxAcroPDFLib.AxAcroPDF();

        /// <param name="reportPdfFile">报告文件，可为空</param>
        /// <param name="trustPdfFile">委托书文件，可为空</param>
        public FormTwoPdfPreview(string reportPdfFile, string trustPdfFile)
        {
            Text = "查看委托书与报告";
            // The window keeps the default icon when the application supplies none.
            if (ApplicationData.AppIcon != null) Icon = ApplicationData.AppIcon;
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;

            var split = new SplitContainer { Dock = DockStyle.Fill };
            Controls.Add(split);
            axReport.Dock = DockStyle.Fill;
            axTrust.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(axReport);
            split.Panel2.Controls.Add(axTrust);
            // The splitter is centred on Shown, when the container has its final width; on a
            // 1200-pixel-wide form that puts it near 600.
            Shown += (s, e) => split.SplitterDistance = split.Width / 2;

            // A missing file leaves its side empty; the other side is still shown.
            if (!string.IsNullOrEmpty(reportPdfFile) && File.Exists(reportPdfFile)) axReport.LoadFile(reportPdfFile);
            if (!string.IsNullOrEmpty(trustPdfFile) && File.Exists(trustPdfFile)) axTrust.LoadFile(trustPdfFile);
        }
    }
}
