/*
 * Lets a role's quick-toolbar buttons be chosen. The constructor builds the grid and the 数量提示
 * choices; Load fills one row per role menu, merged with the saved buttons. Save turns the checked
 * rows into button records and hands them to BllQuickLyTools. Bind depends on the combo items
 * already existing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrQuicklyTools
{
    /// <summary>
    /// 角色的快捷工具栏按钮设定（角色权限窗体的“快捷工具”按钮打开）：勾选角色的菜单，填写按钮文字和按钮上显示的数量提示
    /// </summary>
    public class FormConfig : Form
    {
        private readonly string roleGuid;
        private readonly DataGridView dgvData = new DataGridView();
        private readonly BllQuickLyTools bll = new BllQuickLyTools();

        public FormConfig(string roleGuid)
        {
            this.roleGuid = roleGuid;
            Text = "快捷工具设置";
            Name = "FormConfig";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(640, 480);
            dgvData.Name = "dgvData";
            dgvData.Dock = DockStyle.Fill;
            dgvData.AllowUserToAddRows = false;
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // bind adds rows by position in this column order, and save reads cells by these
            // names; both must change together.
            dgvData.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IsSelected", HeaderText = "选择", FillWeight = 30 });
            dgvData.Columns.Add(new DataGridViewTextBoxColumn { Name = "MenuCode", Visible = false });
            dgvData.Columns.Add(new DataGridViewTextBoxColumn { Name = "MenuName", HeaderText = "菜单", ReadOnly = true });
            dgvData.Columns.Add(new DataGridViewTextBoxColumn { Name = "ShowTips", HeaderText = "按钮文字" });
            var tips = new DataGridViewComboBoxColumn { Name = "DrawNumber", HeaderText = "数量提示" };
            // The empty item lets a row have no count hint, and bind maps unknown saved values to
            // it.
            tips.Items.Add("");
            // Only the first tuple element is used; a null list leaves just the empty choice.
            var items = new BllTipsCount().GetItems().Item1;
            if (items != null) tips.Items.AddRange(items.ToArray());
            dgvData.Columns.Add(tips);
            var btnSave = new Button { Name = "btnSave", Text = "保存", Dock = DockStyle.Bottom, Height = 30 };
            btnSave.Click += (s, e) => save();
            // Mono's combo cell reads the grid's BindingContext as its edit begins; made only then, it
            // rebound the grid, which ended that edit (数量提示 never opened). The form has one first.
            BindingContext = new BindingContext();
            Controls.Add(dgvData);
            Controls.Add(btnSave);
            Load += (s, e) => bind();
        }

        /// <summary>
        /// Doubles single quotes for SQL literals; a null stays null and interpolates as empty
        /// text.
        /// </summary>
        private static string esc(string value) => value?.Replace("'", "''");

        /// <summary>
        /// 角色的菜单（不含文件夹），已设定的按钮勾选在前
        /// </summary>
        private void bind()
        {
            // Rows whose ParentMenuCode is empty or NULL fail the <> test and are left out; the
            // role and company must both match.
            DataTable dt = SQLObbeVik.QueryTable($@"SELECT t1.MenuCode,t1.MenuName FROM T_SYS_Menu t1,T_SYS_Role_Menu t2
                WHERE t1.MenuID=t2.MenuID AND t1.IsDel=0 AND t1.Status=1 AND t1.ParentMenuCode<>'' AND t2.RoleGuid='{esc(roleGuid)}'
                AND t1.FC='{esc(ApplicationData.FC1)}' AND t2.FC=t1.FC ORDER BY t1.OrderId");
            // A null result is treated as no saved buttons, so every row starts unchecked.
            var buttons = bll.GetRoleBtns(roleGuid, ApplicationData.FC1) ?? new List<T_SYS_QuicklyButtons>();
            foreach (DataRow dr in dt.Rows)
            {
                string menuCode = dr["MenuCode"].ToString();
                // If a menu has several saved buttons, only the first one found is used.
                var button = buttons.FirstOrDefault(b => b.MenuCode == menuCode);
                string drawNumber = button?.DrawNumber ?? "";
                // A combo cell whose value is not in its Items list raises a grid DataError, so
                // any unknown hint is reset to "".
                if (!((DataGridViewComboBoxColumn)dgvData.Columns["DrawNumber"]).Items.Contains(drawNumber)) drawNumber = "";
                // Unsaved rows default their button text to the menu name.
                dgvData.Rows.Add(button != null, menuCode, dr["MenuName"].ToString(), button?.ShowTips ?? dr["MenuName"].ToString(), drawNumber);
            }
        }

        private void save()
        {
            // Commits the cell being edited, so text just typed or a box just ticked is counted.
            dgvData.EndEdit();
            var list = new List<T_SYS_QuicklyButtons>();
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                // Convert.ToBoolean treats a null cell value as false, so an empty cell counts as
                // unchecked.
                if (!Convert.ToBoolean(row.Cells["IsSelected"].Value)) continue;
                list.Add(new T_SYS_QuicklyButtons
                {
                    UserCode = "",
                    MenuCode = row.Cells["MenuCode"].Value.ToString(),
                    ShowTips = Convert.ToString(row.Cells["ShowTips"].Value),
                    DrawNumber = Convert.ToString(row.Cells["DrawNumber"].Value),
                    SortIndex = list.Count + 1,
                    FC = ApplicationData.FC1,
                    RoleGuid = roleGuid,
                    IsByRole = true
                });
            }
            // Nothing is saved while no row is checked.
            if (list.Count == 0)
            {
                MsgShow.MsgWarm("请勾选快捷按钮。", "系统消息");
                return;
            }
            // The dialog returns OK only on success; on failure it stays open.
            if (bll.Save(list, true, roleGuid))
            {
                MsgShow.MsgInfo("保存成功。", "系统消息");
                DialogResult = DialogResult.OK;
            }
            else MsgShow.MsgError("保存失败。", "系统消息");
        }
    }
}
