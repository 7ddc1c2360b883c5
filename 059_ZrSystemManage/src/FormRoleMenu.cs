/*
 * Lets a user pick a role in the grid and set which menus and menu buttons it may use by ticking a
 * checkbox tree. The tree is built once from all menus: menu nodes carry their T_SYS_Menu in Tag,
 * and a menu without submenus gets one untagged child per comma-separated entry of its MenuButton.
 * Clicking a role loads its rows into roleMenus and re-ticks the tree; Save walks the ticked nodes
 * into listRoleMenu and hands it to BllMenu.SaveRoleMenu. The grid is bound before the tree is
 * built, and Load replays a cell click so a role already selected at start gets its ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using BRARITOR.Base.CommonFunctions;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base;
using ZrUserFormBase;
using System.Reflection;
using System.IO;
using ZrApplicationMap;

namespace ZrSystemManage
{
    public partial class FormRoleMenu : FormListBase
    {
        BllMenu BllMenu = new BllMenu();
        BllRole BllRole = new BllRole();
        /// <summary>
        /// Every menu the tree is built from; AddChildNode filters it by parent code at each level.
        /// </summary>
        IList<T_SYS_Menu> allMenus;
        /// <summary>
        /// Menu rows granted to the role last loaded; while it is null, SetRoleMenuCheck clears
        /// every tick.
        /// </summary>
        IList<T_SYS_Menu> roleMenus;
        TreeNode treenode_select = new TreeNode();
        /// <summary>
        /// Collects the rows for one save; btnSave_Click replaces it before each walk so earlier
        /// saves leave nothing behind.
        /// </summary>
        List<T_SYS_Role_Menu> listRoleMenu = new List<T_SYS_Role_Menu>();
        public FormRoleMenu()
        {
            InitializeComponent();
            this.SetDataGridViewBinding(dgvData, null);
            bindRole();
            GetTreeNodeContent();
            // Runs once the form loads, after the grid is bound and the tree built; the null
            // arguments make the handler read the selected row instead of a clicked one.
            this.Load += (s, e) => this.dgvData_CellClick(null, null);
        }

        private void GetTreeNodeContent()
        {
            this.TreeViewMode.Nodes.Clear();          
            allMenus = BllMenu.GetMenus(0,ApplicationData.FC1,1);
            // Root menus are only those whose ParentMenuCode equals the empty string passed here.
            AddChildNode("", null);
        }
        /// <summary>
        /// Recursively attaches the menus whose ParentMenuCode matches parentCode, ordered by
        /// OrderId, under parentNode or at the tree root when it is null, then descends by each
        /// MenuCode. A menu with no child menus instead gets one untagged node per comma-separated
        /// MenuButton entry, so a node holds either only menu children or only button children;
        /// e.g. MenuButton "Add,Delete" yields nodes Add and Delete. A root menu with no child
        /// menus gets no button nodes.
        /// </summary>
        private void AddChildNode(string parentCode, TreeNode parentNode)
        {
            IEnumerable<T_SYS_Menu> m = allMenus.Where(v => v.ParentMenuCode == parentCode).OrderBy(v => v.OrderId);
            //有二级菜单
            if (m != null && m.Count() > 0)
            {
                List<T_SYS_Menu> lst = m.ToList();
                for (int i = 0; i < lst.Count; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = lst[i].MenuName;
                    node.Tag = lst[i];
                    if (parentNode == null)
                    {
                        this.TreeViewMode.Nodes.Add(node);
                    }
                    else
                    {
                        parentNode.Nodes.Add(node);
                    }
                    AddChildNode(lst[i].MenuCode, node);
                }
            }
            else
            {
                if (parentNode != null && !string.IsNullOrEmpty((parentNode.Tag as T_SYS_Menu).MenuButton))
                {
                    var arrButton = (parentNode.Tag as T_SYS_Menu).MenuButton.Split(',');
                    if (arrButton != null && arrButton.Count() > 0)
                    {
                        for (int i = 0; i < arrButton.Count(); i++)
                        {
                            TreeNode node = new TreeNode();
                            node.Text = arrButton[i];
                            node.Checked = false;
                            parentNode.Nodes.Add(node);
                        }
                    }
                }
            }
        }  
       
        #region //绑定角色
        /// <summary>
        /// Reloads the role grid for the current FC with an empty filter; called at start and after
        /// each add, edit or delete.
        /// </summary>
        private void bindRole()
        {
            DataTable dt = this.BllRole.Query("", ApplicationData.FC1);
            this.DataGridViewBinding(this.dgvData, dt, true);
        }
        #endregion
        #region //菜单打勾
        /// <summary>
        /// Recursively sets ticks from roleMenus: a tagged menu node is ticked when roleMenus has a
        /// row with its MenuID above zero, and an untagged button node when its parent menu's row
        /// lists its text. These ticks come from code, so AfterCheck sees a non-mouse action and
        /// does not cascade them.
        /// </summary>
        private void SetRoleMenuCheck(TreeNode ParentNode, TreeNodeCollection Nodes)
        {

            foreach (TreeNode CurrentNode in Nodes)
            {
                if (roleMenus == null)
                {
                    CurrentNode.Checked = false;
                    SetRoleMenuCheck(CurrentNode, CurrentNode.Nodes);
                }
                else
                {
                    if (CurrentNode.Tag != null)
                    {
                        int MenuID = (CurrentNode.Tag as T_SYS_Menu).MenuID;
                        var temp = roleMenus.FirstOrDefault(p => p.MenuID == MenuID);
                        if (temp != null && temp.MenuID > 0)
                        {
                            CurrentNode.Checked = true;
                        }
                        else
                        {
                            CurrentNode.Checked = false;
                        }
                        SetRoleMenuCheck(CurrentNode, CurrentNode.Nodes);
                    }
                    else
                    {
                        // ParentNode is the menu a button node hangs under; roots always carry a
                        // Tag, so the null ParentNode passed for them is never read here.
                        T_SYS_Menu fInfo = ParentNode.Tag as T_SYS_Menu;
                        T_SYS_Menu temp = roleMenus.FirstOrDefault(p => p.MenuID == fInfo.MenuID);
                        // The stored button text is split on commas and matched entry by entry.
                        if (temp != null && temp.MenuButton.Split(',').Contains(CurrentNode.Text))
                        {
                            CurrentNode.Checked = true;
                        }
                        else
                        {
                            CurrentNode.Checked = false;
                        }
                    }
                }
            }
        }
        #endregion

        #region 保存按钮
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count > 0)
            {
                listRoleMenu = new List<T_SYS_Role_Menu>();
                // The role key comes from the RoleGuid cell of the first selected row.
                string RoleGuid = Extend.ObjectToString(this.dgvData.SelectedRows[0].Cells["RoleGuid"].Value);
                foreach (TreeNode RootNode in TreeViewMode.Nodes)
                {
                    getTreeMenuCheck(RoleGuid, RootNode);
                }

                // The collected list is handed over with the role key, and only the Boolean result
                // decides which message is shown.
                if (this.BllMenu.SaveRoleMenu(RoleGuid, listRoleMenu))
                {
                    MsgShow.ShowOperationSuccess();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
            else
            {
                MsgShow.MsgInfo("请选择角色", "系统消息");
            }
        }
        /// <summary>
        /// Appends a row for CurrentNode when it is ticked, and nothing for it or its subtree when
        /// it is not. A ticked menu whose first child is a menu gets a row with an empty MenuButton
        /// and its children are walked; any other ticked node gets one row whose MenuButton joins
        /// its ticked button texts. Checking only the first child works because AddChildNode never
        /// mixes menu and button children.
        /// </summary>
        private void getTreeMenuCheck(string roleGuid, TreeNode CurrentNode)
        {
            T_SYS_Role_Menu RoleMenu = new T_SYS_Role_Menu();         
            T_SYS_Menu menu = CurrentNode.Tag as T_SYS_Menu;
            
            if (CurrentNode.Tag != null && CurrentNode.Nodes.Count > 0 && CurrentNode.Nodes[0].Tag != null && CurrentNode.Checked == true)
            {
                RoleMenu.MenuID = menu.MenuID;
                RoleMenu.RoleGuid = roleGuid;
                RoleMenu.MenuButton = "";
                RoleMenu.FC = ApplicationData.FC1;
                listRoleMenu.Add(RoleMenu);
                foreach (TreeNode node in CurrentNode.Nodes)
                {
                    getTreeMenuCheck(roleGuid, node);
                }
            }
            else if (CurrentNode.Checked == true)
            {
                string butten = "";
                foreach (TreeNode node in CurrentNode.Nodes)
                {
                    if (node.Checked == true)
                    {
                        butten += node.Text + ",";
                    }
                }
                RoleMenu.FC = ApplicationData.FC1;
                RoleMenu.MenuID = menu.MenuID;
                RoleMenu.RoleGuid = roleGuid;
                // Ticked Add and Delete build "Add,Delete," and the trim leaves "Add,Delete"; with
                // no ticked buttons the value is empty.
                RoleMenu.MenuButton = butten.TrimEnd(',');
                listRoleMenu.Add(RoleMenu);
            }
        }
        #endregion
        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click reads its own row: Mono raises CellClick before it moves the selection.
            // Load passes no event and reads the selected row.
            DataGridViewRow row = e != null && e.RowIndex >= 0 ? this.dgvData.Rows[e.RowIndex]
                : this.dgvData.SelectedRows.Count > 0 ? this.dgvData.SelectedRows[0] : null;
            // A header click has RowIndex -1 and also falls back to the selected row.
            if (row != null)
            {
                string RoleGuid = Extend.ObjectToString(row.Cells["RoleGuid"].Value);
                // Replaces roleMenus with this role's rows and re-ticks the whole tree, so ticks
                // left from another role are overwritten.
                roleMenus = BllMenu.GetMenuByRoleGuid(RoleGuid, ApplicationData.FC1);
                SetRoleMenuCheck(null, this.TreeViewMode.Nodes);
            }
        }
        /// <summary>
        /// Only mouse ticks cascade: ticking a node ticks all its ancestors, and ticking or
        /// unticking a node with children copies its state to every descendant, while unticking a
        /// child leaves its parents ticked. The Checked changes made by the helpers raise
        /// AfterCheck again with a non-mouse action, so they do not cascade a second time.
        /// </summary>
        private void TreeViewMode_AfterCheck(object sender, TreeViewEventArgs e)
        {
            //获取当前操作为鼠标作用结果
            if (e.Action == TreeViewAction.ByMouse)
            {
                //如果节点被选中，则同时选中其所有上级节点
                if (e.Node.Parent != null
                    && e.Node.Checked == true)
                {
                    setParentCheck(e.Node);
                }
                if (e.Node.Nodes.Count > 0)
                {
                    setChildCheck(e.Node);
                }
            }
        }
        /// <summary>
        /// Depth-first copy of CurrentNode's state to all descendants, e.g. unticking a menu
        /// unticks each of its button nodes.
        /// </summary>
        private void setChildCheck(TreeNode CurrentNode)
        {
            if (CurrentNode.Nodes.Count > 0)
            {
                for (int i = 0; i < CurrentNode.Nodes.Count; i++)
                {
                    CurrentNode.Nodes[i].Checked = CurrentNode.Checked;//子节点与父节点状态一致
                    setChildCheck(CurrentNode.Nodes[i]);
                }
            }
        }

        /// <summary>
        /// Walks up from a ticked node, ticking each parent up to the root.
        /// </summary>
        private void setParentCheck(TreeNode CurrentNode)
        {
            if (CurrentNode.Parent != null
                && CurrentNode.Checked == true)
            {
                CurrentNode.Parent.Checked = true;
                setParentCheck(CurrentNode.Parent);
            }
        }

        #region 表格操作
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormRoleEdit form = new FormRoleEdit();
            // The grid is reloaded only when ShowDialogResult returns true.
            if (form.ShowDialogResult())
            {
                bindRole();               
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // The role model is mapped from the grid's current row and handed to the edit dialog.
            var dataModel = new DTOAutoMapper<T_SYS_RoleInfo>().DataGridViewRow2Model(this.dgvData.CurrentRow, null);
            FormRoleEdit form = new FormRoleEdit(dataModel);
            if (form.ShowDialogResult())
            {
                bindRole();               
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            if (MsgShow.ShowComfirmToDelete())
            {
                BllRole bll = new BllRole();
                // Deletes by the selected RoleGuid within the current FC and reloads the grid only
                // when the delete reports success.
                if (bll.Delete(Extend.ObjectToString(this.dgvData.SelectedRows[0].Cells["RoleGuid"].Value), ApplicationData.FC1))
                {
                    bindRole();
                }
            }
        }
        #endregion

        private void FormRoleMenu_Load(object sender, EventArgs e)
        {
       
        }

        private void btnQuickTool_Click(object sender, EventArgs e)
        {
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            //快捷工具配置表所对应菜单属于哪个角色
            string RoleGuid = Extend.ObjectToString(this.dgvData.SelectedRows[0].Cells["RoleGuid"].Value);
            // Loads ZrQuicklyTools.dll from the startup folder at run time, creates its
            // ZrQuicklyTools.FormConfig with the role key as the only constructor argument and
            // shows it modally. A missing file makes LoadFrom throw; a missing type leaves t null
            // and makes CreateInstance throw.
            string ModuleCodesPath = Path.Combine(ApplicationData.StartupPath, "ZrQuicklyTools.dll");

            Assembly asm = Assembly.LoadFrom(ModuleCodesPath);
            Type t = asm.GetType("ZrQuicklyTools.FormConfig");
            List<object> objList = new List<object>();
            objList.Add(RoleGuid);
            Form form = (Form)Activator.CreateInstance(t, objList.ToArray());
            form.ShowDialog();
        }
    }
}
