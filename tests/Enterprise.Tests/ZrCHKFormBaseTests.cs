/*
 * Exercises the check form bases through small nested subclasses that copy what a plug-in puts on
 * its forms: a sample form with two bound text boxes, a process form with one tab per check item,
 * and Rockwell forms whose pages hold repeated groups of sample boxes. The constructor points the
 * runtime at the fixture's folder, sets the lab code and signed-in user, and seeds the sample rows
 * B1 and B2. Each test calls DataInitial first, because the form takes its sample row from that
 * call. Rockwell tests then call RockwellInitial to build their pages. The helpers X, Q and Sample
 * send all SQL through Runtime.SQLObbeVik.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrControl;

namespace Enterprise.Tests
{
    /// <summary>
    /// 076_ZrCHKFormBase: the check form bases that the check-class plug-ins derive from (sample
    /// form, process form, Rockwell process form), each shown through a small derived form against
    /// the stand-in, as a plug-in's UcSampleInfo / UcProcessInfo would be.
    /// </summary>
    public class ZrCHKFormBaseTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Both boxes are bound by ZrField to columns of T_CK_CheckCommonInfo. P is required
        /// (ZrIsNotNull), which is what lets blanking it make SaveData fail. S is never edited, so
        /// it must not appear in the SET clause that SaveData builds.
        /// </summary>
        internal class SampleForm : CHKFormBase
        {
            public ZrDynamicTextBox P = new ZrDynamicTextBox { Name = "txbProjectName", ZrField = "ProjectName", ZrDescription = "工程名称", ZrIsNotNull = true };
            public ZrDynamicTextBox S = new ZrDynamicTextBox { Name = "txbCheckStandard", ZrField = "CheckStandard", ZrDescription = "检测依据", Top = 30 };
            public SampleForm() { Controls.Add(P); Controls.Add(S); }
        }

        /// <summary>
        /// Three tabs named after check items. The first tab holds the verdict combo box and a
        /// result box bound to Qty, the pair that CheckItemResultChange is later given. DataInitial
        /// is expected to drop some of these tabs and rename the rest.
        /// </summary>
        private class ProcessForm : CHKProessFormBase
        {
            public TabControl Tc = new TabControl { Name = "tcTest" };
            public ComboBox Cmb = new ComboBox();
            public ZrDynamicTextBox R = new ZrDynamicTextBox { Name = "txbR", ZrField = "Qty" };
            public ProcessForm()
            {
                foreach (var n in new[] { "抗压强度", "抗折强度", "凝结时间" }) Tc.TabPages.Add(new TabPage(n));
                Tc.TabPages[0].Controls.Add(Cmb);
                Tc.TabPages[0].Controls.Add(R);
                Controls.Add(Tc);
            }
        }

        /// <summary>
        /// Five label and text box rows stacked 25 pixels apart. The Rockwell tests read and fill
        /// the TextBox controls inside each group.
        /// </summary>
        private class RockSample : UcRockwellSample
        {
            public RockSample() { for (int r = 0; r < 5; r++) { Controls.Add(new Label { Top = r * 25 }); Controls.Add(new TextBox { Left = 50, Top = r * 25 }); } }
        }

        /// <summary>
        /// Count "7" and Per "5" mean seven samples at five per page. With the template page "1-5"
        /// marked ZrIsFixedShow, RockwellInitial turns this into the pages "1-5" and "6-7". Lbl and
        /// Sam are the label and the sample-group template handed to RockwellInitial.
        /// </summary>
        private class RockForm : CHKProcessRockwellFormBase
        {
            public TextBox Count = new TextBox { Text = "7" };
            public ComboBox Per = new ComboBox { Text = "5" };
            public TabControl Tc = new TabControl { Name = "tcTest" };
            public UcRockwellLabel Lbl = new UcRockwellLabel();
            public RockSample Sam = new RockSample { Top = 25 };
            public RockForm()
            {
                Tc.TabPages.Add(new ZrTabPage { Text = "1-5", ZrIsFixedShow = true });
                Tc.TabPages[0].Controls.Add(Lbl);
                Tc.TabPages[0].Controls.Add(Sam);
                Controls.Add(Tc);
            }
        }

        public ZrCHKFormBaseTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // The fixture's database lives as long as the fixture, so an existing B1 row means
            // seeding already ran for an earlier test instance. Without this check the inserts
            // would duplicate B1 and B2.
            if (Q("SELECT 1 FROM T_CK_CheckCommonInfo WHERE SampleID='B1'").Rows.Count > 0) return;
            // What sign-in makes (the control set tables' IsDel and CheckClassify...).
            Assert.True(new Helper<IUp>().Up());
            // B1 carries CheckItemsReal, the real names of two of the process form's three tabs,
            // which the process test relies on. B2 carries none.
            X("INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,ProjectName,CheckStandard,Qty,SaveTime,CheckItems,CheckItemsReal) VALUES(0,'ZR001ZR','ZB001','T1','B1','一号楼','GB 175','3',1,'抗压、凝结','抗压强度、凝结时间')");
            X("INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,ProjectName,CheckStandard,Qty,SaveTime) VALUES(0,'ZR001ZR','ZB001','T2','B2','二号楼','GB 50204','5',1)");
        }

        internal static void X(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);
        internal static DataTable Q(string sql) => Runtime.SQLObbeVik.QueryTable(sql);
        /// <summary>
        /// Returns the sample's row filtered by lab code and IsDel, in the table shape that
        /// DataInitial takes as its last argument.
        /// </summary>
        internal static DataTable Sample(string id) => Q($"SELECT * FROM T_CK_CheckCommonInfo WHERE SampleID='{id}' AND FC='ZR001ZR' AND IsDel=0");

        [Fact]
        public void SampleFormLoadsTheRowAndSavesOnlyChangedFieldsButNotAnEmptyRequiredOne()
        {
            // The test reads steps.Messages to check the text of message boxes raised while the
            // forms save.
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                var saved = new List<string>();
                foreach (var id in new[] { "B1", "B2" })
                {
                    var f = new SampleForm();
                    f.DataInitial(CHKFromTypeEnum.委托公共控件, "ZB001", "水泥", id, "", SaveTypeEnum.修改, OperationTypeEnum.Modify, Sample(id));
                    Assert.Equal(id == "B1" ? "一号楼" : "二号楼", f.P.Text);
                    // For B2 the required ProjectName is blanked first. SaveData must return false
                    // and raise the "请输入…" message, so exactly one message is expected across both
                    // samples.
                    if (id == "B2")
                    {
                        f.P.Text = "";
                        Assert.False(f.SaveData(out _, out _, out _, out _));
                    }
                    f.P.Text = id + "楼";
                    // front maps a table name to a SET clause that holds only changed fields, so
                    // the clause is just ProjectName. upd has one entry with the old and new
                    // values; for B1 these are "一号楼" and "B1楼".
                    Assert.True(f.SaveData(out var front, out _, out var pms, out var upd));
                    Assert.Equal("ProjectName=@ProjectName", front["T_CK_CheckCommonInfo"].ToString());
                    saved.Add(upd.Single().OldValue + ">" + upd.Single().NewValue);
                    var ps = pms["T_CK_CheckCommonInfo"].ToList();
                    // The parameters from SaveData cover only the SET fields, so @ID is added to
                    // pick the row in the UPDATE's WHERE clause.
                    ps.Add(new SqlParameter("@ID", id));
                    Runtime.SQLObbeVik.ExecuteSqlTran($"UPDATE T_CK_CheckCommonInfo SET {front["T_CK_CheckCommonInfo"]} WHERE SampleID=@ID", ps);
                    f.Dispose();
                }
                Assert.Equal(new[] { "一号楼>B1楼", "二号楼>B2楼" }, saved);
                Assert.Equal("请输入\"工程名称\"的值。", steps.Messages.Single());
                // Reads both rows back to show that the generated SET clause and parameters really
                // updated the database.
                Assert.Equal("B1楼,B2楼", string.Join(",", Q("SELECT ProjectName FROM T_CK_CheckCommonInfo WHERE SampleID IN ('B1','B2') ORDER BY SampleID").Rows.Cast<DataRow>().Select(r => r[0])));
            }
        }

        [Fact]
        public void SampleFormRefusesTextForANumberField()
        {
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                var f = new SampleForm();
                // The box sets no number type of its own; the column it binds to, SaveTime, was
                // seeded with the number 1. The refusal message names the box through its
                // ZrDescription "保存次数".
                var times = new ZrDynamicTextBox { Name = "txbSaveTime", ZrField = "SaveTime", ZrDescription = "保存次数", Top = 60 };
                f.Controls.Add(times);
                f.DataInitial(CHKFromTypeEnum.委托公共控件, "ZB001", "水泥", "B1", "", SaveTypeEnum.修改, OperationTypeEnum.Modify, Sample("B1"));
                times.Text = "二";
                Assert.False(f.SaveData(out _, out _, out _, out _));
                Assert.Equal("控件文本验证失败，请输入正确的保存次数。", steps.Messages.Single());
                f.Dispose();
            }
        }

        [Fact]
        public void ProcessFormKeepsTheSampleItemsUnderTheirAliasesAndCodesTheVerdict()
        {
            // 抗折强度 gets an empty alias. Only the items named in B1's CheckItemsReal (抗压强度 and
            // 凝结时间) keep their tabs, and those tabs are shown under their aliases, which gives
            // "抗压,凝结".
            foreach (var (name, alias, order) in new[] { ("抗压强度", "抗压", 1), ("抗折强度", "", 2), ("凝结时间", "凝结", 3) })
                X($"INSERT INTO T_CK_CheckItem(IsDel,Status,ZrCode,FC,CheckItemName,CheckItemAlias,IsAuto,OrderNumber) VALUES(0,1,'ZB001','ZR001ZR','{name}','{alias}',0,{order})");
            var f = new ProcessForm();
            var results = new List<CheckItemResult>();
            // The event hands over the whole result list, so results is replaced on each change,
            // not appended to.
            f.ConclusionChanged += r => results = r;
            f.DataInitial(CHKFromTypeEnum.试验公共控件, "ZB001", "水泥", "B1", "", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Trial, Sample("B1"));
            Assert.Equal("抗压,凝结", string.Join(",", f.Tc.TabPages.Cast<TabPage>().Select(p => p.Text)));
            // Wires page 0's combo box and result box to the verdict logic. Choosing 不合格 then
            // produces one result under the page's alias, coded B.
            f.CheckItemResultChange(f.Cmb, f.R, f.Tc.TabPages[0]);
            f.Cmb.SelectedItem = "不合格";
            Assert.Equal("抗压=B", string.Join(";", results.Select(r => r.CheckItemName + "=" + r.CheckItemResultValue)));
            f.Dispose();
        }

        [Fact]
        public void RockwellFormPagesTheSamplesAndSavesTheHardnessRow()
        {
            // HRC1 to HRC100 are varchar columns for readings. The single B1 row gives
            // SaveSqlAddition a row to update.
            X("CREATE TABLE T_CHK_RockB(RowID int IDENTITY(1,1) NOT NULL, SampleID varchar(30), IsDel tinyint DEFAULT 0, FC varchar(100), " + string.Join(",", Enumerable.Range(1, 100).Select(i => "HRC" + i + " varchar(20)")) + ")");
            X("INSERT INTO T_CHK_RockB(SampleID,IsDel,FC) VALUES('B1',0,'ZR001ZR')");
            // Class ZB002's TableNamesRockwell points at this table, so the form reads and writes
            // readings there.
            X("INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNamesRockwell) VALUES(0,'ZR001ZR','ZB002','T_CHK_RockB')");
            var f = new RockForm();
            f.DataInitial(CHKFromTypeEnum.试验公共控件, "ZB002", "钢材", "B1", "", SaveTypeEnum.QuerySavedData, OperationTypeEnum.样品录入, Sample("B1"));
            f.RockwellInitial(f.Count, f.Per, f.Tc, f.Lbl, f.Sam, new List<string> { "HRC" }, 5);
            Assert.Equal("1-5,6-7", string.Join(",", f.Tc.TabPages.Cast<TabPage>().Select(p => p.Text)));
            // Fills every box across the groups with 40, 41, 42 and so on, in page and control
            // order. With two groups of five boxes, the first group holds 40–44 and the second
            // 45–49.
            int v = 40;
            foreach (var b in f.Tc.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<RockSample>()))
                foreach (var t in b.Controls.OfType<TextBox>()) t.Text = (v++).ToString();
            // The statements and their parameters come back separately and are run together in one
            // transaction.
            f.SaveSqlAddition(out var sqls, out var ps);
            Runtime.SQLObbeVik.ExecuteSqlTran(sqls, ps);
            // One value per sample group, in group order (the first box of each group).
            Assert.Equal("40|45|", string.Join("|", Q("SELECT HRC1,HRC2,HRC3 FROM T_CHK_RockB WHERE SampleID='B1'").Rows[0].ItemArray));
            f.Dispose();
        }

        [Fact]
        public void RockwellFormKeepsItsPagesWhileACountBoxHoldsNoNumber()
        {
            X("INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNamesRockwell) VALUES(0,'ZR001ZR','ZB004','T_CHK_RockE')");
            var f = new RockForm();
            f.DataInitial(CHKFromTypeEnum.试验公共控件, "ZB004", "钢材", "B1", "", SaveTypeEnum.QuerySavedData, OperationTypeEnum.样品录入, Sample("B1"));
            f.RockwellInitial(f.Count, f.Per, f.Tc, f.Lbl, f.Sam, new List<string> { "HRC" }, 5);
            // Calls a private LostFocus handler by name through reflection, with a null sender,
            // just as losing focus would.
            Action<string> leave = h => typeof(CHKProcessRockwellFormBase).GetMethod(h, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
            Func<string> pages = () => string.Join(",", f.Tc.TabPages.Cast<TabPage>().Select(p => p.Text));
            // An empty count, and a per-page value of 0, must leave the pages as they were built:
            // "1-5,6-7".
            f.Count.Text = "";
            leave("txb试样数量_LostFocus");
            f.Per.Text = "0";
            leave("cmb硬度_每页数量_LostFocus");
            Assert.Equal("1-5,6-7", pages());
            // With valid numbers the pages are rebuilt: 12 samples at 5 per page give 1-5, 6-10
            // and 11-12.
            f.Count.Text = "12";
            f.Per.Text = "5";
            leave("txb试样数量_LostFocus");
            Assert.Equal("1-5,6-10,11-12", pages());
            f.Dispose();
        }

        [Fact]
        public void RockwellFormLoadsTheSavedReadingsOfEveryTable()
        {
            // The second table's columns start at HRC101, so column numbers carry on across the
            // tables instead of repeating.
            foreach (var (table, from) in new[] { ("T_CHK_RockD", 1), ("T_CHK_RockD1", 101) })
                X($"CREATE TABLE {table}(SampleID varchar(30), IsDel tinyint DEFAULT 0, FC varchar(100), " + string.Join(",", Enumerable.Range(from, 100).Select(i => "HRC" + i + " varchar(20)")) + ")");
            X("INSERT INTO T_CHK_RockD(SampleID,IsDel,FC,HRC1,HRC2) VALUES('B1',0,'ZR001ZR','41','46')");
            X("INSERT INTO T_CHK_RockD1(SampleID,IsDel,FC,HRC101) VALUES('B1',0,'ZR001ZR','52')");
            // TableNamesRockwell lists both tables separated by a comma, in reading order.
            X("INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNamesRockwell) VALUES(0,'ZR001ZR','ZB003','T_CHK_RockD,T_CHK_RockD1')");
            var f = new RockForm();
            // The sample's row as the process form reads it: the check table joined with the common info.
            f.DataInitial(CHKFromTypeEnum.试验公共控件, "ZB003", "钢材", "B1", "", SaveTypeEnum.QuerySavedData, OperationTypeEnum.样品录入, Q("SELECT * FROM T_CHK_RockD, T_CK_CheckCommonInfo WHERE T_CHK_RockD.SampleID=T_CK_CheckCommonInfo.SampleID AND T_CHK_RockD.SampleID='B1'"));
            f.RockwellInitial(f.Count, f.Per, f.Tc, f.Lbl, f.Sam, new List<string> { "HRC" }, 5);
            // HRC101 exists only in the second table, while DataInitial was given a join with the
            // first table alone. Its value here shows that RockwellInitial loads the saved row of
            // every listed table.
            Assert.Equal("52", f.CurrentSampleIDData.Rows[0]["HRC101"]);
            // The saved readings show in the groups' boxes they were saved from.
            Assert.Equal("41|46", string.Join("|", f.Tc.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<RockSample>()).Select(b => b.Controls.OfType<TextBox>().First().Text)));
            f.Dispose();
        }
    }
}
