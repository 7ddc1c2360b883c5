/*
 * Lists the contract sections of one project, fetched through TalmeTorHelper for FC1 and filtered
 * by section name. Selecting or double-clicking stores the bound contractInfo and closes the form.
 * The static Selected method shows the form modally and returns that choice, or null if none was
 * made. After every bind, column headers, visibility and widths are reapplied from
 * CustomKeyAttribute; FormHMUnit reuses SetColumns for the same job.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Model.Attributes;
using BRARITOR.Model.TalmeTor;
using ZrApplicationMap;
using ZrCommon;

namespace ZrProjectManage.TalmeTor
{
    /// <summary>
    /// 海迈工程的合同段选择
    /// </summary>
    public class FormHMContractShare : Form
    {
        readonly string projectId;
        DataGridView dgv = new DataGridView { Name = "dgv", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        ToolStrip toolStrip1 = new ToolStrip { Name = "toolStrip1" };
        Panel panel1 = new Panel { Dock = DockStyle.Top, Height = 34 };
        TextBox txbcontractName = new TextBox { Left = 80, Top = 6, Width = 200 };
        /// <summary>
        /// Stays null unless a row is chosen, so closing the form any other way returns null.
        /// </summary>
        contractInfo selected = null;

        public FormHMContractShare(string projectId)
        {
            this.projectId = projectId;
            Text = "合同段选择";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(700, 400);
            var tsbSelect = new ToolStripButton("选择") { Name = "tsbSelect" };
            var tsbClose = new ToolStripButton("关闭") { Name = "tsbClose" };
            var btnquery = new Button { Text = "查询", Left = 290, Top = 5, Width = 70 };
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbSelect, tsbClose });
            panel1.Controls.AddRange(new Control[] { new Label { Text = "合同段名称", Left = 8, Top = 9, Width = 70 }, txbcontractName, btnquery });
            Controls.Add(dgv);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            tsbSelect.Click += (s, e) => select();
            tsbClose.Click += (s, e) => Close();
            btnquery.Click += (s, e) => query();
            dgv.CellDoubleClick += (s, e) => select();
            // Runs after every rebind, so each query result gets the same headers and widths.
            dgv.DataBindingComplete += (s, e) => SetColumns(dgv, typeof(contractInfo));
            query();
        }

        private void query()
        {
            // Only the first page of at most 100 rows is requested, so matches beyond 100 are not
            // listed.
            var result = TalmeTorHelper.GetInstance(ApplicationData.FC1).get_contractPageList(new contractFilter
            {
                page = 1,
                size = 100,
                @params = new contractFilterInfo { projectId = projectId, contractName = txbcontractName.Text }
            });
            // A null result or null data leaves the grid showing its previous rows.
            if (result != null && result.data != null) dgv.DataSource = result.data.rows;
        }

        private void select()
        {
            if (dgv.SelectedRows.Count < 1) return;
            // The as cast gives null if the row is not a contractInfo, so Selected may still
            // return null.
            selected = dgv.SelectedRows[0].DataBoundItem as contractInfo;
            Close();
        }

        /// <summary>
        /// 列标题、显示与宽度取自属性上的 CustomKeyAttribute
        /// </summary>
        internal static void SetColumns(DataGridView dgv, Type type)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                PropertyInfo pe = type.GetProperty(col.Name);
                var info = pe == null ? null : pe.GetCustomAttributes(typeof(CustomKeyAttribute), false).Cast<CustomKeyAttribute>().FirstOrDefault();
                if (info == null) continue;
                col.HeaderText = info.CustomKeyName;
                col.Visible = info.Visible;
                // A width of 0 is treated as unset and becomes 100 px.
                col.Width = info.ColumnWidth == 0 ? 100 : info.ColumnWidth;
            }
        }

        /// <summary>
        /// 选择工程下的合同段，未选择返回null
        /// </summary>
        public static contractInfo Selected(string projectId)
        {
            FormHMContractShare frm = new FormHMContractShare(projectId);
            // ShowDialog blocks until the form closes, so selected holds the final choice.
            frm.ShowDialog();
            return frm.selected;
        }
    }
}
