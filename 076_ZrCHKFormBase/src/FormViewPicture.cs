/*
 * Keeps the file list and the current index. The constructor and both buttons go through show,
 * which ignores indexes outside the list, so a click past either end, or an empty list, changes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZrCHKFormBase
{
    /// <summary>
    /// 查看图片文件（委托书、样品附件等），多张时可上一张/下一张
    /// </summary>
    public class FormViewPicture : Form
    {
        private readonly List<string> files;
        private int index = 0;
        private readonly PictureBox pictureBox = new PictureBox { Name = "pictureBox", Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Button btnPrev = new Button { Name = "btnPrev", Text = "上一张", Dock = DockStyle.Left };
        private readonly Button btnNext = new Button { Name = "btnNext", Text = "下一张", Dock = DockStyle.Right };
        private readonly Label lblInfo = new Label { Name = "lblInfo", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public FormViewPicture(List<string> Files)
        {
            files = Files ?? new List<string>();
            Text = "查看图片";
            Size = new Size(800, 600);
            // Docked controls are laid out in reverse of the order they are added. The bottom
            // panel, added last, takes its strip before the Fill picture box, and inside the panel
            // the buttons claim the sides before lblInfo fills the middle.
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bottom.Controls.Add(lblInfo);
            bottom.Controls.Add(btnPrev);
            bottom.Controls.Add(btnNext);
            Controls.Add(pictureBox);
            Controls.Add(bottom);
            btnPrev.Click += (s, e) => show(index - 1);
            btnNext.Click += (s, e) => show(index + 1);
            show(0);
        }

        private void show(int i)
        {
            if (files.Count == 0 || i < 0 || i >= files.Count) return;
            index = i;
            var old = pictureBox.Image;
            // 读到内存里，不锁住文件
            pictureBox.Image = File.Exists(files[i]) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(files[i]))) : null;
            // The previous image is disposed only after the new one is assigned, so the PictureBox
            // never shows a disposed image. A missing file shows no picture, but the label still
            // names the file.
            old?.Dispose();
            lblInfo.Text = string.Format("{0}/{1}  {2}", i + 1, files.Count, Path.GetFileName(files[i]));
            btnPrev.Enabled = i > 0;
            btnNext.Enabled = i < files.Count - 1;
        }
    }
}
