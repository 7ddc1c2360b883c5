/*
 * Exercises the shared panels of a sample of check class ZE06004: trust, process, audit and
 * project. Each panel is loaded with DataInitial from the sample's data, edited through its named
 * controls and asked for SaveData. The test runs the returned statements and parameters itself
 * through Exec, and Q then reads the stored values back. Setup is static and internal so other
 * test classes can call it, and it seeds the class only once per database. Host docks the panels
 * on a shown form that the test disposes, and Join gives the panels one shared field dictionary,
 * as the process screen does.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Model;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrCHKCommonFrom;
using ZrCHKFormBase;

namespace Enterprise.Tests
{
    /// <summary>
    /// 012_ZrCHKCommonFrom: the trust, process, audit and project panels of a sample of the
    /// concrete press check class (plug-in CHK_BetonPress.dll), its charges and conclusion, saved
    /// through the panels' own SQL against the stand-in.
    /// </summary>
    public class ZrCHKCommonFromTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// The check class code and the FC value used by every seeded row and query.
        /// </summary>
        internal const string Zr = "ZE06004", FC = "ZR001ZR";

        public ZrCHKCommonFromTests(StandInFixture standIn) => Setup(standIn);

        /// <summary>
        /// Signs in as the program would and adds the check class row naming the plug-in, its check
        /// item with price and conclusion format, and two samples: YP-001 (items chosen) and YP-002.
        /// </summary>
        internal static void Setup(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            BRARITOR.Runtime.StartUp = standIn.Folder;
            BRARITOR.Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.FC1 = FC;
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // 默认 matches the ChargeSystem of the price row seeded below, which gives 强度检验 its
            // price of 120.
            ApplicationData.ChargeSystems = new[] { "默认" };
            var db = BRARITOR.Runtime.SQLObbeVik;
            // Seeding is skipped once ZE06004 exists, however many classes call Setup; the
            // settings above still run every time.
            if (db.GetSingle("SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='" + Zr + "'").ToString() != "0") return;
            Assert.True(new Helper<IUp>().Up());
            // Runs both the IUp and the IUpAfterLogin upgrade steps.
            Assert.True(new Helper<IUpAfterLogin>().Up());
            // The numeric value of CheckClassifyEnum.Develop, written into the class row and the
            // sample rows.
            int dyn = (int)CheckClassifyEnum.Develop;
            // Seeds the class row that names CHK_BetonPress.dll and its table, and one 28d item
            // priced 120 with 2 hours. It also adds an automatic conclusion with one format,
            // YP-001 with that item, grade and size chosen, and YP-002 with nothing chosen.
            foreach (var sql in new[] {
                $"INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,CheckClassify) VALUES('{FC}','{Zr}','CHK_BetonPress.dll','T_CHK_BetonPress',{dyn})",
                $"INSERT INTO T_CK_CheckItem(IsDel,Status,FC,ZRCode,CheckItemGuid,CheckItemName,CheckItemAlias,CheckItemFlow,OrderNumber,CheckItemHours,CheckItemHoursSub) VALUES(0,1,'{FC}','{Zr}','g-kyqd',N'强度检验',N'抗压强度','28d',1,2,0.5)",
                $"INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('{Zr}','{FC}','g-kyqd',120,N'默认',0)",
                $"INSERT INTO T_CK_CheckConclusionModeSet(ZrCode,FC,IsAuto,IsDel) VALUES('{Zr}','{FC}',1,0)",
                $"INSERT INTO T_CK_CheckConclusionFormatSet(ZrCode,FC,ResultName,FlowWhere,ResultWhere,CustomWhere,ResultFormat,OrderNumber,IsDel) VALUES('{Zr}','{FC}',N'低于',N'全部',N'D：低于强度等级','',N'依据[检测标准]，[低于强度等级项目]低于强度等级，代表值[txb代表值]MPa。',1,0)",
                $"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,CheckItems,CheckItemsReal,Qty,SaveTime,CheckClassify) VALUES('{FC}','{Zr}','WT-001','YP-001',N'抗压强度',N'强度检验','1',1,{dyn})",
                $"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,Qty,SaveTime,CheckClassify) VALUES('{FC}','{Zr}','WT-002','YP-002','1',0,{dyn})",
                $"INSERT INTO T_CHK_BetonPress(FC,ZRCode,SampleID,强度等级,试件尺寸) VALUES('{FC}','{Zr}','YP-001','C30','150×150×150')",
                $"INSERT INTO T_CHK_BetonPress(FC,ZRCode,SampleID) VALUES('{FC}','{Zr}','YP-002')" })
                db.ExecuteSql(sql);
            // Each sample also gets a T_CK_CheckFlowInfo row, which the process and audit panels
            // update.
            foreach (var s in new[] { "YP-001", "YP-002" })
                db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID) VALUES('{FC}','{Zr}','{s}')");
        }

        /// <summary>
        /// Finds a control by name anywhere below c; Single throws when it is missing or
        /// duplicated.
        /// </summary>
        internal static Control C(Control c, string name) => c.Controls.Find(name, true).Single();
        internal static DataTable Data(string sample) => new BllCheckClassData().GetSampleData(Zr, sample, FC);
        /// <summary>
        /// Joins the first row's fields with a vertical bar; Rows[0] throws when the query returns
        /// nothing.
        /// </summary>
        internal static string Q(string sql) => string.Join("|", BRARITOR.Runtime.SQLObbeVik.QueryTable(sql).Rows[0].ItemArray);

        internal static Form Host(params CHKFormBase[] panels)
        {
            var f = new Form { Width = 1000, Height = 700 };
            // Panels are added from last to first; the last one given fills the remaining space
            // and the others dock to the top.
            foreach (var p in Enumerable.Reverse(panels)) { p.Dock = p == panels.Last() ? DockStyle.Fill : DockStyle.Top; f.Controls.Add(p); }
            // The form is returned shown, and disposing it, as the tests do through using, also
            // disposes the panels it holds.
            f.Show();
            return f;
        }

        /// <summary>
        /// As the process screen does: the panels share one dictionary of all their fields.
        /// </summary>
        internal static void Join(params CHKFormBase[] panels)
        {
            var all = new Dictionary<string, CtrlItem>();
            // When a key appears in several panels, the item from the first panel is kept.
            foreach (var p in panels) foreach (var k in p.DictCurrentCustomCtrlItem.Keys) if (!all.ContainsKey(k)) all.Add(k, p.DictCurrentCustomCtrlItem[k]);
            // Every panel gets the same dictionary instance, so each one sees the others' fields.
            foreach (var p in panels) p.DictAllCustomCtrlItem = all;
        }

        /// <summary>
        /// All statements run in one transaction, each paired with the parameter list at the same
        /// index.
        /// </summary>
        internal static int Exec(List<string> sqls, List<List<SqlParameter>> ps) => BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(sqls, ps);

        [Fact]
        public void TrustPanelChoosesItemsPricesTheChargeAndSaves()
        {
            var t = new TrustCommonInfoForm();
            using (Host(t))
            {
                // Loads YP-002, the sample with no item chosen yet, as the trust panel in 修改 mode.
                t.DataInitial(CHKFromTypeEnum.委托公共控件, Zr, "混凝土抗压", "YP-002", "28d", SaveTypeEnum.修改, OperationTypeEnum.Modify, Data("YP-002"));
                // With one panel, its own fields serve as the shared dictionary that Join would
                // build.
                t.DictAllCustomCtrlItem = t.DictCurrentCustomCtrlItem;
                t.AllDataInitialAddtionAfter();
                // A discount of 80 gives the expected amount: 120 × 80 / 100 = 96.
                C(t, "cmbDiscount").Text = "80";
                // The check item dialog: ticking all items also ticks their flows.
                using (new ModalSteps(d =>
                {
                    ((CheckBox)C(d, "chkSelect")).Checked = true;
                    ModalSteps.Click(d, "btnSelect");
                }))
                    ((Button)C(t, "btnCheckItems")).PerformClick();
                // Expects the alias 抗压强度, flow 28d, price 120.00 and discounted amount 96.00.
                Assert.Equal("抗压强度|28d|120.00|96.00", string.Join("|", new[] { "txbCheckItems", "txbFlows", "txbCheckPay", "txbAmount" }.Select(n => C(t, n).Text)));

                StringBuilder front, behind; List<SqlParameter> ps; int g; string[] ages; decimal money; List<FieldUpdateInfo> info;
                // The project name is required: the first save is refused with a message.
                using (var d = new DialogCloser(DialogResult.OK))
                {
                    // The save is refused with one message box titled 系统消息, which DialogCloser
                    // closes with OK.
                    Assert.False(t.SaveData(out front, out behind, out ps, out g, out ages, out money, out info));
                    Assert.Equal(new[] { "系统消息" }, d.Texts);
                }
                // Fills the project name that the first save required, along with a check kind and
                // a 资质类型.
                C(t, "txbProjectName").Text = "一号教学楼";
                C(t, "txbCheckKind").Text = "见证检测";
                C(t, "cmb资质类型").Text = "CMA";
                Assert.True(t.SaveData(out front, out behind, out ps, out g, out ages, out money, out info));
                // money carries the discounted amount, 96, not the price of 120.
                Assert.Equal(96m, money);
                // The flows belong to the flow table: the trust save leaves them out (BllTrustSave).
                front.Replace(",AllFlow=@AllFlow", "");
                // front holds the SET list whose parameters are in ps; only YP-002's row is
                // updated.
                Exec(new List<string> { $"UPDATE T_CK_CheckCommonInfo SET {front} WHERE IsDel=0 AND FC='{FC}' AND SampleID='YP-002'" }, new List<List<SqlParameter>> { ps });
            }
            // CheckItemsReal stores the item name 强度检验 behind the alias that was shown, and
            // CheckItemHours stores the item's 2 hours.
            Assert.Equal("一号教学楼|120.00|96.00|80|强度检验|2", Q("SELECT ProjectName,CheckPay,Amount,Discount,CheckItemsReal,CheckItemHours FROM T_CK_CheckCommonInfo WHERE SampleID='YP-002'"));
        }

        [Fact]
        public void ProcessPanelMakesTheConclusionFromThePlugInResults()
        {
            // The plug-in's UI, picked through the DllFileName seeded for ZE06004, supplies the
            // sample and result panels; the common process panel is created directly.
            var cc = CheckClassGetInstance.GetCheckClassUIInstance(Zr, FC, "YP-001");
            var si = cc.GetSampleInfoControl(); var pi = cc.GetProcessInfoControl(); var pc = new ProcessCommonInfoForm();
            var dt = Data("YP-001");
            using (Host(si, pc, pi))
            {
                // The sample panel is loaded first. The result and process panels get their
                // operation type and ages before their own DataInitial.
                si.DataInitial(CHKFromTypeEnum.CheckSampleInfo, Zr, "", "YP-001", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Modify_CheckItem, dt);
                foreach (var p in new CHKFormBase[] { pi, pc }) { p.OperationType = OperationTypeEnum.Modify_CheckItem; p.NowAgeDay = "28d"; p.AllAgeDay = new[] { "28d" }; }
                pi.DataInitial(CHKFromTypeEnum.CheckResult, Zr, "", "YP-001", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Modify_CheckItem, dt);
                pc.DataInitial(CHKFromTypeEnum.试验公共控件, Zr, "", "YP-001", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Modify_CheckItem, dt);
                // Joined after all three panels are loaded, so the dictionary holds every field
                // before AllDataInitialAddtionAfter runs and before the conclusion reads it.
                Join(si, pc, pi);
                pi.AllDataInitialAddtionAfter();
                // Each conclusion the result panel raises is turned into text by the process
                // panel, using the shared fields.
                pi.ConclusionChanged += r => pc.CreateConclusion(r, pi.DictAllCustomCtrlItem);
                // Calculation is switched on before any value is entered.
                pi.IsCalculateOpen = true;
                C(pc, "cmbCheckStandard").Text = "GB/T 50081-2019";
                C(pi, "txb指标要求").Text = "40";
                pi.NoticeValueChange();
                // Enters 810, 790 and 805 into txb破坏荷载1 to 3. Their mean of about 801.7 over a 150
                // by 150 face matches the expected 35.6 MPa (801.7 × 1000 / 22500 ≈ 35.6), which
                // is below the requirement of 40.
                foreach (var l in new[] { "810", "790", "805" }.Select((v, i) => new { v, i })) C(pi, "txb破坏荷载" + (l.i + 1)).Text = l.v;
                List<string> sqls; List<List<SqlParameter>> ps; List<FieldUpdateInfo> info;
                // SaveData returns the process panel's statements, which are run here in one
                // transaction.
                Assert.True(pc.SaveData(out sqls, out ps, out info, FC));
                Exec(sqls, ps);
            }
            // The format's placeholders are filled: [检测标准] with the chosen standard, [低于强度等级项目]
            // with 抗压强度, and [txb代表值] with 35.6. The person is the signed-in name, and the type is
            // 软件判定.
            Assert.Equal("D：低于强度等级|依据GB/T 50081-2019，抗压强度低于强度等级，代表值35.6MPa。|管理员|软件判定",
                Q("SELECT CheckResultValue28d,CheckResultContent28d,CheckPersonName28d,CheckResultType28d FROM T_CK_CheckFlowInfo WHERE SampleID='YP-001'"));
        }

        [Fact]
        public void AuditAndProjectPanelsSaveTheirFields()
        {
            var a = new AuditCommonInfoForm(); var p = new ProjectInfoForm();
            using (Host(a, p))
            {
                // Both panels load YP-002 in QuerySavedData mode.
                a.DataInitial(CHKFromTypeEnum.AuditInfo, Zr, "", "YP-002", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Modify_CheckItem, Data("YP-002"));
                p.DataInitial(CHKFromTypeEnum.试验公共工程信息控件, Zr, "", "YP-002", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Modify_CheckItem, Data("YP-002"));
                C(a, "txbAuditPerson").Text = "李审核";
                C(p, "txbProjectAddress").Text = "学府路1号";
                List<string> sqls, sqls2; List<List<SqlParameter>> ps, ps2; List<FieldUpdateInfo> info;
                Assert.True(a.SaveData(out sqls, out ps, out info, FC));
                Assert.True(p.SaveData(out sqls2, out ps2, out info, FC));
                // Both panels' statements run in one transaction, with the lists concatenated in
                // the same order so each statement keeps its parameters.
                Exec(sqls.Concat(sqls2).ToList(), ps.Concat(ps2).ToList());
            }
            // The audit person is stored in T_CK_CheckFlowInfo and the address in
            // T_CK_CheckCommonInfo, read together by joining on SampleID.
            Assert.Equal("李审核|学府路1号", Q("SELECT AuditPerson28d,ProjectAddress FROM T_CK_CheckFlowInfo f JOIN T_CK_CheckCommonInfo c ON c.SampleID=f.SampleID WHERE f.SampleID='YP-002'"));
        }
    }
}
