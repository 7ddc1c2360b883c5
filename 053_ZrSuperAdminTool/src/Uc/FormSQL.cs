/*
 * Runs typed SQL against the current database through SQLObbeVik.QueryTable, binds the result to
 * the grid and shows the row count in the title. Errors appear in a message box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;

namespace ZrSuperAdminTool.Uc
{
    /// <summary>
    /// 查询窗口：对当前数据库执行输入的查询语句，结果显示在表格中。
    /// </summary>
    public class FormSQL : Form
    {
        readonly TextBox txbSql = new TextBox { Name = "txbSql", Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Top, Height = 120 };
        readonly DataGridView dgvData = new DataGridView { Name = "dgvData", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        readonly Button btnQuery = new Button { Name = "btnQuery", Text = "执行(F5)", Dock = DockStyle.Top, Height = 28 };

        public FormSQL()
        {
            Text = "查询窗口";
            Size = new Size(800, 560);
            // KeyPreview lets the form see F5 before the focused text box does, so F5 runs the
            // query from anywhere in the window.
            KeyPreview = true;
            Controls.Add(dgvData);
            Controls.Add(btnQuery);
            Controls.Add(txbSql);
            btnQuery.Click += (s, e) => query();
            KeyDown += (s, e) => { if (e.KeyCode == Keys.F5) query(); };
        }

        void query()
        {
            // When text is selected, only the selection runs: with two statements typed, selecting
            // the second runs just that one.
            string sql = txbSql.SelectionLength > 0 ? txbSql.SelectedText : txbSql.Text;
            // Blank input does nothing and shows no message.
            if (string.IsNullOrWhiteSpace(sql)) return;
            try
            {
                DataTable dt = SQLObbeVik.QueryTable(sql);
                // Back to the first column, as 052 FormSampleList: Mono's grid paints a result without
                // rows (a table without columns) from the column it was scrolled to, and throws.
                if (dgvData.RowCount > 0) dgvData.CurrentCell = dgvData[0, 0];
                dgvData.DataSource = dt;
                Text = string.Format("查询窗口 - {0} 行", dt == null ? 0 : dt.Rows.Count);
            }
            catch (Exception ex)
            {
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }
    }
}
