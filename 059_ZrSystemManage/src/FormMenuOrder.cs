/*
 * Lets the user reorder the menus that share one parent. The constructor loads the siblings for
 * FC1 as MenuID-to-MenuName pairs, in the order the query returns them. The up and down buttons
 * move the selected item one place. Save sends the MenuIDs in their on-screen order to
 * SaveMenuOrder, and MyShowDialog reports whether that call succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrSystemManage.BLL;
using ZrUserFormBase;

namespace ZrSystemManage
{
    /// <summary>
    /// 同级菜单排序
    /// </summary>
    public class FormMenuOrder : FormEditBase
    {
        private BllMenu bllMenu = new BllMenu();
        private bool isSave = false;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnUp;
        private ToolStripButton btnDown;
        private ListBox lsbMenu;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentMenuCode">上级菜单编码，顶级菜单为空</param>
        public FormMenuOrder(string parentMenuCode)
        {
            InitializeComponent();
            DataTable dt = bllMenu.GetMenuByParentCode(parentMenuCode, ApplicationData.FC1);
            lsbMenu.DisplayMember = "Value";
            lsbMenu.ValueMember = "Key";
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each item carries its MenuID as Key, so it can be reordered without losing
                    // its ID; the ListBox displays Value.
                    lsbMenu.Items.Add(new KeyValuePair<int, string>(Convert.ToInt32(dr["MenuID"]), dr["MenuName"].ToString()));
                }
            }
            // Selecting the first item lets the move buttons work without a click first.
            if (lsbMenu.Items.Count > 0) lsbMenu.SelectedIndex = 0;
        }

        /// <summary>
        /// ShowDialog 保存了排序返回true
        /// </summary>
        public bool MyShowDialog()
        {
            this.ShowDialog();
            return isSave;
        }

        private void move(int step)
        {
            int i = lsbMenu.SelectedIndex;
            int j = i + step;
            // Out-of-range moves do nothing. For example, index 0 with step -1 gives j = -1, and
            // no selection gives i = -1.
            if (i < 0 || j < 0 || j >= lsbMenu.Items.Count) return;
            object item = lsbMenu.Items[i];
            lsbMenu.Items.RemoveAt(i);
            lsbMenu.Items.Insert(j, item);
            // The moved item stays selected, so repeated clicks keep moving it.
            lsbMenu.SelectedIndex = j;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty list returns without saving, and isSave stays false.
            if (lsbMenu.Items.Count == 0) return;
            List<int> ids = new List<int>();
            // The list order at this point is the new order, so ids[0] is the menu that goes
            // first.
            foreach (KeyValuePair<int, string> item in lsbMenu.Items)
            {
                ids.Add(item.Key);
            }
            if (bllMenu.SaveMenuOrder(ids, ApplicationData.FC1))
            {
                isSave = true;
                this.Close();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.btnUp = new ToolStripButton();
            this.btnDown = new ToolStripButton();
            this.lsbMenu = new ListBox();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnUp, this.btnDown, this.btnSave });
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(360, 36);
            this.btnUp.Name = "btnUp";
            this.btnUp.Text = "上移";
            this.btnUp.Click += (s, e) => move(-1);
            this.btnDown.Name = "btnDown";
            this.btnDown.Text = "下移";
            this.btnDown.Click += (s, e) => move(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.lsbMenu.Name = "lsbMenu";
            this.lsbMenu.Location = new Point(12, 46);
            this.lsbMenu.Size = new Size(336, 300);
            this.lsbMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(360, 360);
            this.Controls.Add(this.lsbMenu);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormMenuOrder";
            this.Text = "菜单排序";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
