/*
 * Exercises ZrDbComponent's ModelSave, DbPage and WinFormPager against the table T_Test_ZrDb,
 * which the constructor creates when it is missing. The save and query helpers fix the table name
 * and the paging query that every test uses. addRows fills rows through SaveForSQL before the
 * paging tests read them back. Each test keeps to its own FC value, so the counts it asserts come
 * only from the rows it added itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using ZrApplicationMap;
using ZrDbComponent;

namespace Enterprise.Tests
{
    /// <summary>
    /// The paging query, the pager and the model save of ZrDbComponent against the stand-in.
    /// </summary>
    public class ZrDbComponentTests : IClassFixture<StandInFixture>
    {
        public class TDept
        {
            public int RowID { get; set; }
            public string DeptName { get; set; }
            public string Leader { get; set; }
            public bool IsVirtual { get; set; }
            public DateTime CreateDateTime { get; set; }
            public string FC { get; set; }
        }

        public ZrDbComponentTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            BRARITOR.Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            BRARITOR.Runtime.Init();
            // The existence check lets every test instance run the constructor without the CREATE
            // failing on a table made earlier. RowID and CreateDateTime get their values from the
            // table's identity and default.
            if (!BRARITOR.Runtime.SQLObbeVik.TableExists("T_Test_ZrDb"))
                BRARITOR.Runtime.SQLObbeVik.ExecuteSql("CREATE TABLE T_Test_ZrDb (RowID int IDENTITY(1,1) PRIMARY KEY, DeptName nvarchar(50), Leader nvarchar(50), IsVirtual bit NOT NULL DEFAULT ((0)), CreateDateTime datetime NULL DEFAULT (getdate()), FC varchar(20))");
        }

        private static ModelSave<TDept> save(ModelSaveInfo<TDept> info)
        {
            info.Table = "T_Test_ZrDb";
            return new ModelSave<TDept> { modelSaveInfo = info };
        }

        private static PageInfo query(string fc)
        {
            // SelectFields and JoinSelectOrderByFields use the alias a from TableName, while
            // OrderByFields names the bare column. SelectFieldsForHeadText renames the returned
            // columns, which the page test checks as RowID, 部门 and 负责人. With OnePageCount at 10,
            // 25 rows make three pages.
            return new PageInfo
            {
                TableName = "T_Test_ZrDb a",
                SelectFields = "a.RowID,a.DeptName,a.Leader,a.IsVirtual",
                SelectFieldsForHeadText = "RowID,DeptName 部门,Leader 负责人",
                JoinSelectOrderByFields = "ORDER BY a.RowID DESC",
                OrderByFields = "ORDER BY RowID DESC",
                Where = "WHERE a.FC='" + fc + "'",
                OnePageCount = 10,
            };
        }

        private static void addRows(string fc, int count)
        {
            var list = new List<TDept>();
            // Names run from 部门1 to 部门count, and every third row (i = 3, 6, 9, ...) is virtual, so
            // 25 rows give 8 virtual rows and 17 plain ones.
            for (int i = 1; i <= count; i++) list.Add(new TDept { DeptName = "部门" + i, Leader = "L" + i, IsVirtual = i % 3 == 0, FC = fc });
            // SaveForSQL only builds the statements. Item1 reports success, with Item2 as its
            // message, and Item3 must hold one statement per model before ExecuteSqlTran runs them
            // and returns a positive result.
            var sql = save(new ModelSaveInfo<TDept> { IsAdd = true, listModel = list, listField = new List<string> { "DeptName", "Leader", "IsVirtual", "FC" } }).SaveForSQL();
            Assert.True(sql.Item1, sql.Item2);
            Assert.Equal(count, sql.Item3.Count);
            Assert.True(BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(sql.Item3) > 0);
        }

        [Fact]
        public void SaveAddsWithNewIdAndUpdatesByKey()
        {
            // RowID and CreateDateTime left out: the table fills them, and the new RowID comes back.
            var dept = new TDept { DeptName = "检测一部", Leader = "张三", FC = "SAVE" };
            // With listFieldNoContain set, listField names the columns to leave out. The insert
            // puts the new identity on the model and also returns it as text in Item2.
            var added = save(new ModelSaveInfo<TDept> { IsAdd = true, Model = dept, KeyField = "RowID", listField = new List<string> { "RowID", "CreateDateTime" }, listFieldNoContain = true }).Save();
            Assert.True(added.Item1, added.Item2);
            Assert.True(dept.RowID > 0);
            Assert.Equal(dept.RowID.ToString(), added.Item2);

            dept.DeptName = "检测二部";
            dept.Leader = "李四";
            // Without listFieldNoContain, listField lists the only columns written. So the renamed
            // DeptName stays as first saved while Leader changes, as the asserts below show.
            var updated = save(new ModelSaveInfo<TDept> { IsAdd = false, Model = dept, KeyField = "RowID", KeyValue = dept.RowID.ToString(), listField = new List<string> { "Leader" } }).Save();
            Assert.True(updated.Item1, updated.Item2);
            DataTable row = BRARITOR.Runtime.SQLObbeVik.QueryTable("SELECT DeptName, Leader, CreateDateTime FROM T_Test_ZrDb WHERE RowID=" + dept.RowID);
            Assert.Equal("检测一部", row.Rows[0]["DeptName"]);
            Assert.Equal("李四", row.Rows[0]["Leader"]);
            Assert.NotEqual(DBNull.Value, row.Rows[0]["CreateDateTime"]);

            // No row matches the condition, or there is none: the save reports failure.
            var missing = save(new ModelSaveInfo<TDept> { Model = dept, listField = new List<string> { "Leader" }, DictTableKeyValue = new Dictionary<string, string> { { "RowID", "99999" }, { "FC", "SAVE" } } }).Save();
            Assert.False(missing.Item1);
            Assert.False(save(new ModelSaveInfo<TDept> { Model = dept, listField = new List<string> { "Leader" } }).Save().Item1);
        }

        [Fact]
        public void PageListCountsAndReadsOnePage()
        {
            addRows("PAGE", 25);
            var info = query("PAGE");
            info.PageIndex = 3;
            info.WhereChange = true;
            // After the call RecordCount and PageCount are filled in. 25 rows at 10 a page give 3
            // pages, and page 3, ordered by RowID descending, holds the five oldest rows, from 部门5
            // down to 部门1.
            new DbPage().GetPageList(info);
            Assert.Equal(25, info.RecordCount);
            Assert.Equal(3, info.PageCount);
            Assert.Equal(5, info.RecordDT.Rows.Count);
            Assert.Equal(new[] { "RowID", "部门", "负责人" }, new[] { info.RecordDT.Columns[0].ColumnName, info.RecordDT.Columns[1].ColumnName, info.RecordDT.Columns[2].ColumnName });
            Assert.Equal("部门5", info.RecordDT.Rows[0]["部门"]);

            // Grouped: the count is the number of groups.
            var grouped = new PageInfo { TableName = "T_Test_ZrDb", SelectFields = "IsVirtual, COUNT(*) N", Where = "WHERE FC='PAGE'", IsGroupBy = true, GroupBy = "GROUP BY IsVirtual", OrderByFields = "ORDER BY IsVirtual" };
            // IsVirtual splits the 25 rows into two groups, so the count is 2. Ordered by
            // IsVirtual, row 1 is the true group, holding its 8 rows (i = 3 to 24 in steps of 3).
            Assert.Equal(2, new DbPage().GetCountTotal(grouped));
            Assert.Equal("8", new DbPage().GetDataTable(grouped).Rows[1]["N"].ToString());
        }

        [Fact]
        public void PagerTurnsPagesAndRefreshes()
        {
            addRows("PAGER", 23);
            var pager = new WinFormPager();
            var changed = 0;
            // The handler counts PageIndexChanged events and reloads the data each time one is
            // raised.
            pager.PageIndexChanged += (s, e) => { changed++; pager.GetPageData(); };
            pager.Initial(query("PAGER"));
            DataTable first = pager.GetPageData();
            Assert.Equal(10, first.Rows.Count);
            Assert.Equal(23, pager.RecordCount);

            // After rows go away, a refresh recounts and falls back to the last page left.
            pager.PageIndex = 3;
            // Only 部门1 to 部門12 are kept, so 12 rows remain. At 10 a page that is two pages, and
            // page 3 no longer exists.
            BRARITOR.Runtime.SQLObbeVik.ExecuteSql("DELETE FROM T_Test_ZrDb WHERE FC='PAGER' AND DeptName NOT IN ('部门1','部门2','部门3','部门4','部门5','部门6','部门7','部门8','部门9','部门10','部门11','部门12')");
            pager.RefreshData();
            // Exactly one PageIndexChanged is expected across both the manual move to page 3 and
            // the refresh that drops back to page 2.
            Assert.Equal(1, changed);
            Assert.Equal(12, pager.RecordCount);
            Assert.Equal(2, pager.PageIndex);
        }
    }
}
