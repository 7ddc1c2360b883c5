/*
 * Password dialog: on OK, the trimmed input is hashed and compared with the hash given to the
 * constructor. The dialog closes with OK only on a match, and Cancel or Esc closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrCurve
{
    /// <summary>
    /// 曲线特殊操作密码验证：系统参数“试验采集数据特殊操作密码”保存的是密码的 SHA256 值，
    /// 录入的密码经同样计算后相同才返回 OK。
    /// </summary>
    public class FormPassword : Form
    {
        /// <summary>
        /// Compared as a string, so it must have the exact text form that
        /// Hash.GetSHA256HashFromString produces.
        /// </summary>
        private readonly string passwordHash;
        private Label lblPassword;
        private TextBox txbPassword;
        private Button btnOK;
        private Button btnCancel;

        public FormPassword(string passwordHash)
        {
            this.passwordHash = passwordHash;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Leading and trailing spaces are removed before hashing, so they never affect the
            // match.
            if (Hash.GetSHA256HashFromString(txbPassword.Text.Trim()) != passwordHash)
            {
                MsgShow.MsgWarm("密码错误。", "系统消息");
                txbPassword.SelectAll();
                txbPassword.Focus();
                return;
            }
            // btnOK has no DialogResult of its own, so Enter also goes through this check; setting
            // the result here closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.txbPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 18);
            this.lblPassword.Text = "请输入密码：";
            this.txbPassword.Location = new System.Drawing.Point(96, 14);
            this.txbPassword.Size = new System.Drawing.Size(180, 21);
            this.txbPassword.UseSystemPasswordChar = true;
            this.txbPassword.Name = "txbPassword";
            this.btnOK.Location = new System.Drawing.Point(120, 50);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(201, 50);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 88);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txbPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "密码验证";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
