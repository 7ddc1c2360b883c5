using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.SystemExtendFunction;
using Xunit;
using ZrApplicationMap;
using PageInfo = ZrDbComponent.PageInfo;
using WinFormPager = ZrDbComponent.WinFormPager;
using ZrUserFormBase;

namespace Enterprise.Tests
{
    /// <summary>
    /// Answers the modal forms a call opens: message boxes get OK (their text is kept), a save
    /// dialog is saved under the name it proposes.
    /// </summary>
    internal sealed class FormAnswers : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks only while messages are pumped, as a modal dialog's own loop
        /// does, so it can answer dialogs that block the calling test.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 150 };
        /// <summary>
        /// One entry is added per modal form seen on each tick, so a form still open on the next
        /// tick is recorded again.
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        public FormAnswers()
        {
            timer.Tick += (s, e) =>
            {
                // ToList snapshots the open forms first, because answering one closes it and would
                // change OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // When the form has a private field named msgbox_text, its value is recorded;
                    // any other form contributes its caption.
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                    // The whole control tree is searched because the button may sit inside nested
                    // containers; a form with no button whose text is exactly "Save" is closed
                    // with OK instead.
                    var save = all(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                    if (save != null) save.PerformClick();
                    else f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Depth first, parent before children: each child is yielded, then all of its descendants.
        /// </summary>
        private static IEnumerable<Control> all(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in all(x)) yield return y;
            }
        }

        public void Dispose() => timer.Dispose();
    }

    /// <summary>
    /// 031_ZrUserFormBase: the list base screen's paging query and export, and its grid binding.
    /// </summary>
    public class ZrUserFormBaseTests : IClassFixture<StandInFixture>, IDisposable
    {
        /// <summary>
        /// A paged list screen built as the program's are: a query box bound to Enter, a pager.
        /// </summary>
        private class PagedList : FormListBase, IQueryPaging
        {
            /// <summary>
            /// AllowUserToAddRows is off so the grid holds only bound rows, which the row
            /// assertions rely on.
            /// </summary>
            public readonly DataGridView Grid = new DataGridView { Name = "dgvData", Dock = DockStyle.Fill, AllowUserToAddRows = false };
            public readonly WinFormPager Pager = new WinFormPager { Dock = DockStyle.Bottom };
            public readonly TextBox Key = new TextBox { Dock = DockStyle.Top };

            public PagedList()
            {
                Controls.Add(Grid);
                Controls.Add(Key);
                Controls.Add(Pager);
                // The test relies on Enter in Key leading to SerachData, which fills the grid.
                BindingEnterEvent(new List<Control> { Key });
            }

            /// <summary>
            /// With "v" typed, P1, P2, P4 and P5 match and P3 (value x3) does not, giving four
            /// records over two-row pages.
            /// </summary>
            public PageInfo GetPageInfo() => new PageInfo
            {
                TableName = "T_SYS_SystemConfig",
                SelectFields = "RowID,ConfigKey,ConfigValue",
                Where = "WHERE ConfigKey LIKE 'P%' AND ConfigValue LIKE '%" + Key.Text + "%'",
                OrderByFields = "ORDER BY ConfigKey",
                OnePageCount = 2
            };

            protected override void SerachData()
            {
                // The pager is given this query before GetPageData fetches, so the grid receives
                // the query's first page.
                Pager.Initial(GetPageInfo());
                Grid.DataSource = Pager.GetPageData();
            }
        }

        private readonly StandInFixture standIn;
        // The export writes beside the current folder; the fixture's folder goes when it is disposed.
        private readonly string currentDirectory = Environment.CurrentDirectory;

        /// <summary>
        /// Puts back the folder captured at construction, which the first test changes.
        /// </summary>
        public void Dispose() => Environment.CurrentDirectory = currentDirectory;

        public ZrUserFormBaseTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            // Logging is set up from the test assembly's folder, with any trailing slash removed,
            // before Runtime.Init.
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // Both startup paths are set before Runtime.Init so it initialises against the
            // fixture's folder.
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            // Matches the FC written into the seeded rows.
            ApplicationData.FC1 = "ZR001ZR";
        }

