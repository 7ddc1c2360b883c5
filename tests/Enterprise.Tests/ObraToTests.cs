/*
 * Exercises ObraTo's storage, storage configuration, disposal ledger and disposal reminder forms
 * on screen against the database of the fixture's folder. The tests assert on grid contents and on
 * the rows left in the tables. The constructor sets the global user and age settings every time
 * and seeds once: a check-class data table T_CHK_ObraTo with one S001 row, two storage units, and
 * check classes SN01 and SZ01 with two confirmed samples each. Dialogs the forms open are answered
 * by handlers passed to ModalSteps. disposals resets the disposal rows before each disposal test.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using ObraTo;
using ObraTo.SmpDisposal.Remind;
using ObraTo.SmpStorage.InStorage;
using ObraTo.SmpStorage.InStorage.Entity;
using ObraTo.SmpStorage.InStorage.Query;
using ObraTo.SmpStorage.Setting;
using TalriDex;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 056_ObraTo: samples put into storage (list, edit, sample pick list), the storage
    /// configuration, the disposal ledger and the disposal reminder, against the stand-in.
    /// </summary>
    public class ObraToTests : IClassFixture<StandInFixture>
    {
        private static DataTable q(string sql) => Runtime.SQLObbeVik.QueryTable(sql);
        private static void x(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);

        public ObraToTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // Super admin is the default here; the inspector test turns it off and restores it in
            // its finally block.
            ApplicationData.IsSuperAdmin = true;
            ApplicationData.SystemUsingAgeDay = "1d,2d,3d,7d,28d,56d".Split(',');
            // 样品处置提醒比处置日期提前天数 unset (one day ahead): other classes' sign-in reads it as 0.
            ApplicationData.ObraToRemindDaysInAdvance = null;
            // The tables and columns that 060_TalriDex's steps add (T_CK_SampleDisposal, T_CK_SampleInOrder...).
            if (q("SELECT 1 FROM sysobjects WHERE name='T_CK_SampleInOrder'").Rows.Count > 0) return;
            // Up runs only when T_CK_SampleInOrder is absent, and its assertion stops seeding on
            // failure.
            Assert.True(new Helper<IUp>().Up());
            // A check class's data table, whose columns the storage configuration maps.
            x("CREATE TABLE T_CHK_ObraTo(RowID int IDENTITY(1,1) NOT NULL, IsDel bit NOT NULL DEFAULT 0, FC varchar(100), SampleID varchar(50), 品种 nvarchar(50), 等级 nvarchar(50), 数量 nvarchar(50), 单位 nvarchar(50))");
            // Only S001 has a row in this table, so S003's picked row in the config test comes
            // back with empty fields.
            x("INSERT INTO T_CHK_ObraTo(IsDel,FC,SampleID,品种,等级,数量,单位) VALUES(0,'ZR001ZR','S001','P.O','42.5','2','袋')");
            // The units the storage slip offers (F11 dictionary 样品管理入库单位, as 设置单位 keeps them).
            foreach (var u in new[] { "组", "袋" })
                x($"INSERT INTO T_DC_DefaultValue(ZrCode,FieldName,DefaultValue,ValueOrder,FC) VALUES('ALL','样品管理入库单位','{u}',1,'ZR001ZR')");
            // Each string is code|name|first sample|second sample, split into p[0] to p[3].
            foreach (var s in new[] { "SN01|水泥|S001|S002", "SZ01|砂|S003|S004" })
            {
                var p = s.Split('|');
                x($"INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC) VALUES('{p[0]}','{p[0]}','{p[1]}','',0,'ZR001ZR')");
                // Both check classes point at the same data table, T_CHK_ObraTo.
                x($"INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNames) VALUES(0,'ZR001ZR','{p[0]}','T_CHK_ObraTo')");
                foreach (var id in new[] { p[2], p[3] })
                {
                    // Every sample gets the same 样品处置 text, which S002's ledger row still shows as
                    // its disposal mode after it is edited.
                    x($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,TrustDate,SampleID,ProjectName,ReportID,TrustDepartmentName,样品处置) VALUES(0,'ZR001ZR','{p[0]}','WT-{id}','2026-12-01','{id}','海景花园','BG-{id}','鹭岛建设','留样30天后销毁')");
                    // Samples start out of storage, with IsInStorage 0, and are checked at 28d by
                    // admin.
                    x($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,CurrentFlow,AllFlow,CheckPersonName28d,CheckDateEnd28d,IsInStorage) VALUES(0,'ZR001ZR','{p[0]}','{id}','28d','28d','admin','2026-12-05',0)");
                    x($"INSERT INTO T_CK_TrustConfirm(IsDel,FC,ZrCode,SampleID,IsConfirm) VALUES(0,'ZR001ZR','{p[0]}','{id}',1)");
                }
            }
        }

        /// <summary>
        /// Copies the form's screen area to ZR_SHOTS/&lt;name&gt;.png. DoEvents runs first so
        /// pending paints finish, and nothing is captured when the variable is unset.
        /// </summary>
        private static void shot(Form f, string name)
        {
            string dir = Environment.GetEnvironmentVariable("ZR_SHOTS");
            if (dir == null) return;
            Application.DoEvents();
            using (var bmp = new Bitmap(f.Width, f.Height))
            {
                using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(f.Location, Point.Empty, f.Size);
                bmp.Save(Path.Combine(dir, name + ".png"));
            }
        }

        private static void click(Control f, string button) => ModalSteps.Get<Button>(f, button).PerformClick();

        /// <summary>
        /// Sets the 选择 cell of every row, true for the listed samples and false for the rest, so
        /// earlier ticks are cleared.
        /// </summary>
        private static void tick(DataGridView g, params string[] samples)
        {
            foreach (DataGridViewRow r in g.Rows) r.Cells["选择"].Value = samples.Contains(r.Cells["样品编号"].Value.ToString());
        }

        /// <summary>
        /// Returns the named column's values as strings in row order; a null cell throws.
        /// </summary>
        private static string[] col(DataGridView g, string name) => g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value.ToString()).ToArray();

        /// <summary>
        /// Disposal rows as the flow leaves them when a check ends: sample|item|days from today.
        /// </summary>
        private static void disposals(params string[] rows)
        {
            // Deleting every row first makes each disposal test start from only the rows it
            // passes.
            x("DELETE FROM T_CK_SampleDisposal");
            // S003 is filed under SZ01 and the rest under SN01. The day offset is added to today,
            // so 0 is due today and 10 is due ten days ahead.
            foreach (var p in rows.Select(r => r.Split('|')))
                x($"INSERT INTO T_CK_SampleDisposal(ZrCode,SampleID,CheckItemName,CurrentFlow,IsDel,OperateStatus,DisposalTime,FC) VALUES('{(p[0] == "S003" ? "SZ01" : "SN01")}','{p[0]}','{p[1]}','28d',0,0,'{DateTime.Today.AddDays(int.Parse(p[2])):yyyy-MM-dd}','ZR001ZR')");
        }

        [Fact]
        public void SamplesArePutIntoStorageListedAndEdited()
        {
            // Opened from its menu row (schema_056.sql), as the main program's menu does.
            var m = q("SELECT DllName,FrmNameSapce,FrmName FROM T_SYS_Menu WHERE MenuCode='056001'").Rows[0];
            // loadForm builds the form from the menu row's DLL, namespace and form name, and the
            // result is cast to FormInStorageList.
            using (var list = (FormInStorageList)new ZrSystemManage.BLL.BllMenu().loadForm((string)m[0], (string)m[1], (string)m[2], ""))
            {
                list.Show();
                // The storage slip handler fills name and type, adds detail and saves. The pick
                // dialog handler is refused once with nothing ticked, then takes S001 and S003.
                // With the two null entries that follow, two messages are recorded.
                using (var d = new ModalSteps(f =>
                {
                    ModalSteps.Set(f, "txbInStorageName", "一号样品库");
                    ModalSteps.Set(f, "txbInType", "留样");
                    click(f, "adddetail");
                    ModalSteps.Click(f, "btnSave");
                }, f =>
                {
                    click(f, "btnOK");  // nothing ticked: refused
                    tick(ModalSteps.Get<DataGridView>(f, "dgv"), "S001", "S003");
                    shot(f, "056-pick");
                    click(f, "btnOK");
                }, null, null))
                {
                    ModalSteps.Click(list, "btnAdd");
                    Assert.Equal(2, d.Messages.Count);
                }
                var grid = ModalSteps.Get<DataGridView>(list, "dgvData");
                // One order row holds both picked samples, S003 listed first, with the check items
                // in the same order.
                Assert.Equal(new[] { "S003,S001" }, col(grid, "样品编号"));
                Assert.Equal("砂,水泥", grid.Rows[0].Cells["检测项目"].Value);
                shot(list, "056-instorage");
                // Selecting the row picks the order that btnUpdate edits; the edit dialog sets the
                // remark and saves.
                grid.Rows[0].Selected = true;
                using (new ModalSteps(f => { ModalSteps.Set(f, "txbRemark", "复核入库"); ModalSteps.Click(f, "btnSave"); }, null))
                    ModalSteps.Click(list, "btnUpdate");
                Assert.Equal("复核入库", grid.Rows[0].Cells["备注"].Value);
            }
            // The order row keeps the slip's name, its type and the edited remark.
            Assert.Equal("一号样品库|留样|复核入库", string.Join("|", q("SELECT InStorageName,InType,Remark FROM T_CK_SampleInOrder WHERE IsDel=0").Rows[0].ItemArray));
            Assert.Equal("S001,S003", string.Join(",", q("SELECT SampleID FROM T_CK_SampleInOrderDetail WHERE IsDel=0 ORDER BY SampleID").Rows.Cast<DataRow>().Select(r => r[0])));
            // Storage sets IsInStorage to 1 for exactly the two picked samples.
            Assert.Equal("S001,S003", string.Join(",", q("SELECT SampleID FROM T_CK_CheckFlowInfo WHERE IsInStorage=1 ORDER BY SampleID").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void StorageConfigIsSavedAndFillsThePickedSamples()
        {
            using (var f = new FormStorageConfig())
            {
                f.Show();
                // The private tree handler is invoked directly to choose SN01, as a tree click
                // would, which fills the field grid.
                typeof(FormStorageConfig).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { new LorvoVel.ClassTreeOut { IsCheckClass = true, ZrCode = "SN01", Name = "水泥" } });
                var g = ModalSteps.Get<DataGridView>(f, "dgv");
                using (var d = new ModalSteps(null, null))
                {
                    ModalSteps.Click(f, "btnSave");  // nothing mapped: not saved
                    // Each pair is column name|target field: 归属域 takes the target, and 顺序 is set
                    // to 1.
                    foreach (var m in new[] { "品种|样品种类", "等级|强度等级", "数量|数量", "单位|单位" })
                    {
                        var r = g.Rows.Cast<DataGridViewRow>().Single(x => x.Cells["字段名"].Value.ToString() == m.Split('|')[0]);
                        r.Cells["归属域"].Value = m.Split('|')[1];
                        r.Cells["顺序"].Value = "1";
                    }
                    ModalSteps.Click(f, "btnSave");
                    // The two messages are the refusal and the outcome of the second save.
                    Assert.Equal(2, d.Messages.Count);
                }
                shot(f, "056-storageconfig");
            }
            // The saved FormatStr maps each data column to an order field, such as 品种 as
            // SampleSpecies, each followed by a comma.
            Assert.Equal("品种 as SampleSpecies,等级 as StrengthGrade,数量 as OrderSum,单位 as OrderCompany,", q("SELECT DISTINCT FormatStr FROM T_CK_StorageConfig WHERE IsDel=0 AND ZrCode='SN01'").Rows[0][0]);
            List<T_CK_SampleInOrderDetail> picked;
            // The pick dialog ticks S001 and S003, and MyShowDialog returns the picked rows filled
            // through the saved mapping.
            using (new ModalSteps(p => { tick(ModalSteps.Get<DataGridView>(p, "dgv"), "S001", "S003"); click(p, "btnOK"); }))
                picked = new FormInStorageSmpQuery().MyShowDialog("");
            // S001's fields come from its T_CHK_ObraTo row; S003 has no row there, so its fields
            // are empty.
            Assert.Equal("S001|P.O|42.5|2|袋,S003||||", string.Join(",", picked.OrderBy(p => p.SampleID).Select(p => string.Join("|", p.SampleID, p.SampleSpecies, p.StrengthGrade, p.OrderSum, p.OrderCompany))));
        }

        [Fact]
        public void DisposalLedgerDisposesTickedSamplesAndEditsOne()
        {
            // S001 and S003 fall due today and S002 ten days ahead; the ledger lists all three.
            disposals("S001|抗压强度|0", "S002|抗压强度|10", "S003|含泥量|0");
            using (var f = new FormSampleDisposalList())
            {
                f.Show();
                // The search button sits inside Searchpanel, so it is looked up there.
                click(ModalSteps.Get<Panel>(f, "Searchpanel"), "btnSearch");
                var g = ModalSteps.Get<DataGridView>(f, "dgvData");
                Assert.Equal(new[] { "S001", "S002", "S003" }, col(g, "样品编号"));
                // With the selection cleared, btnOpen finds no chosen row.
                g.ClearSelection();
                // The disposal-mode prompt is answered with 粉碎回收 and OK.
                using (var d = new ModalSteps(null, p => { ModalSteps.Set(p, "txbDisposalMode", "粉碎回收"); click(p, "btnOK"); }))
                {
                    ModalSteps.Click(f, "btnOpen");  // no row chosen: refused
                    tick(g, "S001", "S003");
                    // Completing disposes the ticked S001 and S003; the one recorded message is
                    // btnOpen's refusal.
                    ModalSteps.Click(f, "btnComplete");
                    Assert.Equal(new[] { "请选择要操作的行！" }, d.Messages);
                }
                // 处置状态 turns True only for the ticked rows.
                Assert.Equal(new[] { "True", "False", "True" }, col(g, "处置状态"));
                shot(f, "056-disposal");
                // Making S002's cell current chooses the row that btnOpen edits.
                g.CurrentCell = g.Rows[1].Cells["样品编号"];
                using (new ModalSteps(p =>
                {
                    ModalSteps.Get<DateTimePicker>(p, "dtpDisposalTime").Value = new DateTime(2026, 12, 20);
                    ModalSteps.Get<CheckBox>(p, "chkOperateStatus").Checked = true;
                    shot(p, "056-disposal-edit");
                    click(p, "btnSave");
                }, null))
                    ModalSteps.Click(f, "btnOpen");
                Assert.Equal(new DateTime(2026, 12, 20), g.Rows[1].Cells["处置日期"].Value);
            }
            // S002 keeps the seeded disposal text as its mode, while the two rows completed from
            // the ledger carry the mode entered in the prompt.
            Assert.Equal("S001|粉碎回收|True,S002|留样30天后销毁|True,S003|粉碎回收|True", string.Join(",", q("SELECT SampleID,DisposalMode,OperateStatus FROM T_CK_SampleDisposal ORDER BY SampleID").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
        }

        [Fact]
        public void ReminderListsDueSamplesAndDisposesTheTickedOne()
        {
            // S003 falls due tomorrow and is listed by the reminder, while S002, ten days out, is
            // not.
            disposals("S001|抗压强度|0", "S002|抗压强度|10", "S003|含泥量|1");
            // The form is closed and disposed in finally even when an assertion fails, so it does
            // not stay open into the next test.
            var f = new FormSmpDisposalRemind();
            try
            {
                f.Show();
                var g = ModalSteps.Get<DataGridView>(f, "dgv");
                // The form's own refresher thread fills the list first (then sleeps a minute).
                for (int i = 0; i < 100 && g.Rows.Count == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                // A manual refresh after the first fill makes the list read the rows as they stand
                // now.
                click(f, "btnRefresher");
                Assert.Equal(new[] { "S001", "S003" }, col(g, "样品编号"));
                g.ClearSelection();
                click(f, "btnComplete_Click");  // nothing ticked or chosen: nothing disposed
                // The count is read through Convert.ToInt64, whatever numeric type the query
                // returns.
                Assert.Equal(0L, Convert.ToInt64(q("SELECT count(*) FROM T_CK_SampleDisposal WHERE OperateStatus=1").Rows[0][0]));
                tick(g, "S003");
                // With S003 ticked, the prompt takes a mode and OK; the disposed sample then drops
                // off the list.
                using (new ModalSteps(p => { ModalSteps.Set(p, "txbDisposalMode", "退还委托单位"); click(p, "btnOK"); }))
                    click(f, "btnComplete_Click");
                Assert.Equal(new[] { "S001" }, col(g, "样品编号"));
                shot(f, "056-remind");
            }
            finally { f.Close(); f.Dispose(); }
            Assert.Equal("S003|退还委托单位", string.Join(",", q("SELECT SampleID,DisposalMode FROM T_CK_SampleDisposal WHERE OperateStatus=1").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
        }

        [Fact]
        public void ReminderDisposesTheChosenSampleThoughTheListIsRefreshedMeanwhile()
        {
            disposals("S001|抗压强度|0", "S002|抗压强度|10", "S003|含泥量|1");
            // The refresh interval is global, so it is saved here and restored in finally.
            string every = ApplicationData.ObraToRemindRefreshTime;
            ApplicationData.ObraToRemindRefreshTime = "1";  // 样品处置提醒刷新频率: every second
            var f = new FormSmpDisposalRemind();
            try
            {
                f.Show();
                var g = ModalSteps.Get<DataGridView>(f, "dgv");
                for (int i = 0; i < 100 && g.Rows.Count == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                g.CurrentCell = g.Rows[1].Cells["样品编号"];  // S003 chosen, nothing ticked
                // While the prompt is open, S002 falls due and the timed refresh lists it.
                using (new ModalSteps(p =>
                {
                    // Moving S002's date to today inside the prompt handler lets the timed refresh
                    // add it while the prompt is open. The loop waits up to five seconds for the
                    // third row.
                    x($"UPDATE T_CK_SampleDisposal SET DisposalTime='{DateTime.Today:yyyy-MM-dd}' WHERE SampleID='S002'");
                    for (int i = 0; i < 50 && g.Rows.Count < 3; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                    ModalSteps.Set(p, "txbDisposalMode", "退还委托单位");
                    click(p, "btnOK");
                }))
                    click(f, "btnComplete_Click");
            }
            finally { f.Close(); f.Dispose(); ApplicationData.ObraToRemindRefreshTime = every; }
            // Only S003, the row chosen before the prompt, is disposed, not whatever row holds
            // that position after the refresh.
            Assert.Equal("S003", string.Join(",", q("SELECT SampleID FROM T_CK_SampleDisposal WHERE OperateStatus=1").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void InspectorIsRemindedOfTheirOwnDueSamples()
        {
            // Both samples fall due today, but only S001 will belong to the inspector.
            disposals("S001|抗压强度|0", "S002|抗压强度|0");
            // S001 tested by the inspector jy056 (the flow keeps the code and the name), S002 by another.
            x("INSERT INTO T_SYS_UserInfo(UserCode,UserName,Status,IsDel,IsFilterZrCode,FC) VALUES('jy056',N'检验员',1,0,0,'ZR001ZR')");
            x("UPDATE T_CK_CheckFlowInfo SET CheckPersonID28d='jy056',CheckPersonName28d=N'检验员' WHERE SampleID='S001'");
            // With super admin off and jy056 acting, the count and the list are expected to hold
            // only the samples jy056 checked.
            ApplicationData.IsSuperAdmin = false;
            ApplicationData.CurrentUserCode = "jy056";
            FormSmpDisposalRemind f = null;
            try
            {
                // The count for the company is 1 because only S001 is jy056's.
                Assert.Equal(1, new ObraTo.Helper().GetSampleDisposalCount("ZR001ZR"));
                f = new FormSmpDisposalRemind();
                f.Show();
                var g = ModalSteps.Get<DataGridView>(f, "dgv");
                for (int i = 0; i < 100 && g.Rows.Count == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                click(f, "btnRefresher");
                Assert.Equal(new[] { "S001" }, col(g, "样品编号"));
            }
            finally
            {
                // Restores the global user and S001's checker so later tests see the seeded state;
                // f is null if the count assertion failed.
                f?.Close(); f?.Dispose();
                ApplicationData.IsSuperAdmin = true;
                ApplicationData.CurrentUserCode = "admin";
                x("UPDATE T_CK_CheckFlowInfo SET CheckPersonID28d=NULL,CheckPersonName28d='admin' WHERE SampleID='S001'");
            }
        }
    }
}
