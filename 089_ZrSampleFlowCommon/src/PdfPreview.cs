/*
 * Hosts a plug-in PDF viewer. createPreviewPdf loads the assembly named by
 * UserConfig.PdfPreviewAssembly from the startup folder and creates the first type that implements
 * IPreviewPdf. The constructor docks that control, shows the form and then loads the file. The
 * plug-in is disposed when the form closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using prireRen.PreviewPdf;
using ZrApplicationMap;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// Pdf 预览窗口：用“pdf预览插件”（UserConfig.PdfPreviewAssembly，程序目录下实现 IPreviewPdf 的程序集）显示文件，
    /// 创建后即显示；给了 mdiParent 时作为其子窗口
    /// </summary>
    public class PdfPreview : Form
    {
        private IPreviewPdf iPreviewPdf;

        public PdfPreview(string fileName, Icon icon, Form mdiParent = null)
        {
            Text = "预览 " + Path.GetFileName(fileName);
            if (icon != null) Icon = icon;
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            if (mdiParent != null && mdiParent.IsMdiContainer) MdiParent = mdiParent;

            iPreviewPdf = createPreviewPdf();
            // If no plug-in is found, the form disposes itself inside its own constructor and is
            // never shown. The caller still receives the disposed instance.
            if (iPreviewPdf == null)
            {
                MessageBox.Show("pdf预览插件 不存在或者有误。", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Dispose();
                return;
            }
            Control control = iPreviewPdf.GetControl();
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            FormClosed += (s, e) => iPreviewPdf.Dispose();
            // Show comes before LoadFile, so the plug-in control already has a window when the
            // file loads. A load error appears as a message box, and the form stays open.
            Show();
            string error = iPreviewPdf.LoadFile(fileName);
            if (!string.IsNullOrEmpty(error))
                MessageBox.Show(error, "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static IPreviewPdf createPreviewPdf()
        {
            string assemblyName = UserConfig.PdfPreviewAssembly;
            if (string.IsNullOrEmpty(assemblyName)) return null;
            var assemblyPath = Path.Combine(ApplicationData.StartupPath, assemblyName);
            if (!File.Exists(assemblyPath)) return null;
            // Only the first matching type from GetTypes is used. A type without a public
            // parameterless constructor makes CreateInstance throw, since nothing here catches it.
            Type type = Assembly.LoadFile(assemblyPath).GetTypes().FirstOrDefault(t => t.GetInterfaces().Contains(typeof(IPreviewPdf)));
            return type == null ? null : Activator.CreateInstance(type) as IPreviewPdf;
        }
    }
}