        [Fact]
        public void ListScreenQueriesByPageAndExportsEveryRowInGridOrder()
        {
            // Each "key,value" pair is split into the two inserted columns.
            foreach (var v in new[] { "P1,v1", "P2,v2", "P3,x3", "P4,v4", "P5,v5" })
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_SYS_SystemConfig (ConfigKey,ConfigValue,FC) VALUES ('{v.Split(',')[0]}','{v.Split(',')[1]}','ZR001ZR')");
            Environment.CurrentDirectory = standIn.Folder;
            using (var form = new PagedList())
            using (var answers = new FormAnswers())
            {
                // Showing the form creates the control handles, which the grid needs before it can
                // bind rows.
                form.Show();
                form.Key.Text = "v";
                // OnKeyDown is protected, so it is invoked through reflection to raise KeyDown on
                // the box as a Return press would.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Key, new object[] { new KeyEventArgs(Keys.Return) });
                // Ordered by ConfigKey with two rows per page, the first page holds P1 and P2.
                Assert.Equal(new object[] { "P1", "P2" }, form.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ConfigKey"].Value));
                // RecordCount covers every match, not only the page shown.
                Assert.Equal(4, form.Pager.RecordCount);

                Helper.DGV_HideColumn(form.Grid, "RowID");
                Helper.DGV_HideColumn(form.Grid, "RowNumber"); // the paging column, hidden as FormQuerySample does
                // A descending sort on ConfigKey, as a header click sets it, which should put P5
                // first in the export.
                form.DataGridViewOrderColumnInfo = new BRARITOR.Model.DataGridViewOrderColumn { ColumnName = "ConfigKey", OrderBy = "DESC" };
                // FormAnswers closes the dialogs this opens; the "参数" prefix is what the file
                // search below looks for.
                Helper.ExportForPageinfo(form, form.Grid, "参数");

                // Mono's save dialog opens in the folder it last used: the newest export wherever it went.
                string file = new[] { standIn.Folder, AppDomain.CurrentDomain.BaseDirectory, Path.GetTempPath(), Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) }
                    .SelectMany(d => { try { return Directory.GetFiles(d, "参数-*.xlsx", SearchOption.AllDirectories); } catch (IOException) { return new string[0]; } catch (UnauthorizedAccessException) { return new string[0]; } })
                    .OrderByDescending(File.GetLastWriteTimeUtc).First();
                // Row 0 is the header; LastRowNum is zero-based, so 4 means the header plus four
                // data rows.
                var sheet = NPOI.SS.UserModel.WorkbookFactory.Create(file).GetSheetAt(0);
                // Joins a row's cells with commas for comparison.
                Func<int, string> row = i => string.Join(",", sheet.GetRow(i).Cells.Select(c => c.StringCellValue));
                // All four rows, not only the page shown, sorted by the clicked header; the hidden
                // RowID is left out.
                Assert.Equal(4, sheet.LastRowNum);
                Assert.Equal("ConfigKey,ConfigValue", row(0));
                // Descending order puts P5 on the first data row and P1 on the last.
                Assert.Contains("P5", row(1));
                Assert.Contains("P1", row(4));
            }
        }

        [Fact]
        public void GridBindingKeepsDesignerColumnsAndFormatsValues()
        {
            using (var form = new FormListBase())
            {
                // The grid is named dgvData like the list screen's grid.
                var grid = new DataGridView { Name = "dgvData", AllowUserToAddRows = false };
                grid.Columns.Add("ConfigKey", "名称");
                grid.Columns.Add("CreateDate", "日期");
                // This column has no source column in the table, so its cell stays null.
                grid.Columns.Add("Missing", "无");
                form.Controls.Add(grid);
                var other = new DataGridView { Name = "dgvOther" };
                form.Controls.Add(other);
                // Only grid is registered, with a formatter that wraps ConfigKey values in
                // brackets.
                form.SetDataGridViewBinding(grid, (column, value) => column == "ConfigKey" ? "[" + value + "]" : value);

                var dt = new DataTable();
                // Extra is in the table but not in the grid, and binding must not add it as a
                // column.
                dt.Columns.Add("Extra");
                dt.Columns.Add("ConfigKey");
                dt.Columns.Add("CreateDate", typeof(DateTime));
                dt.Rows.Add("x", "K1", new DateTime(2026, 5, 4, 13, 20, 0));
                form.DataGridViewBinding(grid, dt);
                // Binding the unregistered grid is expected to change nothing.
                form.DataGridViewBinding(other, dt);

                // The designer columns survive binding in their order, with no table columns
                // added.
                Assert.Equal(new[] { "ConfigKey", "CreateDate", "Missing" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal("[K1]", grid.Rows[0].Cells["ConfigKey"].Value);
                // A column named ...Date is shown as a date and skips the formatter.
                Assert.Equal(dt.Rows[0]["CreateDate"].ObjectToDateString(), grid.Rows[0].Cells["CreateDate"].Value);
                Assert.Null(grid.Rows[0].Cells["Missing"].Value);
                // A grid never registered is left alone.
                Assert.Equal(0, other.Columns.Count);
            }
        }
    }
}
