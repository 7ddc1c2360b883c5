/*
 * Loads all menu records for ApplicationData.FC1 into the allMenus cache and builds a tree under
 * one root node, linking each record to the one whose MenuCode equals its ParentMenuCode. Adding
 * and editing open FormMenuEdit and, when a menu comes back, rebuild only the affected parent's
 * children from the cache. Deleting removes the record from the database, the cache and the tree.
 * Reordering and refreshing button names reload the whole tree from the server. Every rebuild
 * reads allMenus, so changes must reach the cache before AddChildNode runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;
using ZrUserFormBase;
using ZrApplicationMap;
using System.Linq;

namespace ZrSystemManage
{
    public class FormMenu : FormListBase
    {
        private BllMenu BllMenu = new BllMenu();
        /// <summary>
        /// Shared cache of menu records: filled by getTreeNodeContent, read by AddChildNode, and
        /// changed by AddMenu and btnDelete_Click.
        /// </summary>
        private IList<T_SYS_Menu> allMenus;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnUpdate;
        private ToolStripButton btnDelete;
        private ToolStripButton btnAdd;
        private ToolStripButton btnOrder;
        private TreeView tvMenu;
        private ToolStripButton btnGetButton;
        private IContainer components = null;

        public FormMenu()
        {
            InitializeComponent();
        }

        private void FormMenu_Load(object sender, EventArgs e)
        {
            getTreeNodeContent();
        }

        private void getTreeNodeContent()
        {
            // Full rebuild: clears the tree and reloads the cache, so any unsaved changes to the
            // cache are discarded.
            tvMenu.Nodes.Clear();
            allMenus = BllMenu.GetMenus(0, ApplicationData.FC1, -1);
            tvMenu.Nodes.Add(new TreeNode("系统菜单"));
            // Top-level menus have an empty ParentMenuCode, and the root node has no Tag, which
            // later code uses to tell the root apart.
            AddChildNode("", tvMenu.Nodes[0]);
            if (tvMenu.Nodes.Count > 0)
            {
                // ExpandAll followed by Toggle on each first-level node leaves the root open and
                // its first-level menus collapsed.
                tvMenu.Nodes[0].ExpandAll();
                foreach (TreeNode treeNode in tvMenu.Nodes[0].Nodes)
                {
                    treeNode.Toggle();
                }
            }
        }

        /// <summary>
        /// Recursive, depth first: a menu with code "01" and parent "" goes under the root, and a
        /// menu whose parent is "01" goes under it. Siblings are ordered by OrderId.
        /// </summary>
        private void AddChildNode(string parentCode, TreeNode parentNode)
        {
            var childs = from v in allMenus
                         where v.ParentMenuCode == parentCode
                         orderby v.OrderId
                         select v;
            if (childs != null && childs.Count() > 0)
            {
                List<T_SYS_Menu> list = childs.ToList();
                for (int i = 0; i < list.Count(); i++)
                {
                    TreeNode newTreeNode = new TreeNode()
                    {
                        Text = list[i].MenuName,
                        Tag = list[i],
                        ForeColor = list[i].Status == 1 ? Color.Black : Color.Gray
                    };
                    parentNode.Nodes.Add(newTreeNode);
                    AddChildNode(list[i].MenuCode, newTreeNode);
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The root may be selected here, which is how top-level menus are added.
            if (tvMenu.SelectedNode == null)
            {
                MsgShow.MsgError("请选择上级菜单.", "系统消息");
                return;
            }
            AddMenu(tvMenu.SelectedNode);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The root node has no Parent and no menu Tag, so it cannot be edited or deleted.
            if (tvMenu.SelectedNode == null || tvMenu.SelectedNode.Parent == null)
                return;
            TreeNode parentNode = tvMenu.SelectedNode.Parent;
            FormMenuEdit form = new FormMenuEdit(false, tvMenu.SelectedNode.Tag as T_SYS_Menu, parentNode.Text, parentNode.Nodes.Count);
            T_SYS_Menu menu = form.ShowDialogResult();
            if (menu != null)
            {
                // Rebuilds the edited node and its siblings from the cache. A root parent maps to
                // the empty parent code.
                parentNode.Nodes.Clear();
                AddChildNode(parentNode.Tag == null ? "" : (parentNode.Tag as T_SYS_Menu).MenuCode, parentNode);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (tvMenu.SelectedNode == null || tvMenu.SelectedNode.Parent == null)
                return;
            if (MsgShow.ShowComfirmToDelete())
            {
                int menuID = (tvMenu.SelectedNode.Tag as T_SYS_Menu).MenuID;
                if (BllMenu.Delete(menuID, ApplicationData.FC1))
                {
                    // Dropping the record from the cache keeps later rebuilds from showing it
                    // again. Removing the tree node also removes its child nodes from the view.
                    T_SYS_Menu menu = allMenus.Where(v => v.MenuID == menuID).FirstOrDefault();
                    allMenus.Remove(menu);
                    tvMenu.SelectedNode.Parent.Nodes.Remove(tvMenu.SelectedNode);
                    MsgShow.ShowOperationSuccess();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }

        /// <summary>
        /// The new menu becomes a child of parentNode. The parent's Tag is passed as the parent
        /// menu, or null when the parent is the root.
        /// </summary>
        private void AddMenu(TreeNode parentNode)
        {
            if (parentNode == null)
                return;
            FormMenuEdit form = new FormMenuEdit(true, parentNode.Tag as T_SYS_Menu, parentNode.Text, parentNode.Nodes.Count);
            T_SYS_Menu menu = form.ShowDialogResult();
            if (menu != null)
            {
                // The returned menu must be in the cache before the rebuild, or its node will not
                // appear.
                allMenus.Add(menu);
                parentNode.Nodes.Clear();
                AddChildNode(parentNode.Tag == null ? "" : (parentNode.Tag as T_SYS_Menu).MenuCode, parentNode);
            }
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Sends the selected menu's own code, so its children are ordered. With the root or
            // nothing selected, the empty code selects the top-level menus.
            string parentMenuCode = "";
            if (tvMenu.SelectedNode != null && tvMenu.SelectedNode.Parent != null)
            {
                parentMenuCode = (tvMenu.SelectedNode.Tag as T_SYS_Menu).MenuCode;
            }
            FormMenuOrder formMenuOrder = new FormMenuOrder(parentMenuCode);
            if (formMenuOrder.MyShowDialog())
            {
                getTreeNodeContent();
            }
        }

        /// <summary>
        /// For each enabled menu with a DLL, namespace and form name, creates the form and looks in
        /// all nested controls for one named "toolStripOperate". It then joins that toolbar's
        /// button texts with commas; buttons "增加" and "修改" give "增加,修改".
        /// </summary>
        private void btnGetButton_Click(object sender, EventArgs e)
        {
            if (!MsgShow.ShowComfirm("重新获取所有菜单的按钮"))
                return;
            // The loading indicator is created before the loop and hidden on each path after it.
            BRARITOR.Base.CommonFunctions.Loading loading = new Loading(base.Handle);
            Dictionary<string, string> dicmenuButtons = new Dictionary<string, string>();
            foreach (var item in allMenus)
            {
                if (item.Status == 1 && !string.IsNullOrEmpty(item.DllName) && !string.IsNullOrEmpty(item.FrmName) && !string.IsNullOrEmpty(item.FrmNameSapce))
                {
                    object objfrm = BllMenu.loadForm(item.DllName, item.FrmNameSapce, item.FrmName, item.MenuParamter);
                    if (objfrm != null && objfrm is Form)
                    {
                        Form frm = (Form)objfrm;
                        Control[] conts = frm.Controls.Find("toolStripOperate", true);
                        if (conts != null && conts.Count() > 0)
                        {
                            ToolStrip toolStrip = (ToolStrip)conts[0];
                            string buttonname = "";
                            foreach (var obj in toolStrip.Items)
                            {
                                if (obj is ToolStripButton)
                                {
                                    buttonname += ((ToolStripButton)obj).Text + ",";
                                }
                            }
                            buttonname = buttonname.TrimEnd(',');
                            // Only the first result for each MenuCode is kept.
                            if (!dicmenuButtons.ContainsKey(item.MenuCode))
                            {
                                dicmenuButtons.Add(item.MenuCode, buttonname);
                            }
                        }
                    }
                }
            }
            // If no menu gives button names, nothing is sent to the server and the tree is not
            // reloaded.
            if (dicmenuButtons.Count > 0)
            {
                if (BllMenu.UpdateButtonName(dicmenuButtons, ApplicationData.FC1))
                {
                    loading.HideLoading();
                    MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
                    getTreeNodeContent();
                }
                else
                {
                    loading.HideLoading();
                    MsgShow.ShowOperationFail();
                }
            }
            else
            {
                loading.HideLoading();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnUpdate = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.btnOrder = new ToolStripButton();
            this.tvMenu = new TreeView();
            this.btnGetButton = new ToolStripButton();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.btnUpdate,
            this.btnDelete,
            this.btnOrder,
            this.btnGetButton});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(742, 39);
            this.toolStripOperate.TabIndex = 50;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(44, 36);
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.ImageTransparentColor = Color.Magenta;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(44, 36);
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(44, 36);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.ImageTransparentColor = Color.Magenta;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new Size(44, 36);
            this.btnOrder.Text = "排序";
            this.btnOrder.Click += new EventHandler(this.btnOrder_Click);
            // 
            // tvMenu
            // 
            this.tvMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvMenu.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tvMenu.ItemHeight = 22;
            this.tvMenu.Location = new Point(12, 54);
            this.tvMenu.Name = "tvMenu";
            this.tvMenu.Size = new Size(718, 386);
            this.tvMenu.TabIndex = 51;
            // 
            // btnGetButton
            // 
            this.btnGetButton.ImageTransparentColor = Color.Magenta;
            this.btnGetButton.Name = "btnGetButton";
            this.btnGetButton.Size = new Size(76, 36);
            this.btnGetButton.Text = "获取按钮";
            this.btnGetButton.Click += new EventHandler(this.btnGetButton_Click);
            // 
            // FormMenu
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(742, 453);
            this.Controls.Add(this.tvMenu);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormMenu";
            this.Text = "系统菜单设置";
            this.Load += new EventHandler(this.FormMenu_Load);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
