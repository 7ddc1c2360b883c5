// Stand-in for PdfiumViewer.PdfViewer (not served here): a plain control with a tool strip (save a
// copy, print) above the renderer that shows the loaded document.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public class PdfViewer : UserControl
    {
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripButton btnSaveAs = new ToolStripButton("另存为");
        private readonly ToolStripButton btnPrint = new ToolStripButton("打印");
        private readonly PdfRenderer renderer = new PdfRenderer();
        private PdfDocument document;

        public PdfViewer()
        {
            renderer.Dock = DockStyle.Fill;
            toolStrip.Items.Add(btnSaveAs);
            toolStrip.Items.Add(btnPrint);
            btnSaveAs.Click += btnSaveAs_Click;
            btnPrint.Click += btnPrint_Click;
            Controls.Add(renderer);
            Controls.Add(toolStrip);
        }

        /// <summary>
        /// The document shown; null shows none. The viewer does not dispose a replaced document.
        /// </summary>
        public PdfDocument Document
        {
            get { return document; }
            set
            {
                document = value;
                renderer.Load(value);
            }
        }

        public PdfRenderer Renderer
        {
            get { return renderer; }
        }

        public bool IsBtnSaveAsVisible
        {
            get { return btnSaveAs.Visible; }
            set { btnSaveAs.Visible = value; }
        }

        public bool IsBtnPrintVisible
        {
            get { return btnPrint.Visible; }
            set { btnPrint.Visible = value; }
        }

        /// <summary>
        /// Saves a copy of the loaded file where the user chooses.
        /// </summary>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (document == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PDF|*.pdf";
                dialog.FileName = Path.GetFileName(document.FileName);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    File.Copy(document.FileName, dialog.FileName, true);
                }
            }
        }

        /// <summary>
        /// Hands the file to the system's PDF program to print.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (document == null)
            {
                return;
            }
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(document.FileName);
                info.Verb = "print";
                info.UseShellExecute = true;
                Process.Start(info);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "打印", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
