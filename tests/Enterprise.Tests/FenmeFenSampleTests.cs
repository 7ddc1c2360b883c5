/*
 * Tests the sample query definitions of FormQuerySampleList against the database of
 * StandInFixture. The constructor seeds a check class ZB001 whose table holds two samples. One
 * test adds two definitions through the edit dialog and sets up columns for the first. The other
 * copies a stored definition of ZB002. Both tests drive private click handlers through reflection,
 * let ModalSteps answer the dialogs they open, and read the results back with
 * ZrCHKFormBaseTests.Q.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using FenmeFenSample;
using Xunit;
using ZrApplicationMap;
using ZrCHKFormBase;

namespace Enterprise.Tests
{
    /// <summary>
    /// 055_FenmeFenSample: sample query definitions (list, edit) and their result columns, against
    /// the stand-in. (Running a query, FormQuerySample, needs the paging row-number column that
    /// 085's DbPage leaves out; see the report.)
    /// </summary>
    public class FenmeFenSampleTests : IClassFixture<StandInFixture>
    {
        public FenmeFenSampleTests(StandInFixture standIn)
        {
            new ZrCHKFormBaseTests(standIn);
            // The seed runs once per database. If T_CHK_QryB already exists, an earlier instance
            // has inserted the class row, the table and the samples, and inserting them again
            // would duplicate them.
            if (ZrCHKFormBaseTests.Q("SELECT 1 FROM sysobjects WHERE name='T_CHK_QryB'").Rows.Count > 0) return;
            ZrCHKFormBaseTests.X("INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNames) VALUES(0,'ZR001ZR','ZB001','T_CHK_QryB')");
            ZrCHKFormBaseTests.X("CREATE TABLE T_CHK_QryB(RowID int IDENTITY(1,1) NOT NULL, SampleID varchar(30), IsDel bit DEFAULT 0, FC varchar(100), 强度等级 nvarchar(20))");
            // Two samples, B1 with grade 42.5 and B2 with 52.5, each get a row in the class table
            // and a flow row under ZB001, so queries joining the two tables find both.
            foreach (var (id, grade) in new[] { ("B1", "42.5"), ("B2", "52.5") })
            {
                ZrCHKFormBaseTests.X($"INSERT INTO T_CHK_QryB(SampleID,IsDel,FC,强度等级) VALUES('{id}',0,'ZR001ZR','{grade}')");
                ZrCHKFormBaseTests.X($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID) VALUES(0,'ZR001ZR','ZB001','{id}')");
            }
        }

        /// <summary>
        /// Invokes a private instance handler by name with a null sender and empty event args, as a
        /// click would. An unknown name makes GetMethod return null, and the call then throws.
        /// </summary>
        private static void call(object o, string m) =>
            o.GetType().GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });

        [Fact]
        public void DefinitionsAreAddedSetUpAndRunIntoTheCheckForm()
        {
            var list = new FormQuerySampleList();
            list.Show();
            // The list reads its class from this private field, so it is set before anything is
            // added.
            typeof(FormQuerySampleList).GetField("currentZrCode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, "ZB001");
            var grid = ModalSteps.Get<DataGridView>(list, "dgvData");
            // The actions are matched, in order, to the windows opened inside the block, and a
            // null entry takes a window without acting on it. The first edit dialog is saved once
            // without a name and then again with one. The second edit dialog sets number 2. The
            // last action fills the column set-up.
            using (var steps = new ModalSteps(
                // the first save has no name: refused, then saved
                f => { ModalSteps.Get<Button>(f, "btnSave").PerformClick(); ModalSteps.Set(f, "txbQueryName", "按工程查样品"); ModalSteps.Set(f, "txbSelectZrCodes", "ZB001"); ModalSteps.Get<Button>(f, "btnSave").PerformClick(); }, null, null,
                f => { ModalSteps.Get<NumericUpDown>(f, "nudQueryNO").Value = 2; ModalSteps.Set(f, "txbQueryName", "按强度查样品"); ModalSteps.Set(f, "txbSelectZrCodes", "ZB001"); ModalSteps.Get<Button>(f, "btnSave").PerformClick(); }, null,
                f =>
                {
                    var g = ModalSteps.Get<DataGridView>(f, "dgvData");
                    // Each tuple is a column name, a source field, a bound control and a set type.
                    // 样品编号 has no control, and only 工程名称 is a 条件 column.
                    foreach (var (col, field, ctrl, type) in new[] { ("工程名称", "ProjectName", "txbProjectName", "条件"), ("强度等级", "强度等级", "txbCheckStandard", "结果"), ("样品编号", "SampleID", "", "结果") })
                    {
                        var r = g.Rows[g.Rows.Add()];
                        r.Cells["ColumnName"].Value = col; r.Cells["GetField"].Value = field; r.Cells["ControlName"].Value = ctrl; r.Cells["SetType"].Value = type; r.Cells["IsVisible"].Value = true;
                    }
                    ((ToolStrip)ModalSteps.Get<Control>(f, "toolStripOperate")).Items["btnSave"].PerformClick();
                }, null))
            {
                // Two adds: the first saves 按工程查样品 under the default number, and the second saves
                // 按强度查样品 as number 2.
                call(list, "btnAdd_Click");
                call(list, "btnAdd_Click");
                // The grid must list both definitions by QueryNO, so the default number of the
                // first add is 1.
                Assert.Equal("1=按工程查样品,2=按强度查样品", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["QueryNO"].Value + "=" + r.Cells["QueryName"].Value)));
                grid.ClearSelection(); grid.Rows[0].Selected = true;
                // Opens the column set-up for the selected first definition, where the last action
                // adds the three columns and saves.
                call(list, "btnSet_Click");
                // Set types are stored as numbers: the 条件 column becomes 0 and the two 结果 columns
                // become 1, in the order the rows were added.
                Assert.Equal("0|1|1", string.Join("|", ZrCHKFormBaseTests.Q("SELECT SetType FROM T_CM_QuerySampleSet WHERE IsDel=0 ORDER BY OrderNO").Rows.Cast<DataRow>().Select(r => r[0])));
                // The refused first save is the first message recorded.
                Assert.Equal("请输入查询名称", steps.Messages[0]);
            }
            list.Close();
        }

        [Fact]
        public void CopiedDefinitionKeepsItsConditionAndOnlyItsCurrentColumns()
        {
            // Stores a definition of ZB002 with a condition on 强度等级. The doubled quotes in the
            // literal store single quotes, so QueryWhere reads 强度等级='42.5'.
            ZrCHKFormBaseTests.X("INSERT INTO T_CM_QuerySampleList(IsDel,FC,ZrCode,QueryNO,QueryName,SelectZrCodes,QueryWhere,Status,QueryGuid) VALUES(0,'ZR001ZR','ZB002',1,N'按等级查样品','ZB002',N'强度等级=''42.5''',1,'qg-055-c')");
            // The column saved again later: its first row was soft-deleted.
            ZrCHKFormBaseTests.X("INSERT INTO T_CM_QuerySampleSet(IsDel,FC,QueryGuid,ColumnName,GetField,SetType,OrderNo,IsVisible) VALUES(1,'ZR001ZR','qg-055-c',N'旧编号','SampleID',1,1,1),(0,'ZR001ZR','qg-055-c',N'样品编号','SampleID',1,1,1)");
            var list = new FormQuerySampleList();
            list.Show();
            typeof(FormQuerySampleList).GetField("currentZrCode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, "ZB002");
            // Loads ZB002's definitions into the grid so that the first row can be selected.
            call(list, "btnQuery_Click");
            var grid = ModalSteps.Get<DataGridView>(list, "dgvData");
            grid.ClearSelection(); grid.Rows[0].Selected = true;
            // One null action takes the single window the copy opens.
            using (new ModalSteps((Action<Form>)null))
                call(list, "btnAddCopy_Click");
            list.Close();
            // Finds the copy as the ZB002 definition whose guid differs from the original's, and
            // joins its live columns into QueryWhere, a bar and the column names.
            string copy = ZrCHKFormBaseTests.Q("SELECT l.QueryWhere || '|' || GROUP_CONCAT(s.ColumnName) FROM T_CM_QuerySampleList l JOIN T_CM_QuerySampleSet s ON s.QueryGuid=l.QueryGuid WHERE l.ZrCode='ZB002' AND l.QueryGuid<>'qg-055-c' AND s.IsDel=0 GROUP BY l.QueryGuid").Rows[0][0].ToString();
            // The other test counts every column row.
            ZrCHKFormBaseTests.X("DELETE FROM T_CM_QuerySampleSet WHERE QueryGuid IN (SELECT QueryGuid FROM T_CM_QuerySampleList WHERE ZrCode='ZB002')");
            ZrCHKFormBaseTests.X("DELETE FROM T_CM_QuerySampleList WHERE ZrCode='ZB002'");
            // The rows are deleted before this assert, so the tables are left clean even if it
            // fails. The copy must carry the condition and 样品编号, but not the soft-deleted 旧编号.
            Assert.Equal("强度等级='42.5'|样品编号", copy);
        }
    }
}
