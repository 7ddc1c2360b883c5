/*
 * Lets the logged-in user change their own password in a dialog whose controls come from
 * InitializeComponent in FormModifyPassword.Designer.cs. The 确定 handler first rejects an empty or
 * mismatched new password without a server call. It then asks BllUserInfo to verify the old
 * password and store the new one, both keyed by ApplicationData.CurrentUserCode and
 * ApplicationData.FC1.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrSystemManage.BLL;
using ZrUserFormBase;
namespace ZrSystemManage
{
    /// <summary>
    /// 密码修改：修改当前登录用户的密码
    /// </summary>
    public partial class FormModifyPassword : FormEditBase
    {
        #region 构造函数
        /// <summary>
        /// 构造函数：密码修改（菜单不传参数）
        /// </summary>
        public FormModifyPassword()
        {
            InitializeComponent();
            // The account is shown in a read-only box that Tab skips; the handler reads the user
            // code from ApplicationData again rather than from this box.
            this.txbUserCode.Text = ApplicationData.CurrentUserCode;
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 确定：检查原密码、两次新密码，修改密码
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string userCode = ApplicationData.CurrentUserCode;
            if (string.IsNullOrEmpty(this.txbNewPassWord.Text))
            {
                MsgShow.MsgWarm("请输入新密码。", "系统消息");
                this.txbNewPassWord.Focus();
                return;
            }
            if (this.txbNewPassWord.Text != this.txbNewPassWord2.Text)
            {
                MsgShow.MsgWarm("两次输入的新密码不一致。", "系统消息");
                return;
            }
            BllUserInfo bllUserInfo = new BllUserInfo();
            // Reached only after both new entries match; on a wrong old password, only the old box
            // is cleared and focused so the new entries survive.
            if (!bllUserInfo.IsRightPassword(userCode, this.txbOldPassWord.Text, ApplicationData.FC1))
            {
                MsgShow.MsgWarm("原密码错误。", "系统消息");
                this.txbOldPassWord.Text = string.Empty;
                this.txbOldPassWord.Focus();
                return;
            }
            if (!bllUserInfo.UpdatePassword(userCode, this.txbNewPassWord.Text, ApplicationData.FC1))
            {
                MsgShow.MsgError("修改密码失败。", "系统消息");
                return;
            }
            MsgShow.MsgInfo("密码已修改。", "系统消息");
            // Setting DialogResult lets a caller using ShowDialog tell a stored change from 取消,
            // which just closes the form.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
