/*
 * Checks the entered user code and password, can change the password as well, and on success
 * writes the user into the shared ApplicationData state. login checks, in order: a user code is
 * entered, the new password pair matches, the database version, the credentials, and then makes
 * the optional password update. Any failure returns with the dialog still open. Only success sets
 * DialogResult to OK, which ShowChange reports as true; Cancel closes without it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrResources.Properties;
using ZrSystemManage;
using ZrSystemManage.BLL;
using ZrUserFormBase;

namespace PelraNo
{
    /// <summary>
    /// 登录：启动时登录，主窗体中切换用户、修改密码（ShowChange）
    /// </summary>
    public partial class FormLogin : FormBase
    {
        private readonly bool isChange;

        /// <param name="isChange">true：主窗体中切换用户或修改密码</param>
        public FormLogin(bool isChange = false)
        {
            this.isChange = isChange;
            InitializeComponent();
            // Falls back to the executable folder when ApplicationData.StartupPath is null.
            string bg = Path.Combine(ApplicationData.StartupPath ?? Application.StartupPath, "Images", "BGLogin.png");
            // Loading from a copy of the bytes in memory means the image does not keep the file
            // open; without the file, the built-in resource is used.
            BackgroundImage = System.IO.File.Exists(bg) ? Image.FromStream(new MemoryStream(System.IO.File.ReadAllBytes(bg))) : Background.BGLogin;
            Text = isChange ? "切换用户/修改密码" : (string.IsNullOrEmpty(ApplicationData.ApplicationName) ? "用户登录" : ApplicationData.ApplicationName);
            if (isChange) txtUserCode.Text = ApplicationData.CurrentUserCode;
            // The new-password boxes start disabled and follow the check box.
            chkChangePassword.CheckedChanged += (s, e) => txtNewPassWord.Enabled = txtNewPassWord2.Enabled = chkChangePassword.Checked;
            btnLogin.Click += (s, e) => login();
            btnCancel.Click += (s, e) => Close();
        }

        /// <summary>
        /// 主窗体中切换用户或修改密码，登录成功返回 true
        /// </summary>
        public static bool ShowChange()
        {
            using (var f = new FormLogin(true))
            {
                return f.ShowDialog() == DialogResult.OK;
            }
        }

        private void login()
        {
            // The user code is trimmed but the password is used exactly as typed.
            string userCode = txtUserCode.Text.Trim();
            string passWord = txtPassWord.Text;
            if (string.IsNullOrEmpty(userCode))
            {
                MsgShow.MsgWarm("请输入用户名。", "系统消息");
                txtUserCode.Focus();
                return;
            }
            // The new passwords are checked before the database is contacted, so a mismatch never
            // reaches the login call.
            if (chkChangePassword.Checked)
            {
                if (string.IsNullOrEmpty(txtNewPassWord.Text))
                {
                    MsgShow.MsgWarm("请输入新密码。", "系统消息");
                    return;
                }
                if (txtNewPassWord.Text != txtNewPassWord2.Text)
                {
                    MsgShow.MsgWarm("两次输入的新密码不一致。", "系统消息");
                    return;
                }
            }
            // 数据库须有本版本的标识列
            if (!new BllLogin().IsCanLogin())
            {
                MsgShow.MsgError($"当前数据库不是本版本（{ApplicationData.ObbeVikVersionName}）软件的数据库，不能登录，请联系管理员。", "系统消息");
                return;
            }
            // Item1 is the success flag, Item2 the user name, Item3 the FC and Item4 the admin
            // flag, as the assignments below use them.
            var result = ZrUserLoginFactory.CreateInstace().LoginUser(userCode, passWord);
            if (!result.Item1)
            {
                ZrLog4Net.File.WriteLine($"登录失败：{userCode}");
                MsgShow.MsgWarm("用户名或密码错误，或者用户已停用。", "系统消息");
                // Only the password is cleared; the user code stays for a retry.
                txtPassWord.Text = string.Empty;
                txtPassWord.Focus();
                return;
            }
            if (chkChangePassword.Checked)
            {
                // The update runs only after the old password has passed the login check. If it
                // fails, the method returns before any user state is written.
                if (!new BllUserInfo().UpdatePassword(userCode, txtNewPassWord.Text, result.Item3))
                {
                    MsgShow.MsgError("修改密码失败。", "系统消息");
                    return;
                }
                MsgShow.MsgInfo("密码已修改。", "系统消息");
            }
            // The shared state changes only after every check has passed. Forms built afterwards
            // read the new FC1.
            ApplicationData.CurrentUserCode = userCode;
            ApplicationData.CurrentUserName = result.Item2;
            ApplicationData.FC1 = result.Item3;
            ApplicationData.IsAdmin = result.Item4;
            ApplicationData.IsSuperAdmin = userCode == "888";
            ApplicationData.IsLogined = true;
            ZrLog4Net.File.WriteLine($"登录成功：{userCode}，{result.Item2}，FC:{result.Item3}");
            // The log entry text depends on whether this was a first login or a switch from the
            // main form.
            ZrLog.ZrLogFactory.SaveOperationLog(ZrLog.LogTypeEnum.登录日志, isChange ? "切换用户" : "登录", ApplicationData.FC1);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
