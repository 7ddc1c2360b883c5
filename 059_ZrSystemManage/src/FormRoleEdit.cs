/*
 * Adds a new role or edits a passed-in one in a modal dialog whose controls are built in code. A
 * null role selects add mode. The save handler checks the name, then creates or updates the role
 * through BllRole. It records success in isSave, which ShowDialogResult returns once the dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;
using ZrUserFormBase;

namespace ZrSystemManage
{
    /// <summary>
    /// 角色编辑：新增（无参数）或修改（传入角色）
    /// </summary>
    public class FormRoleEdit : FormEditBase
    {
        private BllRole bllRole = new BllRole();
        private T_SYS_RoleInfo model;
        /// <summary>
        /// Set only after a successful Add or Update; stays false if the user closes the window
        /// without saving.
        /// </summary>
        private bool isSave = false;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private TextBox txbRoleName;
        private TextBox txbRoleMeo;

        /// <summary>
        /// 新增角色
        /// </summary>
        public FormRoleEdit() : this(null)
        {
        }

        /// <summary>
        /// 修改角色
        /// </summary>
        public FormRoleEdit(T_SYS_RoleInfo role)
        {
            InitializeComponent();
            this.model = role;
            this.Text = model == null ? "添加角色" : "修改角色";
            if (model != null)
            {
                txbRoleName.Text = model.RoleName;
                txbRoleMeo.Text = model.RoleMeo;
            }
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
            if (string.IsNullOrEmpty(txbRoleName.Text.Trim()))
            {
                MsgShow.MsgWarm("角色名称不能为空。", "系统消息");
                return;
            }
            bool result;
            if (model == null)
            {
                // A new role gets a fresh GUID string, is marked not deleted and is tied to the
                // current FC1 value.
                T_SYS_RoleInfo role = new T_SYS_RoleInfo
                {
                    RoleGuid = Guid.NewGuid().ToString(),
                    RoleName = txbRoleName.Text.Trim(),
                    RoleMeo = txbRoleMeo.Text.Trim(),
                    IsDel = false,
                    CreateTime = DateTime.Now,
                    FC = ApplicationData.FC1
                };
                result = bllRole.Add(role);
            }
            else
            {
                // The edits are written onto the caller's role object itself before Update runs.
                model.RoleName = txbRoleName.Text.Trim();
                model.RoleMeo = txbRoleMeo.Text.Trim();
                if (model.CreateTime == null) model.CreateTime = DateTime.Now;
                result = bllRole.Update(model);
            }
            // On failure the dialog stays open with its inputs intact so the user can retry.
            if (!result)
            {
                MsgShow.ShowOperationFail();
                return;
            }
            isSave = true;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.txbRoleName = new TextBox();
            this.txbRoleMeo = new TextBox();
            Label label1 = new Label();
            Label label2 = new Label();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave });
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(420, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            label1.Text = "角色名称";
            label1.TextAlign = ContentAlignment.MiddleRight;
            label1.Location = new Point(20, 56);
            label1.Size = new Size(80, 24);
            this.txbRoleName.Name = "txbRoleName";
            this.txbRoleName.Location = new Point(106, 56);
            this.txbRoleName.Size = new Size(280, 24);
            label2.Text = "备注";
            label2.TextAlign = ContentAlignment.MiddleRight;
            label2.Location = new Point(20, 96);
            label2.Size = new Size(80, 24);
            this.txbRoleMeo.Name = "txbRoleMeo";
            this.txbRoleMeo.Multiline = true;
            this.txbRoleMeo.Location = new Point(106, 96);
            this.txbRoleMeo.Size = new Size(280, 80);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(label1);
            this.Controls.Add(this.txbRoleName);
            this.Controls.Add(label2);
            this.Controls.Add(this.txbRoleMeo);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormRoleEdit";
            this.Text = "角色信息";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
