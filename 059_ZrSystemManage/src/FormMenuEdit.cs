/*
 * Dialog for adding a child menu under a given parent, or for editing an existing menu. The
 * constructor fills the fields, and on add it places the new menu last by giving it order number
 * count + 1. On save a new menu gets its code from GetMaxMenuCode, its parent code, FC1 and a
 * creation time. After a successful Add, the form reads back the database-generated MenuID by that
 * code. ShowDialogResult returns the saved entity, or null when nothing was saved.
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
    /// 菜单编辑
    /// </summary>
    public class FormMenuEdit : FormEditBase
    {
        private BllMenu bllMenu = new BllMenu();
        private bool isAdd;
        /// <summary>
        /// 新增时为上级菜单（根节点为null），修改时为菜单本身
        /// </summary>
        private T_SYS_Menu menu;
        /// <summary>
        /// Stays null unless a save succeeds, so null from ShowDialogResult means cancelled or
        /// failed.
        /// </summary>
        private T_SYS_Menu result = null;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private TextBox txbParentName;
        private TextBox txbMenuName;
        private TextBox txbDllName;
        private TextBox txbFrmNameSapce;
        private TextBox txbFrmName;
        private TextBox txbMenuParamter;
        private TextBox txbMenuButton;
        private NumericUpDown numOrderId;
        private CheckBox ckbStatus;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isAdd">true:在menu下新增子菜单；false:修改menu</param>
        /// <param name="menu">新增时为上级菜单，修改时为当前菜单</param>
        /// <param name="parentName">上级菜单名称</param>
        /// <param name="count">同级菜单数，新增时排在最后</param>
        public FormMenuEdit(bool isAdd, T_SYS_Menu menu, string parentName, int count)
        {
            InitializeComponent();
            this.isAdd = isAdd;
            this.menu = menu;
            txbParentName.Text = parentName;
            if (isAdd)
            {
                this.Text = "添加菜单";
                // With 3 existing siblings the new menu gets order number 4. A count of 9999 or
                // more would exceed numOrderId.Maximum, and the NumericUpDown setter throws.
                numOrderId.Value = count + 1;
                ckbStatus.Checked = true;
                return;
            }
            this.Text = "修改菜单";
            txbMenuName.Text = menu.MenuName;
            txbDllName.Text = menu.DllName;
            txbFrmNameSapce.Text = menu.FrmNameSapce;
            txbFrmName.Text = menu.FrmName;
            txbMenuParamter.Text = menu.MenuParamter;
            txbMenuButton.Text = menu.MenuButton;
            // NumericUpDown throws on values below its Minimum, which is 0 by default, so a
            // negative OrderId is shown as 0.
            numOrderId.Value = Math.Max(0, menu.OrderId);
            ckbStatus.Checked = menu.Status == 1;
        }

        /// <summary>
        /// ShowDialog 返回保存后的菜单，未保存返回null
        /// </summary>
        public T_SYS_Menu ShowDialogResult()
        {
            this.ShowDialog();
            return result;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txbMenuName.Text.Trim()))
            {
                MsgShow.MsgWarm("菜单名称不能为空。", "系统消息");
                return;
            }
            // In edit mode the caller's menu object is changed directly, so its fields hold the
            // new values even if Update then fails.
            T_SYS_Menu m = isAdd ? new T_SYS_Menu() : menu;
            if (isAdd)
            {
                m.MenuCode = bllMenu.GetMaxMenuCode(ApplicationData.FC1);
                // A null parent means a top-level menu, stored with an empty ParentMenuCode.
                m.ParentMenuCode = menu == null ? "" : menu.MenuCode;
                m.FC = ApplicationData.FC1;
                m.CreateTime = DateTime.Now;
            }
            m.MenuName = txbMenuName.Text.Trim();
            m.DllName = txbDllName.Text.Trim();
            m.FrmNameSapce = txbFrmNameSapce.Text.Trim();
            m.FrmName = txbFrmName.Text.Trim();
            m.MenuParamter = txbMenuParamter.Text.Trim();
            m.MenuButton = txbMenuButton.Text.Trim();
            m.OrderId = (int)numOrderId.Value;
            m.Status = ckbStatus.Checked ? 1 : 0;
            // Gives menus that were stored without a creation time one on their next edit.
            if (m.CreateTime == null) m.CreateTime = DateTime.Now;

            bool ok;
            if (isAdd)
            {
                ok = bllMenu.Add(m) > 0;
                // 新菜单的ID由数据库生成，按编码取回
                if (ok) m.MenuID = bllMenu.GetMenuIDByMenuCode(m.MenuCode, ApplicationData.FC1);
            }
            else
            {
                ok = bllMenu.Update(m);
            }
            if (!ok)
            {
                MsgShow.ShowOperationFail();
                return;
            }
            result = m;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.txbParentName = new TextBox();
            this.txbMenuName = new TextBox();
            this.txbDllName = new TextBox();
            this.txbFrmNameSapce = new TextBox();
            this.txbFrmName = new TextBox();
            this.txbMenuParamter = new TextBox();
            this.txbMenuButton = new TextBox();
            this.numOrderId = new NumericUpDown();
            this.ckbStatus = new CheckBox();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave });
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(460, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.txbParentName.ReadOnly = true;
            this.numOrderId.Maximum = 9999;
            this.ckbStatus.Text = "有效";
            this.ckbStatus.AutoSize = true;
            Control[] inputs = { txbParentName, txbMenuName, txbDllName, txbFrmNameSapce, txbFrmName, txbMenuParamter, txbMenuButton, numOrderId };
            string[] captions = { "上级菜单", "菜单名称", "DLL文件", "命名空间", "窗体名称", "窗体参数", "菜单按钮", "排序" };
            string[] names = { "txbParentName", "txbMenuName", "txbDllName", "txbFrmNameSapce", "txbFrmName", "txbMenuParamter", "txbMenuButton", "numOrderId" };
            for (int i = 0; i < inputs.Length; i++)
            {
                int y = 50 + i * 36;
                this.Controls.Add(new Label { Text = captions[i], TextAlign = ContentAlignment.MiddleRight, Location = new Point(20, y), Size = new Size(80, 24) });
                inputs[i].Name = names[i];
                inputs[i].Location = new Point(106, y);
                inputs[i].Size = new Size(320, 24);
                this.Controls.Add(inputs[i]);
            }
            this.numOrderId.Size = new Size(100, 24);
            this.ckbStatus.Name = "ckbStatus";
            this.ckbStatus.Location = new Point(230, 50 + 7 * 36);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(460, 350);
            this.Controls.Add(this.ckbStatus);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormMenuEdit";
            this.Text = "菜单信息";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
