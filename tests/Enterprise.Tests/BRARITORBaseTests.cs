/*
 * Checks two BRARITOR.Base pieces against a seeded check-item tree: the sample tree form, whose
 * node selection should open one tab for each sample that has a table in T_AllTable, and
 * Page.GetPageList together with the pager panel that turns pages in a grid. The constructor
 * points Runtime and ApplicationData at the fixture folder and seeds the tables once per database.
 * The tree test drives selection through a subclass that records each call it receives. The paging
 * test reads the first page and then clicks through to the last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Base.DbPage;
using BRARITOR.Base.DynamicFormBase;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 026_BRARITORBase: the sample tree form of bratalinDynamicFormBaseForAllSample and the paging
    /// of BRARITOR.Base.DbPage, on the check-item tree T_BASE_JCTree.
    /// </summary>
    public class BRARITORBaseTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Records every SelectNodeDoWork call as type|table|code. After the cement sample is
        /// selected twice, the tree test expects exactly one entry, so the base form must not call
        /// again for a sample whose tab is already open.
        /// </summary>
        private class SampleForms : bratalinDynamicFormBaseForAllSample
        {
            public readonly List<string> Opened = new List<string>();

            public override void SelectNodeDoWork(string sampleType, string enSampleType, string sampleCode)
            {
                Opened.Add(sampleType + "|" + enSampleType + "|" + sampleCode);
                // Opens the sample form under the key 表:<table>, here 表:T_SN_Cement; the test
                // expects the tab to carry the form's Text, which is the sample type.
                ShowSampleFrom("表:" + enSampleType, new Form { Text = sampleType });
            }
        }

        public BRARITORBaseTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            var db = Runtime.SQLObbeVik;
            // xUnit builds a new instance for every test, so this count keeps the seed rows from
            // being inserted a second time.
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM T_BASE_JCTree WHERE ItemCode IS NOT NULL")) > 0) return;
            // Seeds one chain 01 → 0101 → three leaves. 010102 has no SampleName and is expected
            // to show by its item name; 010103 has IsContain 0 and is expected to be left out.
            db.ExecuteSql("INSERT INTO T_BASE_JCTree(ItemCode,ItemName,ItemLevel,SampleName,SampleCode,IsContain) VALUES ('01','建筑材料',1,NULL,NULL,1),('0101','胶凝材料',2,NULL,NULL,1)," +
                "('010101','水泥',3,'通用硅酸盐水泥','SN01',1),('010102','粉煤灰',3,NULL,'FMH01',1),('010103','停用',3,NULL,'TY01',0)");
            // Only SN01 is given a table, so only the cement leaf can open a tab.
            db.ExecuteSql("INSERT INTO T_AllTable(样品代码,关联表名) VALUES ('SN01','T_SN_Cement')");
        }

        [Fact]
        public void SampleTreeOpensOneTabPerRegisteredSample()
        {
            var forms = new SampleForms();
            forms.ShowForm("样品台账");
            // The form just shown is taken as the last entry of Application.OpenForms. The finally
            // block closes it so later tests do not pick it up.
            Form frm = Application.OpenForms.Cast<Form>().Last();
            try
            {
                TreeView tv = frm.Controls.OfType<TreeView>().Single();
                TabControl tab = frm.Controls.OfType<TabControl>().Single();
                // One root with one group under it, holding two sample nodes once the disabled
                // leaf is left out.
                TreeNode group = tv.Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>().Single();
                Assert.Equal(new[] { "通用硅酸盐水泥", "粉煤灰" }, group.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // A sample with no table in T_AllTable opens nothing.
                tv.SelectedNode = group.Nodes[1];
                // No tab appears, and the later Opened check shows SelectNodeDoWork was never
                // called for FMH01.
                Assert.Equal(0, tab.TabCount);

                // Cement, then fly ash, then cement again: only the first cement selection should
                // reach SelectNodeDoWork.
                tv.SelectedNode = group.Nodes[0];
                tv.SelectedNode = group.Nodes[1];
                tv.SelectedNode = group.Nodes[0];
                Assert.Equal(new[] { "通用硅酸盐水泥|T_SN_Cement|SN01" }, forms.Opened);
                Assert.Equal("通用硅酸盐水泥", tab.TabPages.Cast<TabPage>().Single().Text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void PageListAndPageControlTurnToTheLastPage()
        {
            // With three rows a page over the four rows that have IsContain=1 (01, 0101, 010101,
            // 010102), there are two pages: three rows, then one.
            var pi = new PageInfo { TableName = "T_BASE_JCTree", PageIndex = 1, OnePageCount = 3, Where = "WHERE IsContain=1", WhereChange = true, SelectFields = "ItemCode,ItemName", OrderByFields = "ORDER BY ItemCode" };
            pi = new Page().GetPageList(pi);
            Assert.Equal(4, pi.RecordCount);
            Assert.Equal(2, pi.PageCount);
            // ItemCode sorts as text, so 010102 comes after 010101 and lands alone on page 2.
            Assert.Equal(new[] { "01", "0101", "010101" }, pi.RecordDT.Rows.Cast<System.Data.DataRow>().Select(r => r["ItemCode"].ToString()));

            var dgv = new DataGridView();
            // The pager works on this grid and this PageInfo; clicking its buttons reloads
            // dgv.DataSource and the label.
            Panel pager = new bratalinDynamicFormBase().GetPageControl(dgv, pi).GetPageControl();
            Button last = pager.Controls.OfType<Button>().Single(b => b.Text == "末页");
            Button first = pager.Controls.OfType<Button>().Single(b => b.Text == "首页");
            // On page 1 the first-page button starts disabled. After the last-page click, the two
            // buttons swap state.
            Assert.False(first.Enabled);
            last.PerformClick();
            Assert.Equal("010102", ((System.Data.DataTable)dgv.DataSource).Rows.Cast<System.Data.DataRow>().Single()["ItemCode"]);
            Assert.Equal("第 2 页 共 2 页, 共 4 条记录, 每页 3 条", pager.Controls.OfType<Label>().Single().Text);
            Assert.False(last.Enabled);
            Assert.True(first.Enabled);
        }
    }
}
