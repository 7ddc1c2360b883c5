/*
 * Drives the SelviLia charge screens through their private handlers and named controls. Each test
 * then checks both what the screen shows and the rows left in the T_CHR tables. Setup runs before
 * every test and does four things: points Runtime at the fixture's folder, fills the
 * ApplicationData globals the screens read, creates the charge tables when T_CHR_AdditionalType is
 * missing, and adds the T005 check class with items g1 and g2 once. Actions given to ModalSteps
 * act on forms opened during a step, and its Messages are compared afterwards. All tests share one
 * database, so each first clears or soft-deletes the rows its assertions count on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using SelviLia;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using AmountCalcClassifyEnum = BRARITOR.Base.SystemInfo.bratalinEnum.AmountCalcClassifyEnum;

namespace Enterprise.Tests
{
    /// <summary>
    /// 005_SelviLia: check item charges (with a sub-charge), the charge details of a sample and the
    /// additional charge types and settings, and the other charges of projects, against the stand-in.
    /// </summary>
    public class SelviLiaTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// ZRCode of the one check class these tests build on. Its data table name is T_BJ_ plus
        /// this code.
        /// </summary>
        internal const string Code = "T005";

        /// <summary>
        /// xUnit creates a new instance per test, so Setup runs before every test. Its guards keep
        /// the inserts from repeating.
        /// </summary>
        public SelviLiaTests(StandInFixture standIn) => Setup(standIn);

        /// <summary>
        /// Signs in as the program would (company, price schemes, age days) and adds one check class
        /// with two parameters; the charge tables come from 060_TalriDex's steps.
        /// </summary>
        internal static void Setup(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            // Company code that every SQL statement below also writes out as ZR001ZR; the two must
            // agree.
            ApplicationData.FC1 = "ZR001ZR";
            // 默认 and 优惠 are the two price schemes used below. FormChargeDetail is opened under 优惠.
            ApplicationData.ChargeSystems = new[] { "默认", "优惠" };
            ApplicationData.SystemUsingAgeDay = new[] { "3d", "28d" };
            var db = Runtime.SQLObbeVik;
            // The charge tables exist only after the migration steps run, and Up must report
            // success.
            if (db.GetSingle("SELECT 1 FROM sysobjects WHERE name='T_CHR_AdditionalType'") == null)
                Assert.True(new Helper<IUp>().Up());
            // Once the class row exists, the four inserts are skipped, so they run once per
            // database.
            if (db.GetSingle($"SELECT 1 FROM T_BASE_JCTreeForUser WHERE ZRCode='{Code}'") != null) return;
            db.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass) VALUES('{Code}','{Code}',N'水泥','',0,'ZR001ZR',1)");
            db.ExecuteSql($"INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNames) VALUES(0,'ZR001ZR','{Code}','T_BJ_{Code}')");
            // g1 and g2 are the GUIDs the charge assertions key on. OrderNumber 1 and 2 put 抗压强度
            // before 抗折强度, matching the row order the tests assume.
            db.ExecuteSql($"INSERT INTO T_CK_CheckItem(IsDel,FC,ZRCode,CheckItemGuid,CheckItemName,CheckItemAlias,OrderNumber,Status) VALUES(0,'ZR001ZR','{Code}','g1',N'抗压强度','',1,1)");
            db.ExecuteSql($"INSERT INTO T_CK_CheckItem(IsDel,FC,ZRCode,CheckItemGuid,CheckItemName,CheckItemAlias,OrderNumber,Status) VALUES(0,'ZR001ZR','{Code}','g2',N'抗折强度','',2,1)");
        }

        /// <summary>
        /// Clicks the check class in the screen's tree.
        /// </summary>
        internal static void PickClass(Form form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new ClassTreeOut { IsCheckClass = true, ZrCode = Code, Name = "水泥" } });

        /// <summary>
        /// Flattens a query result: the fields of a row are joined by | and the rows by commas. For
        /// example, rows (1, 加急费, true) and (2, 复检费, false) give 1|加急费|True,2|复检费|False.
        /// </summary>
        internal static string Q(string sql) =>
            string.Join(",", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

        [Fact]
        public void CheckItemChargesAndASubChargeAreSaved()
        {
            using (var form = new FormCheckItemCharge())
            {
                form.Show();
                // The private tree handler receives a check-class node for T005, which fills the
                // grid with the two items.
                PickClass(form, "lorvoVel1_CKTreeClickEvent");
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                Assert.Equal(2, grid.Rows.Count);
                // This action fills and saves the sub-charge dialog opened later by btnAddSub,
                // naming 加急 at a unit price of 10.
                using (var d = new ModalSteps(null, f =>
                {
                    ModalSteps.Set(f, "txbTypeName", "加急");
                    ModalSteps.Set(f, "txbUnitPrice", "10");
                    ModalSteps.Click(f, "btnSave");
                }))
                {
                    // An amount with three decimals is refused; nothing is written.
                    grid.Rows[0].Cells["CheckItemMoney"].Value = "12.345";
                    // This save must be refused. The two-decimal warning is the only message the
                    // step collects.
                    ModalSteps.Click(form, "btnSave");
                    // Typed as a user does: the amount's box opens (its earlier KeyPress handlers
                    // cleared) and refuses a letter.
                    grid.CurrentCell = grid.Rows[0].Cells["CheckItemMoney"];
                    grid.BeginEdit(true);
                    var letter = new KeyPressEventArgs('a');
                    // OnKeyPress is protected, so it is invoked by reflection on the editing
                    // control. Handled set to true means the letter was swallowed.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.EditingControl, new object[] { letter });
                    Assert.True(letter.Handled);
                    grid.EditingControl.Text = "35.5";
                    // EndEdit commits 35.5 over the refused 12.345 before the second save.
                    grid.EndEdit();
                    grid.Rows[1].Cells["CheckItemMoney"].Value = "20";
                    grid.Rows[1].Cells["Unit"].Value = "组";
                    ModalSteps.Click(form, "btnSave");
                    // Refresh reloads from the database, so the grid assertions after the step
                    // read saved values, not typed ones.
                    ModalSteps.Click(form, "btnRefresh");
                    grid.Rows[0].Selected = true;
                    var sub = ModalSteps.Get<ToolStrip>(form, "toolStrip1");
                    // With row 0 (g1) selected, the sub-charge list is refreshed. Then the add
                    // button opens the dialog the ModalSteps action fills.
                    sub.Items["btnRefshSub"].PerformClick();
                    sub.Items["btnAddSub"].PerformClick();
                    Application.DoEvents();
                    Assert.Equal(new[] { "请输入有效的金额，最多2位小数。" }, d.Messages);
                }
                // Amounts are formatted with 0.##, so 35.50 prints as 35.5. Row 0 has no unit,
                // leaving nothing after its |.
                Assert.Equal("35.5|,20|组", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["CheckItemMoney"].Value).ToString("0.##") + "|" + r.Cells["Unit"].Value)));
                Assert.Equal(1, ModalSteps.Get<DataGridView>(form, "dgvDataSub").Rows.Count);
                ZrCheckFlowTests.Shot(form, "005_FormCheckItemCharge");
            }
            // The saved prices are read under the 默认 scheme, sorted by GUID, and must match what
            // the grid showed.
            Assert.Equal("g1|35.5,g2|20", string.Join(",", Runtime.SQLObbeVik.QueryTable($"SELECT CheckItemGuid,CheckItemMoney FROM T_CHR_CheckItemChargeSet WHERE IsDel=0 AND ZRCode='{Code}' AND ChargeSystem='默认' ORDER BY CheckItemGuid")
                .Rows.Cast<DataRow>().Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##"))));
            // The sub-charge is stored for g1 with ProjectType 全部, scheme 默认 and Status true.
            Assert.Equal("加急|全部|默认|True", Q("SELECT TypeName,ProjectType,ChargeSystem,Status FROM T_CHR_CheckItemSet WHERE IsDel=0 AND CheckItemGuid='g1'"));
        }

        [Fact]
        public void ChargeDetailsAddTheChargesOfTheItems()
        {
            var db = Runtime.SQLObbeVik;
            // Earlier T005 prices are soft-deleted and two 优惠 prices are set, so the expected item
            // total is 30 + 12.5 = 42.5.
            db.ExecuteSql("UPDATE T_CHR_CheckItemChargeSet SET IsDel=1 WHERE ZRCode='T005'");
            db.ExecuteSql("INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('T005','ZR001ZR','g1',30,'优惠',0)");
            db.ExecuteSql("INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('T005','ZR001ZR','g2',12.5,'优惠',0)");
            // Every additional-charge setting is soft-deleted, so only the 加急费 row inserted below
            // applies.
            db.ExecuteSql("UPDATE T_CHR_AdditonSet SET IsDel=1");
            Tuple<TrustChargeDTO, List<SelviLia.Model.T_CHR_CheckItemDetail>, List<SelviLia.Model.T_CHR_AdditionDetail>> result;
            var ctrls = new Dictionary<string, ZrCHKFormBase.CtrlItem>();
            using (var form = new FormChargeDetail(Code, "全部", "抗压强度、抗折强度", ctrls, "优惠"))
            {
                // The 加急费 line is computed by the charge rules and handed in as the caller hands back
                // the lines it holds. Bound in the constructor, Mono loops: its cell raises
                // CellValueChanged again when 0 is written over 0 in Ad_Quantity (.NET does not).
                db.ExecuteSql("INSERT INTO T_CHR_AdditonSet(TypeName,OrderNumber,ProjectType,UnitPrice,QuantityFormula,UseWhere,Status,ZrCode,IsDel,FC) VALUES(N'加急费',1,N'全部','50','','',1,'T005',0,'ZR001ZR')");
                // The computed 加急费 row is read from the same BLL call the screen uses and copied
                // into the list handed to the dialog.
                var ad = new SelviLia.Bll.BllChargeDetail().GetAdditionalChargeByZrCode(Code, "全部", ctrls, "ZR001ZR").Rows[0];
                var extra = new List<SelviLia.Model.T_CHR_AdditionDetail> { new SelviLia.Model.T_CHR_AdditionDetail { TypeName = ad["Ad_TypeName"].ToString(),
                    UnitPrice = ad["Ad_UnitPrice"].ToString(), Quantity = Convert.ToInt32(ad["Ad_Quantity"]), ChargeAmount = ad["Ad_ChargeAmount"].ToString(), ActualAmount = ad["Ad_ChargeAmount"].ToString() } };
                // The action sets the quantity to 2 at unit price 50, which gives the expected
                // addition charge of 100. MyShowDialog then returns the totals with the item lines
                // and addition lines.
                using (var d = new ModalSteps(f =>
                {
                    ModalSteps.Get<DataGridView>(f, "dgvAddition").Rows[0].Cells["Ad_Quantity"].Value = "2";
                    ZrCheckFlowTests.Shot(f, "005_FormChargeDetail");
                    ModalSteps.Click(f, "btnConfirm");
                }))
                    result = form.MyShowDialog(null, extra, AmountCalcClassifyEnum.自动计算);
            }
            Assert.Equal("42.5", result.Item1.CheckItemCharge);
            Assert.Equal("100", result.Item1.AddtionCharge);
            Assert.Equal("抗压强度|30,抗折强度|12.5", string.Join(",", result.Item2.Select(i => i.CheckItemName + "|" + Convert.ToDecimal(i.ActualAmount).ToString("0.##"))));
            // Saved as the commission's save does it, then read back for the sample.
            var save = new ZrTrust.BLL.TrustSaveParams { SaveType = ZrCHKFormBase.SaveTypeEnum.Update, SampleIDs = new[] { "S005" }, TrustID = "W005", FC = "ZR001ZR", ZRCode = Code,
                ListSql = new List<string>(), ListSqlParams = new List<List<System.Data.SqlClient.SqlParameter>>() };
            bool nullAlert = false, zeroAlert = false;
            // SaveChargeDetail only adds statements to save.ListSql. Nothing reaches the database
            // until ExecuteSqlTran runs that batch.
            Assert.False(new ZrTrust.BLL.BllTrustSave().SaveChargeDetail(save, result, 1, 1, 0, AmountCalcClassifyEnum.自动计算, ref nullAlert, ref zeroAlert).IsCancle);
            Assert.True(db.ExecuteSqlTran(save.ListSql, save.ListSqlParams) > 0);
            // The first column is skipped and the rest are formatted as decimals, giving
            // 50|2|100|100 for the saved 加急费 line.
            var back = new SelviLia.Bll.BllChargeDetail().GetAdditionalCharge("S005", "ZR001ZR").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Skip(1).Select(v => Convert.ToDecimal(v).ToString("0.##"))));
            // The type name and the amounts come from two separate queries joined by a colon.
            Assert.Equal("加急费:50|2|100|100", Q("SELECT TypeName FROM T_CHR_AdditionDetail WHERE IsDel=0 AND SampleID='S005'") + ":" + string.Join(",", back));
        }

        [Fact]
        public void HandInputAmountsAreTheChargeOfTheItems()
        {
            var db = Runtime.SQLObbeVik;
            // These are the same prices as the previous test: 30 for g1 and 12.5 for g2 under 优惠.
            db.ExecuteSql("UPDATE T_CHR_CheckItemChargeSet SET IsDel=1 WHERE ZRCode='T005'");
            db.ExecuteSql("INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('T005','ZR001ZR','g1',30,'优惠',0)");
            db.ExecuteSql("INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('T005','ZR001ZR','g2',12.5,'优惠',0)");
            db.ExecuteSql("UPDATE T_CHR_AdditonSet SET IsDel=1");
            Tuple<TrustChargeDTO, List<SelviLia.Model.T_CHR_CheckItemDetail>, List<SelviLia.Model.T_CHR_AdditionDetail>> result;
            using (var form = new FormChargeDetail(Code, "全部", "抗压强度、抗折强度", new Dictionary<string, ZrCHKFormBase.CtrlItem>(), "优惠"))
            using (new ModalSteps(f =>
            {
                // The user types 35 over the 30 of 抗压强度 (the cell's edit ends) and confirms.
                var grid = ModalSteps.Get<DataGridView>(f, "dgvCheckItem");
                grid.Rows[0].Cells["ChargeAmount"].Value = "35";
                // Setting Value alone raises no end-edit, so OnCellEndEdit is invoked by
                // reflection. That makes the screen's CellEndEdit handling run as it would after a
                // real edit.
                typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["ChargeAmount"].Index, 0) });
                ModalSteps.Click(f, "btnConfirm");
            }))
                result = form.MyShowDialog(null, null, AmountCalcClassifyEnum.HandInput);
            // No addition lines are passed in HandInput mode. The total is 35 + 12.5 = 47.5, so
            // the typed amount replaces the 30 price.
            Assert.Equal("47.5", result.Item1.CheckItemCharge);
            Assert.Equal("抗压强度|35", result.Item2[0].CheckItemName + "|" + Convert.ToDecimal(result.Item2[0].ActualAmount).ToString("0.##"));
        }

        [Fact]
        public void AdditionalTypesReplaceTheListOfTheCompany()
        {
            using (var form = new FormAdditionalType())
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgv");
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // The cells are a leading empty cell, then the order number, the type name and
                    // the status text.
                    grid.Rows.Add(null, "1", "加急费", "启用");
                    grid.Rows.Add(null, "2", "", "禁用");
                    // A type without a name is refused.
                    ModalSteps.Click(form, "btnSave");
                    grid.Rows[1].Cells["TypeName"].Value = "复检费";
                    // The second save succeeds once both rows have names, so the one collected
                    // message comes from the first save.
                    ModalSteps.Click(form, "btnSave");
                    Application.DoEvents();
                    Assert.Equal(new[] { "请正确填写信息!" }, d.Messages);
                }
                ZrCheckFlowTests.Shot(form, "005_FormAdditionalType");
            }
            // The saved list follows the grid, with 启用 stored as Status True and 禁用 as False.
            Assert.Equal("1|加急费|True,2|复检费|False", Q("SELECT OrderNumber,TypeName,Status FROM T_CHR_AdditionalType WHERE IsDel=0 AND FC='ZR001ZR' ORDER BY OrderNumber"));
            // GetUseData returns only enabled types, so 复检费 is left out.
            Assert.Equal(new List<string> { "加急费" }, new BllAdditionalType().GetUseData("ZR001ZR"));
            // A fresh form reads the saved status back as the text 禁用.
            using (var again = new FormAdditionalType())
                Assert.Equal("禁用", ModalSteps.Get<DataGridView>(again, "dgv").Rows[1].Cells["Status"].Value);
        }

        [Fact]
        public void AdditionalChargesAreSetForTheClassAndForAll()
        {
            var db = Runtime.SQLObbeVik;
            db.ExecuteSql("UPDATE T_CHR_AdditonSet SET IsDel=1");
            // Both types must exist and be enabled for the company. Any missing one is added with
            // OrderNumber 9.
            foreach (var type in new[] { "加急费", "复检费" })
                if (db.GetSingle($"SELECT 1 FROM T_CHR_AdditionalType WHERE IsDel=0 AND Status=1 AND FC='ZR001ZR' AND TypeName=N'{type}'") == null)
                    db.ExecuteSql($"INSERT INTO T_CHR_AdditionalType(OrderNumber,TypeName,Status,FC,IsDel) VALUES(9,N'{type}',1,'ZR001ZR',0)");
            // The constructor takes a scope string. 项目 here sets charges for the picked class; 公共
            // below sets them for all classes, stored under ZrCode ALL.
            using (var form = (Form)Activator.CreateInstance(typeof(FormAdditonSet), new object[] { "项目" }))
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgv");
                using (var d = new ModalSteps((Action<Form>)null, null))
                {
                    // Nothing is saved before a check class is picked, nor with a price of three decimals.
                    ModalSteps.Click(form, "btnSave");
                    PickClass(form, "lorvoVel1_CKTreeClickEvent");
                    grid.Rows.Add(null, "1", "加急费", "全部", "50", "", "", "", "启用");
                    grid.Rows.Add(null, "2", "复检费", "全部", "12.345", "", "", "", "禁用");
                    // The price 12.345 in row 2 makes this save fail with 请正确填写信息!.
                    ModalSteps.Click(form, "btnSave");
                    grid.Rows[1].Cells["UnitPrice"].Value = "30";
                    ModalSteps.Click(form, "btnSave");
                    grid.Rows[0].Cells["UnitPrice"].Value = "60";
                    // Saving again with 60 replaces the 50 already saved for 加急费.
                    ModalSteps.Click(form, "btnSave");
                    Application.DoEvents();
                    Assert.Equal(new[] { "请选择检测分类", "请正确填写信息!" }, d.Messages);
                }
                // Rows.Count includes the new-row line, hence the minus one.
                Assert.Equal(2, grid.Rows.Count - 1);
                ZrCheckFlowTests.Shot(form, "005_FormAdditonSet");
                grid.Rows[1].Selected = true;
                // Deleting the selected 复检费 row leaves only 加急费 for T005.
                ModalSteps.Click(form, "btnDel");
            }
            using (var form = (Form)Activator.CreateInstance(typeof(FormAdditonSet), new object[] { "公共" }))
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgv");
                grid.Rows.Add(null, "1", "复检费", "全部", "8", "", "", "", "启用");
                ModalSteps.Click(form, "btnSave");
            }
            // In RowID order come the class's 加急费 at 60 and the common 复检费 at 8. The lookup for a
            // T005 sample then returns both, 2 rows.
            Assert.Equal("T005|加急费|60|True,ALL|复检费|8|True", Q("SELECT ZrCode,TypeName,UnitPrice,Status FROM T_CHR_AdditonSet WHERE IsDel=0 ORDER BY RowID"));
            // The charge of a sample of the class takes both its own and the common ones.
            Assert.Equal(2, new SelviLia.Bll.BllChargeDetail().GetAdditionalChargeByZrCode(Code, "全部", "ZR001ZR").Rows.Count);
        }

        [Fact]
        public void OtherChargesAreRegisteredListedAndDeleted()
        {
            var db = Runtime.SQLObbeVik;
            // Project P005 with code GC005 is added once and reused by later runs.
            if (db.GetSingle("SELECT 1 FROM T_SYS_Project WHERE ProjectGuid='P005'") == null)
                db.ExecuteSql("INSERT INTO T_SYS_Project(ProjectGuid,ProjectCode,ProjectName,FC,IsDel) VALUES('P005','GC005',N'一号楼','ZR001ZR',0)");
            // Every other-charge row is hard-deleted, so the list starts empty.
            db.ExecuteSql("DELETE FROM T_CHR_OtherDetail");
            using (var form = (Form)Activator.CreateInstance(typeof(FormOtherCharge), new object[0]))
            {
                form.Show();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                // The project is picked in the program's project list (068), as 选择 opens it.
                Action<Form> pick = f =>
                {
                    // This searches the whole dialog for the project list grid.
                    var list = f.Controls.Find("dataGridViewDefault1", true).OfType<DataGridView>().Single();
                    // Makes the first visible cell of the GC005 row current, so the private select
                    // handler picks that project.
                    list.CurrentCell = list.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => "GC005".Equals(c.Value))).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    f.GetType().GetMethod("btnSelected_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                };
                // The pick action is given for both presses of btnSelectProject below, each of
                // which opens the project list.
                using (var d = new ModalSteps(pick, null, pick))
                {
                    ModalSteps.Get<Button>(form, "btnSelectProject").PerformClick();
                    ModalSteps.Set(form, "txbChargeType", "复印费");
                    // An amount with three decimals is refused.
                    ModalSteps.Set(form, "txbChargeAmount", "5.555");
                    // 5.555 fails the two-decimal check, so nothing is saved until 20 is entered.
                    ModalSteps.Click(form, "btnSave");
                    ModalSteps.Set(form, "txbChargeAmount", "20");
                    ModalSteps.Click(form, "btnSave");
                    ModalSteps.Get<Button>(form, "btnSelectProject").PerformClick();
                    ModalSteps.Set(form, "txbChargeType", "邮寄费");
                    ModalSteps.Set(form, "txbChargeAmount", "12.5");
                    ModalSteps.Click(form, "btnSave");
                    Application.DoEvents();
                    Assert.Equal(new[] { "请输入有效的收费金额，最多2位小数。" }, d.Messages);
                }
                // Two rows remain: 复印费 at 20 and 邮寄费 at 12.5.
                Assert.Equal(2, grid.Rows.Count);
                ZrCheckFlowTests.Shot(form, "005_FormOtherCharge");
                // The list shows the newest first; the older one is deleted after the question.
                grid.CurrentCell = grid.Rows[1].Cells["ChargeType"];
                // Row 1 is the older 复印费 entry. The question is answered with OK so the deletion
                // goes ahead.
                using (var d = new ModalSteps(f => f.DialogResult = DialogResult.OK))
                    ModalSteps.Click(form, "btnDel");
                ModalSteps.Set(form, "txbSearchKey", "GC005");
                ModalSteps.Click(form, "btnQuery");
                // Searching by project code leaves only 邮寄费.
                Assert.Equal("邮寄费", grid.Rows.Cast<DataGridViewRow>().Single().Cells["ChargeType"].Value);
            }
            // The remaining row keeps the project's GUID, code and name, and IsPaid is false.
            Assert.Equal("P005|GC005|一号楼|邮寄费|12.5|False", Q("SELECT ProjectGuid,ProjectCode,ProjectName,ChargeType,ChargeAmount,IsPaid FROM T_CHR_OtherDetail WHERE IsDel=0"));
        }
    }
}
