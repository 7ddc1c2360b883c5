/*
 * The list holds the visible column objects sorted by DisplayIndex, the up and down buttons
 * reorder them, and Save hands the complete name order to Helper.SaveDisplayIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrUserFormBase.DGV_Index
{
    /// <summary>
    /// 编辑 DataGridView 列的显示顺序：the visible columns are listed by their header text in the
    /// order shown; 上移/下移 move the selected one, 保存 applies the order to the grid and keeps it
    /// for the next binding (Helper.GetDisplayIndex).
    /// </summary>
    public class FormSort : FormEditBase
    {
        private readonly DataGridView dgv;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnUp;
        private ToolStripButton btnDown;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;
        private ListBox lstColumns;

        public FormSort(DataGridView dgv)
        {
            this.dgv = dgv;
            InitializeComponent();
            // The list holds the columns themselves, shown by their header text.
            lstColumns.DisplayMember = "HeaderText";
            foreach (var column in dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
            {
                lstColumns.Items.Add(column);
            }
            if (lstColumns.Items.Count > 0) lstColumns.SelectedIndex = 0;
        }

        private void move(int step)
        {
            int i = lstColumns.SelectedIndex;
            // Does nothing when nothing is selected or the move would leave the list. For example,
            // index 2 with step -1 lands at index 1 and stays selected.
            if (i < 0 || i + step < 0 || i + step >= lstColumns.Items.Count) return;
            var item = lstColumns.Items[i];
            lstColumns.Items.RemoveAt(i);
            lstColumns.Items.Insert(i + step, item);
            lstColumns.SelectedIndex = i + step;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Hidden columns are not listed; they follow the visible ones in their present order.
            var names = lstColumns.Items.Cast<DataGridViewColumn>().Select(c => c.Name).ToList();
            // Example: visible A,B reordered to B,A, with hidden H, gives B,A,H.
            names.AddRange(dgv.Columns.Cast<DataGridViewColumn>().Where(c => !c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Name));
            Helper.SaveDisplayIndex(dgv, names);
            MsgTips.Show("操作成功.", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnUp = new ToolStripButton();
            this.btnDown = new ToolStripButton();
            this.btnSave = new ToolStripButton();
            this.btnCancel = new ToolStripButton();
            this.lstColumns = new ListBox();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnUp, this.btnDown, this.btnSave, this.btnCancel });
            this.toolStripOperate.Name = "toolStripOperate";
            this.btnUp.Name = "btnUp";
            this.btnUp.Text = "上移";
            this.btnUp.Click += (s, e) => move(-1);
            this.btnDown.Name = "btnDown";
            this.btnDown.Text = "下移";
            this.btnDown.Click += (s, e) => move(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += (s, e) => Close();
            this.lstColumns.Dock = DockStyle.Fill;
            this.lstColumns.IntegralHeight = false;
            this.lstColumns.Name = "lstColumns";
            this.ClientSize = new System.Drawing.Size(300, 420);
            this.Controls.Add(this.lstColumns);
            this.Controls.Add(this.toolStripOperate);
            this.Name = "FormSort";
            this.Text = "列显示顺序";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
