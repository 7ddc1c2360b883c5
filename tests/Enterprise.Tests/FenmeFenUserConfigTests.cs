/*
 * Drives the FenmeFenUserConfig forms for the 试验台账 column setup through their private handlers and
 * checks what reaches the database. Before each test, the constructor prepares the shared
 * database: it adds columns, creates the query-table table and seeds one 试验台账 row. The first test
 * ticks columns in FormConfigPublic, saves through its dialogs and reads them back with
 * Helper.GetCustomQueryWhere_Multi. The second edits FormConfigTable's rows and reads one back
 * with BllConfigTable. Both depend on the FC code ZR001ZR matching the seeded rows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrSystemManage.BLL;

namespace Enterprise.Tests
{
    /// <summary>
    /// 037_FenmeFenUserConfig: the common columns of the trial list (公共试验台账, FormConfigPublic
    /// as its menu row opens it) chosen, ordered in FormSortIndex, saved and read back as the lists
    /// apply them, against the stand-in.
    /// </summary>
    public class FenmeFenUserConfigTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test while the
        /// StandInFixture is shared by the class. The folder and paths are assigned before
        /// Runtime.Init is called, and the FC code and user name after it.
        /// </summary>
        public FenmeFenUserConfigTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserName = "管理员";
            var db = Runtime.SQLObbeVik;
            // As 060_TalriDex's steps V20170908, V2019121605 and V20180612 leave them at sign-in.
            db.ExecuteSql("IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_SYS_CustomQueryWhere') AND name='IsMultiTable') ALTER TABLE T_SYS_CustomQueryWhere ADD IsMultiTable bit default(0), LastModifyDateTime datetime, LastModifyUser varchar(20), LastModifyMachineInfo varchar(30)");
            // Created only when no user table of that name exists yet.
            db.ExecuteSql("IF(object_id('T_SYS_CustomQueryTable','U') IS NULL) CREATE TABLE [dbo].[T_SYS_CustomQueryTable] ([RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1), [IsDel] bit NOT NULL DEFAULT ((0)), " +
                "[CreateDateTime] datetime NOT NULL DEFAULT (getdate()), [Classify] nvarchar(20) NULL, [AllTables] nvarchar(200) NULL, [DefaultColumn] nvarchar(200) NULL, [FC] varchar(100) NULL, [CreateTime] datetime NULL)");
            // The row FormConfigPublic is opened for: its AllTables value becomes the two tabs
            // checked below, and its FC matches ApplicationData.FC1. The insert is unconditional,
            // so it runs again for every test.
            db.ExecuteSql("INSERT INTO T_SYS_CustomQueryTable(Classify,AllTables,DefaultColumn,IsDel,FC,CreateTime) VALUES (N'试验台账', N'T_CK_CheckCommonInfo,T_CK_CheckFlowInfo', N'ZrCode,SampleID,ReportID', '0', 'ZR001ZR', getdate())");
        }

        /// <summary>
        /// Calls a private instance event handler by name with a null sender and empty EventArgs,
        /// as a click would. A misspelt name makes GetMethod return null, so the Invoke throws
        /// NullReferenceException. Exceptions raised inside the handler come back wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void click(object o, string handler) =>
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        [Fact]
        public void ChosenColumnsAreOrderedSavedAndAppliedToTheList()
        {
            // The menu row of step V2018061110 (公共试验台账).
            var form = (Form)new BllMenu().loadForm("FenmeFenUserConfig.dll", "FenmeFenUserConfig", "FormConfigPublic", "试验台账");
            form.Show();
            Application.DoEvents();
            var tabs = (TabControl)form.Controls.Find("tabControl1", true).Single();
            // One tab per table named in AllTables, in the order they are listed there.
            Assert.Equal(new[] { "T_CK_CheckCommonInfo", "T_CK_CheckFlowInfo" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            var grid = tabs.TabPages[0].Controls.OfType<DataGridView>().Single();
            // Handlers are given in the order the dialogs are expected to appear. The first two
            // get none; the third clicks btnDown and then btnSave on the dialog it receives.
            using (var d = new ZrPayRecordTests.Dialogs(null, null, f => { click(f, "btnDown_Click"); click(f, "btnSave_Click"); }))
            {
                // Nothing ticked: refused.
                click(form, "btnSave_Click");
                // Each entry is field name, display title and sort number, split on commas:
                // ReportID starts first, SampleID second, ZRCode third.
                foreach (var c in new[] { "ReportID,报告编号,1", "SampleID,样品编号,2", "ZRCode,ZrCode,3" })
                {
                    string[] v = c.Split(',');
                    // Single throws when no row, or more than one, carries the field name, so a
                    // missing column fails here rather than at the assertions.
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["字段名"].Value.ToString() == v[0]);
                    row.Cells["选择"].Value = true;
                    row.Cells["显示标题"].Value = v[1];
                    row.Cells["序号"].Value = int.Parse(v[2]);
                }
                // Only SampleID is marked as a query condition, which makes it the one entry with
                // the '*' suffix below.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["字段名"].Value.ToString() == "SampleID").Cells["查询条件"].Value = true;
                // The required titles are taken when asked; the first row is moved down in the sort dialog.
                click(form, "btnSave_Click");
                // The refusal from the earlier save with nothing ticked comes first, then the
                // required-fields prompt from this save.
                Assert.Equal("请选择要操作的行！", d.Messages[0]);
                Assert.StartsWith("必选的字段:", d.Messages[1]);
            }
            var applied = FenmeFenUserConfig.Helper.GetCustomQueryWhere_Multi("ALL", "试验台账", "ZR001ZR");
            // Worked order: before sorting, ReportID=1, SampleID=2 and ZRCode=3. Moving the first
            // row down swaps the first two, giving SampleID, ReportID, ZRCode. Each entry is the
            // column name, '=', its title, and '*' when IsWhere is set.
            Assert.Equal(new[] { "SampleID=SampleID*", "ReportID=ReportID", "ZRCode=ZrCode" },
                applied.OrderBy(c => c.Index).Select(c => c.CN + "=" + c.HT + (c.IsWhere ? "*" : "")));
            // The save leaves exactly one active multi-table row for code ALL, this classify and
            // this FC.
            Assert.Equal(1, Convert.ToInt32(Runtime.SQLObbeVik.GetSingle("SELECT COUNT(*) FROM T_SYS_CustomQueryWhere WHERE IsDel=0 AND ZrCode='ALL' AND Classify=N'试验台账' AND IsMultiTable=1 AND FC='ZR001ZR'")));
            form.Close();
        }
        [Fact]
        public void QueryTablesAreEditedSavedAndAnEmptySetRefused()
        {
            // The menu row of step V2018061104 (查询对应表设置), CallParams null.
            var form = (Form)new BllMenu().loadForm("FenmeFenUserConfig.dll", "FenmeFenUserConfig", "FormConfigTable", null);
            form.Show();
            Application.DoEvents();
            var grid = (DataGridView)form.Controls.Find("dgvData", true).Single();
            // Re-read on every call, so it reflects the grid after each button. The new-row
            // placeholder is skipped, so an empty grid gives an empty array.
            Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells["Classify"].Value + "|" + r.Cells["AllTables"].Value + "|" + r.Cells["DefaultColumn"].Value).ToArray();
            Assert.Contains("试验台账|T_CK_CheckCommonInfo,T_CK_CheckFlowInfo|ZrCode,SampleID,ReportID", rows());
            // Cells are filled in column order: Classify, AllTables, DefaultColumn.
            grid.Rows.Add("收费台账", "T_CK_CheckCommonInfo,T_CK_CheckFlowInfo", "ZrCode,TrustID 委托编号");
            // Ten null handlers are supplied for the dialogs the saves and deletes may raise.
            using (var d = new ZrPayRecordTests.Dialogs(Enumerable.Repeat<Action<Form>>(null, 10).ToArray()))
            {
                ZrPayRecordTests.Click(form, "btnSave");
                Assert.Contains("收费台账|T_CK_CheckCommonInfo,T_CK_CheckFlowInfo|ZrCode,TrustID 委托编号", rows());
                // Every row removed: nothing is saved.
                while (rows().Length > 0)
                {
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    ZrPayRecordTests.Click(form, "btnDelete");
                }
                ZrPayRecordTests.Click(form, "btnSave");
                // Only the last message is checked, since the earlier saves and deletes may have
                // shown messages too.
                Assert.Equal("没有要保存的数据。", d.Messages.Last());
            }
            // Read after the refused empty save: the row saved earlier is still returned, with
            // Item1 holding the tables and Item2 the default columns.
            var cfg = new FenmeFenUserConfig.BllConfigTable().GetConfigTable("收费台账", "ZR001ZR");
            Assert.Equal("T_CK_CheckCommonInfo,T_CK_CheckFlowInfo", cfg.Item1);
            Assert.Equal("ZrCode,TrustID 委托编号", cfg.Item2);
            form.Close();
        }
    }
}
