/*
 * Sets which test categories a department or role may use for each step, for all users under it.
 * The grid lists departments or roles, the combo lists step names, and the checked list holds
 * every category code. A change of grid row or step reloads the checks from the stored permission.
 * Save writes the full checked set for that row and step. The same key pair from currentKey, and
 * otherInfoType, are passed to both the load and the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZrApplicationMap;

namespace ZrCodePermission
{
    /// <summary>
    /// 按部门（或角色）配置检测项目权限：选中一行和一个权限名称（检测步骤），勾选检测项目后保存，
    /// 同时写给该部门（角色）下的每个用户。
    /// </summary>
    public class FormZrCodePermissionConfigByOtherInfor : Form
    {
        private readonly BllZrCodePermission bll = new BllZrCodePermission();
        private readonly string otherInfoType;
        private readonly bool isDepartment;
        private DataGridView dgvInfo;
        private ComboBox cmbPermissionName;
        private CheckedListBox clbZrCode;
        private Button btnSave;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="otherInfoType">配置类别，如“部门”、“部门负责人”；不含“部门”时按角色配置</param>
        public FormZrCodePermissionConfigByOtherInfor(string otherInfoType)
        {
            this.otherInfoType = otherInfoType;
            // Any type containing 部门, e.g. "部门负责人", uses department data; everything else uses
            // roles.
            this.isDepartment = otherInfoType.Contains("部门");
            InitializeComponent();
            dgvInfo.DataSource = isDepartment ? bll.GetDepartmentInfo(ApplicationData.FC1) : bll.GetRoleInfo(ApplicationData.FC1);
            DataTable steps = bll.GetAllSteps(ApplicationData.FC1);
            if (steps != null)
                cmbPermissionName.Items.AddRange(steps.Rows.Cast<DataRow>().Select(r => (object)r[0].ToString()).ToArray());
            DataTable codes = bll.GetZrCodes(ApplicationData.FC1);
            if (codes != null)
                clbZrCode.Items.AddRange(codes.Rows.Cast<DataRow>().Select(r => (object)r[0].ToString()).ToArray());
            // Selected before the change handlers are attached below, so this selection does not
            // itself load any checks.
            if (cmbPermissionName.Items.Count > 0) cmbPermissionName.SelectedIndex = 0;
            dgvInfo.SelectionChanged += (s, e) => loadPermission();
            cmbPermissionName.SelectedIndexChanged += (s, e) => loadPermission();
        }

        /// <summary>
        /// 当前行的键：部门为RowID与部门名称（用户的Department保存名称），角色为RoleID
        /// </summary>
        private Tuple<string, string> currentKey()
        {
            if (dgvInfo.CurrentRow == null) return null;
            string id = dgvInfo.CurrentRow.Cells[0].Value.ToString();
            // Department rows give (RowID, name) and role rows give (RoleID, RoleID), so the save
            // always receives two values.
            return new Tuple<string, string>(id, isDepartment ? dgvInfo.CurrentRow.Cells[1].Value.ToString() : id);
        }

        private void loadPermission()
        {
            var key = currentKey();
            // With no row or no step, the list is null and every box is cleared.
            List<string> list = key == null || cmbPermissionName.Text == "" ? null
                : bll.GetPermissionListByOtherInfor(key.Item1, cmbPermissionName.Text, ApplicationData.FC1, key.Item2, otherInfoType);
            for (int i = 0; i < clbZrCode.Items.Count; i++)
                clbZrCode.SetItemChecked(i, list != null && list.Contains(clbZrCode.Items[i].ToString()));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var key = currentKey();
            if (key == null || cmbPermissionName.Text == "")
            {
                MessageBox.Show("请选择" + (isDepartment ? "部门" : "角色") + "和权限名称。", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The whole checked set is saved, so an unchecked code is removed from the permission.
            List<string> list = clbZrCode.CheckedItems.Cast<object>().Select(i => i.ToString()).ToList();
            bool ok = bll.SavePermissionByOtherInfor(key.Item1, cmbPermissionName.Text, list, ApplicationData.FC1, key.Item2, otherInfoType);
            MessageBox.Show(ok ? "操作成功。" : "操作失败。", "系统消息", MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private void InitializeComponent()
        {
            this.dgvInfo = new DataGridView();
            this.cmbPermissionName = new ComboBox();
            this.clbZrCode = new CheckedListBox();
            this.btnSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.SuspendLayout();
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.ReadOnly = true;
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.Location = new Point(12, 12);
            this.dgvInfo.Size = new Size(360, 400);
            this.dgvInfo.Name = "dgvInfo";
            this.cmbPermissionName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPermissionName.Location = new Point(384, 12);
            this.cmbPermissionName.Size = new Size(240, 24);
            this.cmbPermissionName.Name = "cmbPermissionName";
            this.clbZrCode.CheckOnClick = true;
            this.clbZrCode.Location = new Point(384, 44);
            this.clbZrCode.Size = new Size(240, 330);
            this.clbZrCode.Name = "clbZrCode";
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(549, 382);
            this.btnSave.Size = new Size(75, 30);
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.ClientSize = new Size(636, 424);
            this.Controls.Add(this.dgvInfo);
            this.Controls.Add(this.cmbPermissionName);
            this.Controls.Add(this.clbZrCode);
            this.Controls.Add(this.btnSave);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "检测项目权限配置";
            this.Name = "FormZrCodePermissionConfigByOtherInfor";
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
