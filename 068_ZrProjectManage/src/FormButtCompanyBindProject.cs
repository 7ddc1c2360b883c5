/*
 * Binds projects to one partner company. The right grid is loaded once with the projects already
 * bound; the left grid is re-queried on demand. moveRows copies rows between the two DataTables
 * and records pending changes in two GUID lists. queryProject uses those lists to hide rows
 * already moved, and save sends both lists in a single call. Nothing reaches the database until
 * Save is clicked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrProjectManage
{
    /// <summary>
    /// 对接单位绑定工程：左边为未绑定本单位的工程，右边为已绑定的工程
    /// </summary>
    public class FormButtCompanyBindProject : Form
    {
        readonly string buttCompanyId;
        readonly string buttCompanyName;
        BllButtCompany bllButtCompany = new BllButtCompany();
        /// <summary>
        /// GUIDs moved to the bound side but not yet saved. A GUID is never in both lists, because
        /// moving it back removes it here instead of adding it to the other list.
        /// </summary>
        List<string> projectGuidsAppend = new List<string>();
        /// <summary>
        /// GUIDs moved off the bound side, waiting to be unbound on save.
        /// </summary>
        List<string> projectGuidsRemove = new List<string>();
        TextBox txbProjectName = new TextBox { Left = 70, Top = 8, Width = 200 };
        Button btnQuery = new Button { Text = "查询", Left = 280, Top = 7, Width = 70 };
        DataGridView dgvProject = new DataGridView { Name = "dgvProject" }, dgvBind = new DataGridView { Name = "dgvBind" };
        Button btnAppend = new Button { Name = "btnAppend", Text = ">>" }, btnRemove = new Button { Name = "btnRemove", Text = "<<" }, btnSave = new Button { Name = "btnSave", Text = "保存" };

        public FormButtCompanyBindProject(string buttCompanyId, string buttCompanyName)
        {
            this.buttCompanyId = buttCompanyId;
            this.buttCompanyName = buttCompanyName;
            Text = "绑定工程-" + buttCompanyName;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(900, 500);
            foreach (var dgv in new[] { dgvProject, dgvBind })
            {
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.RowHeadersVisible = false;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            dgvProject.SetBounds(10, 40, 410, 410);
            dgvBind.SetBounds(480, 40, 410, 410);
            btnAppend.SetBounds(430, 180, 40, 30);
            btnRemove.SetBounds(430, 220, 40, 30);
            btnSave.SetBounds(810, 460, 80, 28);
            Controls.AddRange(new Control[] { new Label { Text = "工程名称", Left = 10, Top = 11, Width = 60 }, txbProjectName, btnQuery, dgvProject, dgvBind, btnAppend, btnRemove, btnSave });
            btnQuery.Click += (s, e) => queryProject();
            btnAppend.Click += (s, e) => moveRows(dgvProject, dgvBind, projectGuidsAppend, projectGuidsRemove);
            btnRemove.Click += (s, e) => moveRows(dgvBind, dgvProject, projectGuidsRemove, projectGuidsAppend);
            btnSave.Click += btnSave_Click;

            // Loaded only once, so a later search refreshes only the left grid and unsaved moves
            // to the right survive it.
            dgvBind.DataSource = bllButtCompany.QueryAlreadyBindProject(buttCompanyId, ApplicationData.FC1);
            queryProject();
        }

        private void queryProject()
        {
            // Selects non-deleted projects with no child projects in the current FC that are
            // either unbound or bound to a different company. Every value goes through esc before
            // being placed inside the quotes.
            string where = string.Format(" WHERE FC='{0}' AND IsDel=0 AND ChildProjectCount=0 AND (ButtCompanyId IS NULL OR ButtCompanyId<>'{1}')",
                esc(ApplicationData.FC1), esc(buttCompanyId));
            if (txbProjectName.Text.Trim().Length > 0)
                where += string.Format(" AND ProjectName LIKE '%{0}%'", esc(txbProjectName.Text.Trim()));
            var dt = bllButtCompany.QueryProject(buttCompanyId, ApplicationData.FC1, where);
            // 已移到右边但未保存的工程不再列出
            foreach (var row in dt.Rows.Cast<DataRow>().Where(r => projectGuidsAppend.Contains(r["ProjectGuid"].ToString())).ToList())
                dt.Rows.Remove(row);
            dgvProject.DataSource = dt;
        }

        static string esc(string v)
        {
            // Doubles each single quote so the value stays inside its SQL string literal; for
            // example, O'Neil becomes O''Neil. Null becomes an empty string.
            return (v ?? "").Replace("'", "''");
        }

        /// <summary>
        /// 把选中的工程从一边移到另一边，并记下要绑定/解绑的工程
        /// </summary>
        private void moveRows(DataGridView from, DataGridView to, List<string> addTo, List<string> undoFrom)
        {
            var src = from.DataSource as DataTable;
            var dst = to.DataSource as DataTable;
            // If either grid is not bound to a DataTable, nothing is moved.
            if (src == null || dst == null) return;
            foreach (DataGridViewRow r in from.SelectedRows)
            {
                var row = ((DataRowView)r.DataBoundItem).Row;
                string guid = row["ProjectGuid"].ToString();
                // Moving a GUID back cancels its pending opposite change. For example, moving P
                // right gives append=[P]. Moving P back left removes it from append; Remove
                // returns true, so P is not added to remove and nothing is saved for it.
                if (!undoFrom.Remove(guid)) addTo.Add(guid);
                var n = dst.NewRow();
                // Only columns that both tables share are copied; any other column keeps the new
                // row's default.
                foreach (DataColumn c in dst.Columns)
                    if (src.Columns.Contains(c.ColumnName)) n[c.ColumnName] = row[c.ColumnName];
                dst.Rows.Add(n);
                // Removing the DataRow also drops it from the source grid.
                src.Rows.Remove(row);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no pending changes, no call is made and the form stays open.
            if (projectGuidsAppend.Count == 0 && projectGuidsRemove.Count == 0) return;
            bool b = bllButtCompany.SaveBindProject(buttCompanyId, buttCompanyName, ApplicationData.FC1, projectGuidsAppend, projectGuidsRemove);
            ZrUserFormBase.Helper.ShowOperateResult(b);
            // The form closes only on success, so a failed save can be retried with the same
            // pending lists.
            if (b) Close();
        }
    }
}
