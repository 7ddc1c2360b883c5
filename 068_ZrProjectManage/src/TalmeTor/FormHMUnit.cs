/*
 * Lets the user pick one unit from a list supplied by the caller; it makes no query of its own.
 * Selecting or double-clicking stores the bound unitInfo2 and closes the form. The static Selected
 * method shows the form modally and returns the choice, or null. Columns are set from
 * CustomKeyAttribute through FormHMContractShare.SetColumns after each bind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Model.TalmeTor;

namespace ZrProjectManage.TalmeTor
{
    /// <summary>
    /// 海迈工程下某一角色的单位选择（列表来自按工程取到的单位）
    /// </summary>
    public class FormHMUnit : Form
    {
        DataGridView dgv = new DataGridView { Name = "dgv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        ToolStrip toolStrip1 = new ToolStrip { Name = "toolStrip1" };
        unitInfo2 selected = null;

        public FormHMUnit(List<unitInfo2> units)
        {
            Text = "单位选择";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(600, 350);
            var tsbSelect = new ToolStripButton("选择") { Name = "tsbSelect" };
            var tsbClose = new ToolStripButton("关闭") { Name = "tsbClose" };
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbSelect, tsbClose });
            Controls.Add(dgv);
            Controls.Add(toolStrip1);
            tsbSelect.Click += (s, e) => select();
            tsbClose.Click += (s, e) => Close();
            dgv.CellDoubleClick += (s, e) => select();
            // The handler is attached before DataSource is set, so it also applies to the first
            // bind.
            dgv.DataBindingComplete += (s, e) => FormHMContractShare.SetColumns(dgv, typeof(unitInfo2));
            // A null list is shown as an empty grid rather than left unbound.
            dgv.DataSource = units ?? new List<unitInfo2>();
        }

        private void select()
        {
            if (dgv.SelectedRows.Count < 1) return;
            selected = dgv.SelectedRows[0].DataBoundItem as unitInfo2;
            Close();
        }

        /// <summary>
        /// 从给定单位中选择一个，未选择返回null
        /// </summary>
        public static unitInfo2 Selected(List<unitInfo2> units)
        {
            FormHMUnit frm = new FormHMUnit(units);
            frm.ShowDialog();
            // Returns null when the form was closed without a selection.
            return frm.selected;
        }
    }
}
