// The registration dialog: a code can be typed in, and like CodeVerification it is refused
// (no registration code can be made or checked here), with the program's own message box.
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrRegistration
{
    /// <summary>
    /// 注册软件
    /// </summary>
    public class FormReg : Form
    {
        private readonly bool showMsg;
        private readonly TextBox txtCode = new TextBox();

        /// <param name="title">窗体标题</param>
        /// <param name="showMsg">注册码无效时是否提示</param>
        public FormReg(string title, bool showMsg)
        {
            this.showMsg = showMsg;
            Text = title;
            Name = "FormReg";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);
            Controls.Add(new Label { Text = "注册码：", AutoSize = true, Location = new Point(20, 34) });
            txtCode.Name = "txtCode";
            txtCode.Location = new Point(90, 30);
            txtCode.Size = new Size(300, 21);
            Controls.Add(txtCode);
            var btnReg = new Button { Name = "btnReg", Text = "注册", Location = new Point(210, 90), Size = new Size(80, 28) };
            var btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(310, 90), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            btnReg.Click += (s, e) => register();
            Controls.Add(btnReg);
            Controls.Add(btnCancel);
            AcceptButton = btnReg;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 校验输入的注册码：这里没有有效的注册码，总是拒绝
        /// </summary>
        private void register()
        {
            if (showMsg)
                MsgShow.ZrMsgWarm(CodeVerification.UnregisteredMessage, Text);
        }
    }
}
