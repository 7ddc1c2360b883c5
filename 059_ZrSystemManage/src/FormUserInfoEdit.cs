/*
 * Adds or edits a system user in a modal dialog built in code. The constructor fills the
 * department and role lists for the current FC1. In edit mode it also copies the user's fields
 * into the controls, locks the account and disables the password. The save handler checks input,
 * runs the add-only checks and hashing, copies every control back onto model and calls Add or
 * Update. isSave then tells ShowDialogResult whether anything was stored.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrSystemManage.BLL;
using ZrSystemManage.Helpers;
using ZrSystemManage.Model;
using ZrUserFormBase;

namespace ZrSystemManage
{
    /// <summary>
    /// 用户信息编辑：新增（无参数）或修改（传入用户）
    /// </summary>
    public class FormUserInfoEdit : FormEditBase
    {
        private BllUserInfo bllUserInfo = new BllUserInfo();
        /// <summary>
        /// Null means add mode; btnSave_Click creates it on an add attempt and resets it to null if
        /// that add fails.
        /// </summary>
        private T_SYS_UserInfo model;
        private bool isSave = false;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private TextBox txbUserCode;
        private TextBox txbUserName;
        private TextBox txbPassWord;
        private TextBox txbJobNumber;
        private TextBox txbContactTel;
        private ComboBox cmbDepartment;
        private TextBox txbCardID;
        private TextBox txbAddress;
        private ComboBox cmbRole;
        private CheckBox ckbStatus;
        private CheckBox ckbIsFilterZrCode;

        /// <summary>
        /// 新增用户
        /// </summary>
        public FormUserInfoEdit() : this(null)
        {
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        public FormUserInfoEdit(T_SYS_UserInfo info)
        {
            InitializeComponent();
            this.model = info;
            // 部门与角色列表取自当前公司
            string[] depts = new Department().GetDepts(ApplicationData.FC1);
            if (depts != null) cmbDepartment.Items.AddRange(depts);
            cmbRole.DisplayMember = "RoleName";
            cmbRole.ValueMember = "RoleGuid";
            // Roles bind with RoleName shown and RoleGuid as the value, so SelectedValue yields
            // the GUID saved on the user.
            cmbRole.DataSource = new User().GetRoleList(ApplicationData.FC1);
            if (model == null)
            {
                this.Text = "添加用户";
                ckbStatus.Checked = true;
                return;
            }
            // 修改时账号不可改，密码另由修改密码处理
            this.Text = "修改用户";
            txbUserCode.Text = model.UserCode;
            txbUserCode.ReadOnly = true;
            txbPassWord.Enabled = false;
            txbUserName.Text = model.UserName;
            txbJobNumber.Text = model.JobNumber;
            txbContactTel.Text = model.ContactTel;
            cmbDepartment.Text = model.Department;
            txbCardID.Text = model.CardID;
            txbAddress.Text = model.Address;
            // A Status of 1 checks 有效 and any other value leaves it unchecked; saving writes back
            // only 1 or 0.
            ckbStatus.Checked = model.Status == 1;
            ckbIsFilterZrCode.Checked = model.IsFilterZrCode;
            // The role is selected once the form is shown, after the bound role list is in place;
            // a user with no RoleGuid keeps the list's default selection.
            this.Shown += (s, e) => { if (!string.IsNullOrEmpty(model.RoleGuid)) cmbRole.SelectedValue = model.RoleGuid; };
        }

        /// <summary>
        /// ShowDialog 返回操作中成功保存数据则返回true
        /// </summary>
        public bool ShowDialogResult()
        {
            this.ShowDialog();
            return isSave;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string userCode = txbUserCode.Text.Trim();
            if (string.IsNullOrEmpty(userCode) || string.IsNullOrEmpty(txbUserName.Text.Trim()))
            {
                MsgShow.MsgWarm("账号、用户姓名不能为空。", "系统消息");
                return;
            }
            bool isAdd = model == null;
            if (isAdd)
            {
                if (string.IsNullOrEmpty(txbPassWord.Text))
                {
                    MsgShow.MsgWarm("密码不能为空。", "系统消息");
                    return;
                }
                if (bllUserInfo.IsSystemReservedCode(userCode))
                {
                    MsgShow.MsgError("该账号为系统保留账号，请重新输入。", "系统消息");
                    return;
                }
                if (bllUserInfo.CheckExistUserCode(userCode))
                {
                    MsgShow.MsgError("账号已存在，请重新输入。", "系统消息");
                    return;
                }
                // For account abc with password 123, the stored value is the SHA256 hash of the
                // string abc123.
                model = new T_SYS_UserInfo();
                model.UserCode = userCode;
                // 密码按登录时的校验方式保存：账号+密码的SHA256
                model.PassWord = Hash.GetSHA256HashFromString(userCode + txbPassWord.Text);
                model.FC = ApplicationData.FC1;
            }
            model.UserName = txbUserName.Text.Trim();
            model.JobNumber = txbJobNumber.Text.Trim();
            model.ContactTel = txbContactTel.Text.Trim();
            model.Department = cmbDepartment.Text.Trim();
            model.CardID = txbCardID.Text.Trim();
            model.Address = txbAddress.Text.Trim();
            model.Status = ckbStatus.Checked ? 1 : 0;
            model.IsFilterZrCode = ckbIsFilterZrCode.Checked;
            // An empty selection or a DBNull value from the bound list is stored as a null
            // RoleGuid.
            model.RoleGuid = cmbRole.SelectedValue == null || cmbRole.SelectedValue == DBNull.Value ? null : cmbRole.SelectedValue.ToString();

            bool result = isAdd ? bllUserInfo.Add(model) : bllUserInfo.Update(model);
            if (!result)
            {
                // Dropping the half-built model keeps the next click in add mode, so the reserved,
                // duplicate and password checks and the hashing run again.
                if (isAdd) model = null;
                MsgShow.ShowOperationFail();
                return;
            }
            isSave = true;
            this.Close();
        }

        /// <summary>
        /// Inputs sit two per row: item i goes at x = 20 + (i % 2) * 270, y = 52 + (i / 2) * 40. So
        /// item 3 (工号) has its label at (290, 92) and its box at (376, 92). The role list, item 8,
        /// lands at (106, 212), with 有效 beside it at (376, 212).
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.txbUserCode = new TextBox();
            this.txbUserName = new TextBox();
            this.txbPassWord = new TextBox();
            this.txbJobNumber = new TextBox();
            this.txbContactTel = new TextBox();
            this.cmbDepartment = new ComboBox();
            this.txbCardID = new TextBox();
            this.txbAddress = new TextBox();
            this.cmbRole = new ComboBox();
            this.ckbStatus = new CheckBox();
            this.ckbIsFilterZrCode = new CheckBox();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave });
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(560, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.txbPassWord.PasswordChar = '*';
            this.cmbRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ckbStatus.Text = "有效";
            this.ckbIsFilterZrCode.Text = "项目过滤";
            // 两列排列：标签 + 输入框
            Control[] inputs = { txbUserCode, txbUserName, txbPassWord, txbJobNumber, txbContactTel, cmbDepartment, txbCardID, txbAddress, cmbRole };
            string[] captions = { "账号", "用户姓名", "密码", "工号", "联系电话", "部门", "身份证", "联系地址", "用户角色" };
            string[] names = { "txbUserCode", "txbUserName", "txbPassWord", "txbJobNumber", "txbContactTel", "cmbDepartment", "txbCardID", "txbAddress", "cmbRole" };
            for (int i = 0; i < inputs.Length; i++)
            {
                int x = 20 + (i % 2) * 270;
                int y = 52 + (i / 2) * 40;
                Label label = new Label { Text = captions[i], AutoSize = false, TextAlign = ContentAlignment.MiddleRight, Location = new Point(x, y), Size = new Size(80, 24) };
                inputs[i].Name = names[i];
                inputs[i].Location = new Point(x + 86, y);
                inputs[i].Size = new Size(160, 24);
                this.Controls.Add(label);
                this.Controls.Add(inputs[i]);
            }
            this.ckbStatus.Location = new Point(376, 212);
            this.ckbStatus.Name = "ckbStatus";
            this.ckbStatus.AutoSize = true;
            this.ckbIsFilterZrCode.Location = new Point(106, 252);
            this.ckbIsFilterZrCode.Name = "ckbIsFilterZrCode";
            this.ckbIsFilterZrCode.AutoSize = true;
            // 
            // FormUserInfoEdit
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(560, 300);
            this.Controls.Add(this.ckbStatus);
            this.Controls.Add(this.ckbIsFilterZrCode);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormUserInfoEdit";
            this.Text = "用户信息";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
