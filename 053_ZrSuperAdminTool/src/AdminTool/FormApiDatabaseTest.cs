/*
 * Tests a database reached through the application's web service. The typed service address builds
 * a DBWebApi, and its TestConnect and QueryTable calls are timed with a Stopwatch. Both public
 * methods catch every exception and report it on the status label, so neither throws into the
 * button handlers. The address box is filled in with the runtime's own address only when the
 * runtime connects through the web API.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.DB;

namespace ZrSuperAdminTool.AdminTool
{
    /// <summary>
    /// 经应用服务（Web API）测试数据库：测试服务地址的连接，并经该服务执行查询语句，显示结果与用时。
    /// </summary>
    public class FormApiDatabaseTest : Form
    {
        readonly TextBox txbAddress = new TextBox { Name = "txbAddress", Dock = DockStyle.Fill };
        readonly Button btnTest = new Button { Name = "btnTest", Text = "测试连接", Dock = DockStyle.Right, Width = 90 };
        readonly TextBox txbSql = new TextBox { Name = "txbSql", Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Top, Height = 90, Text = "SELECT GETDATE()" };
        readonly Button btnQuery = new Button { Name = "btnQuery", Text = "执行查询", Dock = DockStyle.Top, Height = 28 };
        readonly Label lblResult = new Label { Name = "lblResult", Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
        readonly DataGridView dgvData = new DataGridView { Name = "dgvData", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public FormApiDatabaseTest()
        {
            Text = "数据库测试（Web API）";
            Size = new Size(760, 520);
            var top = new Panel { Dock = DockStyle.Top, Height = 26 };
            top.Controls.Add(txbAddress);
            top.Controls.Add(btnTest);
            top.Controls.Add(new Label { Text = "服务地址", Dock = DockStyle.Left, Width = 60, TextAlign = ContentAlignment.MiddleLeft });
            // Docking follows reverse add order: lblResult, added last, takes the bottom edge
            // first. The address bar then takes the top, the SQL box and the query button stack
            // under it, and the grid fills what is left.
            Controls.Add(dgvData);
            Controls.Add(btnQuery);
            Controls.Add(txbSql);
            Controls.Add(top);
            Controls.Add(lblResult);

            if (BRARITOR.Runtime.DBConnInfo.DBConnClassify == DBConnClassify.WebApi)
                txbAddress.Text = BRARITOR.Runtime.DBConnInfo.DBAddress;

            btnTest.Click += (s, e) => TestConnect();
            btnQuery.Click += (s, e) => Query();
        }

        DBWebApi getApi()
        {
            // Built fresh on each call from the current text, with trailing slashes cut: "abc//"
            // becomes "abc".
            return new DBWebApi() { BaseAdress = txbAddress.Text.Trim().TrimEnd('/') };
        }

        /// <summary>
        /// 测试服务地址的连接，返回并显示结果
        /// </summary>
        public string TestConnect()
        {
            var sw = Stopwatch.StartNew();
            string error;
            try
            {
                // A null return counts as success; any other string, or the message of a thrown
                // exception, is the failure reason.
                error = getApi().TestConnect();
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            // The elapsed time is shown only on success.
            lblResult.Text = error == null ? $"连接成功，用时 {sw.ElapsedMilliseconds} 毫秒。" : "连接失败：" + error;
            return lblResult.Text;
        }

        /// <summary>
        /// 经服务执行查询，结果显示在表格中
        /// </summary>
        public DataTable Query()
        {
            var sw = Stopwatch.StartNew();
            try
            {
                // The SQL goes as typed, without trimming; a null table is reported as 0 rows.
                DataTable dt = getApi().QueryTable(txbSql.Text);
                dgvData.DataSource = dt;
                lblResult.Text = $"查询完成：{(dt == null ? 0 : dt.Rows.Count)} 行，用时 {sw.ElapsedMilliseconds} 毫秒。";
                return dt;
            }
            catch (Exception ex)
            {
                lblResult.Text = "查询失败：" + ex.Message;
                // Null tells a caller that the query failed; the grid keeps whatever it showed
                // before.
                return null;
            }
        }
    }
}
