using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions.ZrMessageBox
{
    /// <summary>
    /// 自定义提示框：图标、消息与按钮。询问框有“确定”“取消”两个按钮，其余只有“确定”。
    /// It can be shown modal (ShowDialog) or, as an MDI child, modeless (Show).
    /// </summary>
    public class FormMessageBox : Form
    {
        private readonly Label lblMessage;
        private readonly PictureBox picIcon;
        private readonly Button btnOK;
        private readonly Button btnCancel;

        /// <summary>
        /// 窗口关闭后引发，参数为关闭时的 DialogResult
        /// </summary>
        public event Action<DialogResult> FormClosedEvent;

        /// <summary>
        /// 是否置顶（默认 true）；作为 MDI 子窗口时不置顶
        /// </summary>
        public bool IsTop { get; set; } = true;

        /// <param name="message">消息</param>
        /// <param name="iconClassify">图标类别</param>
        /// <param name="title">标题</param>
        public FormMessageBox(string message, IconClassifyEnum iconClassify, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AutoScaleMode = AutoScaleMode.Font;

            picIcon = new PictureBox
            {
                Location = new Point(16, 16),
                Size = new Size(32, 32),
                SizeMode = PictureBoxSizeMode.CenterImage,
                Image = getIcon(iconClassify).ToBitmap()
            };

            lblMessage = new Label
            {
                Location = new Point(60, 20),
                AutoSize = true,
                MaximumSize = new Size(420, 0),
                Text = message
            };

            btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Size = new Size(80, 28) };
            btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(80, 28) };

            Controls.Add(picIcon);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            if (iconClassify == IconClassifyEnum.Ask)
            {
                Controls.Add(btnCancel);
                CancelButton = btnCancel;
            }
            else
            {
                CancelButton = btnOK;
            }

            layout();
        }

        /// <summary>
        /// Sizes the box around the message and puts the buttons at the bottom right.
        /// </summary>
        private void layout()
        {
            Size textSize = lblMessage.GetPreferredSize(new Size(420, 0));
            int width = Math.Max(300, lblMessage.Left + textSize.Width + 24);
            int bottom = Math.Max(picIcon.Bottom, lblMessage.Top + textSize.Height) + 16;
            ClientSize = new Size(width, bottom + btnOK.Height + 16);
            int right = ClientSize.Width - 16;
            if (Controls.Contains(btnCancel))
            {
                btnCancel.Location = new Point(right - btnCancel.Width, bottom);
                right = btnCancel.Left - 8;
            }
            btnOK.Location = new Point(right - btnOK.Width, bottom);
        }

        private static Icon getIcon(IconClassifyEnum iconClassify)
        {
            switch (iconClassify)
            {
                case IconClassifyEnum.Error:
                    return SystemIcons.Error;
                case IconClassifyEnum.Waring:
                    return SystemIcons.Warning;
                case IconClassifyEnum.Ask:
                    return SystemIcons.Question;
                default:
                    return SystemIcons.Information;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            TopMost = IsTop && !IsMdiChild;
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            FormClosedEvent?.Invoke(DialogResult);
        }

        /// <summary>
        /// A modeless box has no modal loop to close it, so its buttons close it here.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!Modal)
            {
                btnOK.Click += (s, a) => Close();
                btnCancel.Click += (s, a) => Close();
            }
        }
    }
}
