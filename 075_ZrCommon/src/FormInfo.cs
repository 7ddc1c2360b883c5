/*
 * Builds its list once in the constructor from the files in StartupPath\SoftUpdate, with the
 * newest write time first. A missing folder leaves the list empty, and the form still opens.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZrApplicationMap;

namespace ZrCommon
{
    /// <summary>
    /// 升级包安装详情：列出升级程序下载到 SoftUpdate 目录的升级包（文件名、大小、下载时间），最新的在前
    /// </summary>
    public class FormInfo : Form
    {
        private ListView lvPackages;

        public FormInfo()
        {
            lvPackages = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvPackages.Columns.Add("升级包", 320);
            lvPackages.Columns.Add("大小(KB)", 90);
            lvPackages.Columns.Add("下载时间", 160);
            string folder = Path.Combine(ApplicationData.StartupPath, "SoftUpdate");
            if (Directory.Exists(folder))
            {
                foreach (var file in new DirectoryInfo(folder).GetFiles().OrderByDescending(f => f.LastWriteTime))
                    lvPackages.Items.Add(new ListViewItem(new[] { file.Name, Math.Ceiling(file.Length / 1024.0).ToString(), file.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") }));
            }
            Controls.Add(lvPackages);
            ClientSize = new Size(600, 360);
            Icon = ApplicationData.AppIcon;
            StartPosition = FormStartPosition.CenterParent;
            Text = "升级包安装详情";
        }
    }
}
