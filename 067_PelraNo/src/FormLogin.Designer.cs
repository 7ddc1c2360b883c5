namespace PelraNo
{
    partial class FormLogin
    {
        private void InitializeComponent()
        {
            this.lblUserCode = new System.Windows.Forms.Label();
            this.txtUserCode = new System.Windows.Forms.TextBox();
            this.lblPassWord = new System.Windows.Forms.Label();
            this.txtPassWord = new System.Windows.Forms.TextBox();
            this.chkChangePassword = new System.Windows.Forms.CheckBox();
            this.lblNewPassWord = new System.Windows.Forms.Label();
            this.txtNewPassWord = new System.Windows.Forms.TextBox();
            this.lblNewPassWord2 = new System.Windows.Forms.Label();
            this.txtNewPassWord2 = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserCode
            // 
            this.lblUserCode.AutoSize = true;
            this.lblUserCode.BackColor = System.Drawing.Color.Transparent;
            this.lblUserCode.Location = new System.Drawing.Point(150, 120);
            this.lblUserCode.Name = "lblUserCode";
            this.lblUserCode.Text = "用户名：";
            // 
            // txtUserCode
            // 
            this.txtUserCode.Location = new System.Drawing.Point(240, 116);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(200, 21);
            this.txtUserCode.TabIndex = 0;
            // 
            // lblPassWord
            // 
            this.lblPassWord.AutoSize = true;
            this.lblPassWord.BackColor = System.Drawing.Color.Transparent;
            this.lblPassWord.Location = new System.Drawing.Point(150, 155);
            this.lblPassWord.Name = "lblPassWord";
            this.lblPassWord.Text = "密  码：";
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new System.Drawing.Point(240, 151);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '*';
            this.txtPassWord.Size = new System.Drawing.Size(200, 21);
            this.txtPassWord.TabIndex = 1;
            // 
            // chkChangePassword
            // 
            this.chkChangePassword.AutoSize = true;
            this.chkChangePassword.BackColor = System.Drawing.Color.Transparent;
            this.chkChangePassword.Location = new System.Drawing.Point(240, 185);
            this.chkChangePassword.Name = "chkChangePassword";
            this.chkChangePassword.TabIndex = 2;
            this.chkChangePassword.Text = "修改密码";
            // 
            // lblNewPassWord
            // 
            this.lblNewPassWord.AutoSize = true;
            this.lblNewPassWord.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPassWord.Location = new System.Drawing.Point(150, 219);
            this.lblNewPassWord.Name = "lblNewPassWord";
            this.lblNewPassWord.Text = "新密码：";
            // 
            // txtNewPassWord
            // 
            this.txtNewPassWord.Enabled = false;
            this.txtNewPassWord.Location = new System.Drawing.Point(240, 215);
            this.txtNewPassWord.Name = "txtNewPassWord";
            this.txtNewPassWord.PasswordChar = '*';
            this.txtNewPassWord.Size = new System.Drawing.Size(200, 21);
            this.txtNewPassWord.TabIndex = 3;
            // 
            // lblNewPassWord2
            // 
            this.lblNewPassWord2.AutoSize = true;
            this.lblNewPassWord2.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPassWord2.Location = new System.Drawing.Point(150, 254);
            this.lblNewPassWord2.Name = "lblNewPassWord2";
            this.lblNewPassWord2.Text = "确认新密码：";
            // 
            // txtNewPassWord2
            // 
            this.txtNewPassWord2.Enabled = false;
            this.txtNewPassWord2.Location = new System.Drawing.Point(240, 250);
            this.txtNewPassWord2.Name = "txtNewPassWord2";
            this.txtNewPassWord2.PasswordChar = '*';
            this.txtNewPassWord2.Size = new System.Drawing.Size(200, 21);
            this.txtNewPassWord2.TabIndex = 4;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(240, 300);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 28);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "登录";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(350, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            // 
            // FormLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.lblUserCode);
            this.Controls.Add(this.txtUserCode);
            this.Controls.Add(this.lblPassWord);
            this.Controls.Add(this.txtPassWord);
            this.Controls.Add(this.chkChangePassword);
            this.Controls.Add(this.lblNewPassWord);
            this.Controls.Add(this.txtNewPassWord);
            this.Controls.Add(this.lblNewPassWord2);
            this.Controls.Add(this.txtNewPassWord2);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUserCode;
        private System.Windows.Forms.TextBox txtUserCode;
        private System.Windows.Forms.Label lblPassWord;
        private System.Windows.Forms.TextBox txtPassWord;
        private System.Windows.Forms.CheckBox chkChangePassword;
        private System.Windows.Forms.Label lblNewPassWord;
        private System.Windows.Forms.TextBox txtNewPassWord;
        private System.Windows.Forms.Label lblNewPassWord2;
        private System.Windows.Forms.TextBox txtNewPassWord2;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnCancel;
    }
}
