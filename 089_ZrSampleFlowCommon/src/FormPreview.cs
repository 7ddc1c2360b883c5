/*
 * Shows a file list beside a zooming picture box. Selecting an entry disposes the current image
 * and loads the chosen file if it is an existing image. Double-clicking an existing non-image file
 * hands it to the shell through Process.Start. The list shows file names only, so the selected
 * index is what links an entry back to its full path in files.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// 附件预览：左侧列出文件，右侧显示所选图片；其他文件双击后用系统关联程序打开。
    /// 在线委托审批时嵌入委托窗体的右半边（TopLevel=false）。
    /// </summary>
    public class FormPreview : Form
    {
        private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        private readonly ListBox lstFiles = new ListBox { Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
        private readonly PictureBox picView = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
        private readonly string[] files;

        public FormPreview(string[] files)
        {
            // A null array becomes an empty one, so the list and the index bounds checks still
            // work when there are no files.
            this.files = files ?? new string[0];
            Text = "附件预览";
            Controls.Add(picView);
            Controls.Add(lstFiles);
            lstFiles.Items.AddRange(this.files.Select(f => (object)Path.GetFileName(f)).ToArray());
            lstFiles.SelectedIndexChanged += (s, e) => showFile(lstFiles.SelectedIndex);
            lstFiles.DoubleClick += (s, e) =>
            {
                if (lstFiles.SelectedIndex < 0) return;
                string file = this.files[lstFiles.SelectedIndex];
                if (!isImage(file) && File.Exists(file)) Process.Start(file);
            };
            // The first entry is selected on Shown rather than in the constructor, so the first
            // image loads only once the form is visible.
            Shown += (s, e) => { if (lstFiles.Items.Count > 0) lstFiles.SelectedIndex = 0; };
        }

        private static bool isImage(string file)
        {
            // The extension is compared in lower case. A path with no extension gives "", which
            // counts as not an image.
            return imageExtensions.Contains(Path.GetExtension(file).ToLower());
        }

        private void showFile(int index)
        {
            Image old = picView.Image;
            picView.Image = null;
            old?.Dispose();
            if (index < 0 || index >= files.Length) return;
            string file = files[index];
            if (!isImage(file) || !File.Exists(file)) return;
            // The image is copied into a new Bitmap before the stream closes. This way the shown
            // picture does not depend on the closed stream and does not keep the file open.
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                picView.Image = new Bitmap(Image.FromStream(fs));
        }
    }
}
