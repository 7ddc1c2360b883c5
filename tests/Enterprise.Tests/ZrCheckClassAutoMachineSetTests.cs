/*
 * Drives the machine set-up form and the gather config list as a user would, then checks what
 * lands in the T_CM_ tables. The constructor seeds check class AM01 once per database. open shows
 * the set-up form and calls its private tree-click handler for AM01, which loads that class's
 * saved set-up. Fields and buttons are reached by control name through ModalSteps, and each dialog
 * or message box is answered by the next step given to a ModalSteps block. Rows written by one
 * test stay in the shared database for the next.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrCheckClassAutoMachineSet;

namespace Enterprise.Tests
{
    /// <summary>
    /// 043_ZrCheckClassAutoMachineSet: the automatic machine set-up of a check item (task number
    /// format and the fields sent to the machine) and the gather configs, against the stand-in.
    /// </summary>
    public class ZrCheckClassAutoMachineSetTests : IClassFixture<StandInFixture>
    {
        private static void x(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);
        /// <summary>
        /// Flattens a query: columns are joined with commas and rows with semicolons, so an empty
        /// result is an empty string.
        /// </summary>
        private static string rows(string sql) => string.Join(";", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));

        public ZrCheckClassAutoMachineSetTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            // The steps are loaded from TalriDex.dll beside the program.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            // Runs the upgrade and the seed only while AM01 is absent, so repeated test instances
            // share one setup.
            if (Runtime.SQLObbeVik.QueryTable("SELECT 1 FROM T_CK_CheckClass WHERE ZRCode='AM01'").Rows.Count > 0) return;
            // The IsDel columns and T_CM_AutoGatherConfig come from 060_TalriDex's steps (V20180412, V20200217).
            Assert.True(new Helper<IUp>().Up());
            // AM01 starts with no machine set-up rows.
            x("INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,IsGather) VALUES(0,'ZR001ZR','AM01',1)");
        }

        private static FormAutoMachineSet open()
        {
            var form = new FormAutoMachineSet();
            form.Show();
            // The handler is private, so it is found by name; a rename breaks every test in this
            // class.
            typeof(FormAutoMachineSet).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new ClassTreeOut { IsCheckClass = true, ZrCode = "AM01", Name = "混凝土抗压" } });
            return form;
        }

        private static void addField(DataGridView grid, string show, string from, string field)
        {
            // Rows.Add returns the new row's index. Every cell is set by column name, with an
            // empty condition and the row marked to be sent to the task.
            DataGridViewRow row = grid.Rows[grid.Rows.Add()];
            row.Cells["ShowName"].Value = show;
            row.Cells["ValueFrom"].Value = from;
            row.Cells["ValueWhere"].Value = "";
            row.Cells["IsSendToTask"].Value = true;
            row.Cells["TaskFieldName"].Value = field;
        }

        [Fact]
        public void TheMachineSetUpOfACheckItemIsSavedAndShownAgain()
        {
            using (var form = open())
            {
                ModalSteps.Set(form, "txbTaskCodeField", "SampleID");
                ModalSteps.Set(form, "txbTaskCodeFormat", "样品编号 @Day");
                ModalSteps.Set(form, "txbTaskCodeWhere", "t1.ZRCode='AM01'");
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                addField(grid, "机器号", "'1'", "MachineID");
                addField(grid, "试验日期", "t2.CheckDate", "CheckDate");
                // The block wraps only the save, so the one expected message is the save's own.
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    ModalSteps.Click(form, "btnSave");
                    Assert.Equal(new[] { "操作成功！" }, d.Messages);
                }
            }
            // IsAuto reads True after this save, which is why the check item now counts as
            // automatic.
            Assert.Equal("SampleID,样品编号 @Day,t1.ZRCode='AM01',True", rows("SELECT TaskCodeField,TaskCodeFormat,TaskCodeWhere,IsAuto FROM T_CM_AutoCheckClassSet WHERE ZrCode='AM01' AND FC='ZR001ZR' AND IsDel=0"));
            // Ordering by RowID gives the grid's order: machine number first, test date second.
            Assert.Equal("机器号,MachineID;试验日期,CheckDate", rows("SELECT ShowName,TaskFieldName FROM T_CM_AutoCheckClassTaskFieldSet WHERE ZrCode='AM01' AND FC='ZR001ZR' AND IsDel=0 ORDER BY RowID"));

            // Opened again, the item shows what was saved; the check item now counts as automatic.
            using (var form = open())
            {
                Assert.Equal("样品编号 @Day", ModalSteps.Get<Control>(form, "txbTaskCodeFormat").Text);
                Assert.Equal(new[] { "机器号", "试验日期" }, ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>()
                    .Where(r => !r.IsNewRow).Select(r => r.Cells["ShowName"].Value.ToString()));
            }
            // GetIsAutoCheckClass lists the automatic classes for an FC, and AM01 is the only one
            // here.
            Assert.Equal(new[] { "AM01" }, new BllAutoCheckClassSet().GetIsAutoCheckClass("ZR001ZR"));
        }

        [Fact]
        public void ASetUpMissingARequiredValueIsRefused()
        {
            using (var form = open())
            {
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                // Four steps answer four refused saves. Each attempt fills the previous blank and
                // leaves the next one, so the messages show the order the checks run in: task
                // field, format, show name, then value source.
                using (var d = new ModalSteps(null, null, null, null))
                {
                    ModalSteps.Set(form, "txbTaskCodeField", "");
                    ModalSteps.Click(form, "btnSave");
                    ModalSteps.Set(form, "txbTaskCodeField", "SampleID");
                    ModalSteps.Set(form, "txbTaskCodeFormat", "");
                    ModalSteps.Click(form, "btnSave");
                    ModalSteps.Set(form, "txbTaskCodeFormat", "样品编号");
                    // A field row with an empty show name, while both task code boxes are filled.
                    addField(grid, "", "'1'", "MachineID");
                    ModalSteps.Click(form, "btnSave");
                    grid.Rows[0].Cells["ShowName"].Value = "机器号";
                    grid.Rows[0].Cells["ValueFrom"].Value = "";
                    ModalSteps.Click(form, "btnSave");
                    Assert.Equal(new[] { "编号下发表字段不能为空", "编号格式不能为空", "展示字段不能为空", "取值来源不能为空" }, d.Messages);
                }
            }
            // None of the four attempts wrote a set-up with the format 样品编号.
            Assert.Equal("", rows("SELECT TaskCodeFormat FROM T_CM_AutoCheckClassSet WHERE TaskCodeFormat='样品编号'"));
        }

        [Fact]
        public void AnImportedFileLackingAFieldHeaderIsReportedAsNotImported()
        {
            // Two sheets under the headers an export would carry. The 信息配置 sheet has no column for
            // the task field name held in the grid's TaskFieldName column, so the import is
            // expected to fail.
            var fixedSet = new DataTable();
            foreach (var c in new[] { "下发表字段名", "编号格式", "固定过滤条件" }) fixedSet.Columns.Add(c);
            fixedSet.Rows.Add("SampleID", "样品编号", "");
            var fields = new DataTable();
            foreach (var c in new[] { "展示字段", "取值来源", "取值条件", "是否下发" }) fields.Columns.Add(c);
            fields.Rows.Add("机器号", "'1'", "", "True");
            // A random folder under the temp path keeps runs from reusing an earlier file.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ent-" + System.IO.Path.GetRandomFileName());
            System.IO.Directory.CreateDirectory(dir);
            // The name carries the class name and the code AM09 around @, and the last assertion
            // checks that no set-up for AM09 was stored.
            string file = System.IO.Path.Combine(dir, "混凝土抗压@AM09试验设置.xls");
            new BRARITOR.Base.CommonFunctions.ExcelImportExport().ExportMulDataTable(
                new System.Collections.Generic.Dictionary<string, DataTable> { { "基础配置", fixedSet }, { "信息配置", fields } }, file);
            using (var form = open())
            using (var d = new ModalSteps(f =>
            {
                // Mono's file dialog, answered as a person does: the file's name typed, then Open.
                var controls = descendants(f).ToList();
                // Picks the editable plain ComboBox, excluding subclasses by exact type, and types
                // the full path into it. It then presses the button whose text, without its
                // access-key ampersand, is Open.
                controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            }, null))
            {
                ModalSteps.Click(form, "btnImport");
                Assert.Equal(new[] { "操作失败！" }, d.Messages);
            }
            Assert.Equal("", rows("SELECT ZrCode FROM T_CM_AutoCheckClassSet WHERE ZrCode='AM09'"));
        }

        /// <summary>
        /// Depth first: each control comes before its own children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(descendants(x)));

        [Fact]
        public void GatherConfigsAreAddedChangedWithALogAndDeletedInTheirScreen()
        {
            // A fixed model id, so the guarded inserts add the report model and its sheet only
            // once per database.
            const string guid = "0b6f3a52-7d4e-4c1a-9e2f-5a8d3c7b1e90";
            if (rows($"SELECT 1 FROM T_RP_ReportModelXls WHERE ModelGuid='{guid}'") == "")
            {
                x($"INSERT INTO T_RP_ReportModelXls(ZrCode,FC,IsDel,Status,ModelType,ModelName,ModelGuid) VALUES('AM01','ZR001ZR',0,1,N'记录表',N'抗压记录','{guid}')");
                x($"INSERT INTO T_RP_ReportModelXlsSheet(SheetName,FC,IsDel,ModelGuid) VALUES(N'原始记录','ZR001ZR',0,'{guid}')");
            }
            // The menu row 自动采集设置 names this form with no parameters.
            using (var form = (Form)Activator.CreateInstance(typeof(FormAutoMachineSet).Assembly.GetType("ZrCheckClassAutoMachineSet.NewGatherConfig.FormConfigList")))
            {
                form.Show();
                form.GetType().GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new ClassTreeOut { IsCheckClass = true, ZrCode = "AM01", Name = "混凝土抗压" } });
                // The tree click for AM01 lists that class's report models, and the seeded one
                // comes first.
                Assert.Equal("抗压记录", ModalSteps.Get<DataGridView>(form, "dgvModel").Rows[0].Cells["ModelName"].Value);
                var grid = ModalSteps.Get<DataGridView>(form, "dgvConfig");
                // Builds the step for one edit dialog: fill sheet, cell, age and condition, then
                // save. A refused save leaves the dialog open, so its result is set to Cancel to
                // close it and let the next step run.
                Func<string, string, string, Action<Form>> fill = (sheet, cell, where) => f =>
                {
                    ModalSteps.Set(f, "cmbSheetName", sheet);
                    ModalSteps.Set(f, "txbCell", cell);
                    ModalSteps.Set(f, "txbAgeDay", "28d");
                    ModalSteps.Set(f, "txbGatherWhere", where);
                    ModalSteps.Click(f, "btnSave");
                    if (f.DialogResult != DialogResult.OK) f.DialogResult = DialogResult.Cancel;
                };
                // Steps alternate between an edit dialog and the message box after its save; the
                // third dialog has an empty cell and is refused with 表格位置不能为空.
                using (var d = new ModalSteps(fill("原始记录", "B7", "SELECT DestoryValue FROM T_TempData WHERE SampleID='[SampleID]'"), null,
                    fill("原始记录", "B8", ""), null, fill("原始记录", "", ""), null))
                {
                    ModalSteps.Click(form, "btnAdd");
                    ModalSteps.Click(form, "btnAdd");
                    ModalSteps.Click(form, "btnAdd");
                    Assert.Equal(new[] { "操作成功！", "操作成功！", "表格位置不能为空" }, d.Messages);
                }
                // Only the two accepted rows are stored; the [SampleID] placeholder is kept as
                // typed and the second condition is empty.
                Assert.Equal("原始记录,B7,28d,SELECT DestoryValue FROM T_TempData WHERE SampleID='[SampleID]';原始记录,B8,28d,",
                    rows($"SELECT SheetName,Cell,AgeDay,GatherWhere FROM T_CM_AutoGatherConfig WHERE ModelGuid='{guid}' AND IsDel=0 ORDER BY RowID"));
                Assert.Equal(new[] { "B7", "B8" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Cell"].Value.ToString()));

                // A change is written with who made it and an operation log entry.
                grid.CurrentCell = grid.Rows[0].Cells["Cell"];
                // Only the cell changes, from B7 to C7; the row's LastModifyUser becomes the
                // current user name 管理员.
                using (var d = new ModalSteps(f => { ModalSteps.Set(f, "txbCell", "C7"); ModalSteps.Click(f, "btnSave"); }, null))
                    ModalSteps.Click(form, "btnEdit");
                Assert.Equal("C7,管理员", rows($"SELECT Cell,LastModifyUser FROM T_CM_AutoGatherConfig WHERE ModelGuid='{guid}' AND Cell='C7'"));
                Assert.Equal("Safe", rows("SELECT OperationType FROM T_Log_Operate WHERE OperationContent LIKE '修改采集配置：%C7%'"));

                // Deleting keeps the row but drops it from the list.
                grid.CurrentCell = grid.Rows[1].Cells["Cell"];
                // Two plain steps: the delete confirmation, then the success message.
                using (var d = new ModalSteps(null, null))
                {
                    ModalSteps.Click(form, "btnDelete");
                    Assert.Equal(new[] { "确认要删除该数据？", "操作成功！" }, d.Messages);
                }
                Assert.Equal(new[] { "C7" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Cell"].Value.ToString()));
                // The deleted B8 row stays in the table with IsDel set to 1.
                Assert.Equal("B8,True", rows($"SELECT Cell,IsDel FROM T_CM_AutoGatherConfig WHERE ModelGuid='{guid}' AND IsDel=1"));
            }
        }
    }
}
