/*
 * Drives the parameter-table forms of item 038 through reflection and ModalSteps, then compares
 * their grids and the T_CM_CheckParameterTable and T_CM_CheckParameterValue rows against fixed
 * strings. The constructor seeds one check class, 038001, with its data table and one sample.
 * setUp saves two parameters straight through BllCheckParameter for the tests that enter data: a
 * required one held in column1 and an optional one in column2. treeClick stands for choosing the
 * class in a form's tree, fill and pick answer the edit and file dialogs, and rows flattens a
 * query so it can be compared. The last two tests work on ZrCodes of their own, 038002 and 038004.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using Xunit;
using ZrApplicationMap;
using ZrCheckParameterTable;

namespace Enterprise.Tests
{
    /// <summary>
    /// 038_ZrCheckParameterTable: an item's parameter table set up (FormParamterSet) and its data
    /// entered and edited (FormParameterData with FormParamsEdit, ParameterEdit), against the stand-in.
    /// </summary>
    public class ZrCheckParameterTableTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// The tree node that treeClick hands to a form; its ZrCode matches the class the
        /// constructor seeds.
        /// </summary>
        private static readonly ClassTreeOut cement = new ClassTreeOut { ZrCode = "038001", Name = "水泥", IsCheckClass = true };

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs each time; the runtime statics
        /// are set again every time, while the count check on T_CK_CheckClass makes the seeding
        /// happen only once per database.
        /// </summary>
        public ZrCheckParameterTableTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            var db = Runtime.SQLObbeVik;
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='038001'")) > 0) return;
            // IsDel of the two setting tables comes from 060_TalriDex's step V20180412 at sign-in.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "060_TalriDex/src/Items/V20180412.cs"))) dir = dir.Parent;
            // Each verbatim string literal in V20180412.cs that mentions CheckParameter is run as
            // SQL, in file order, so the two setting tables get the shape sign-in gives them; the
            // loop above climbs parent folders from the test binary until it finds that file.
            foreach (Match m in Regex.Matches(File.ReadAllText(Path.Combine(dir.FullName, "060_TalriDex/src/Items/V20180412.cs")), "@\"([^\"]*CheckParameter[^\"]*)\""))
                db.ExecuteSql(m.Groups[1].Value);
            db.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass) VALUES('038001','038001','水泥','',0,'ZR001ZR',1)");
            db.ExecuteSql("INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,IsDel) VALUES('ZR001ZR','038001','CHK_Cement.dll','T_CHK_Cement038',0)");
            // This is the table named by TableNames in the row above, so the two names must change
            // together.
            db.ExecuteSql("CREATE TABLE T_CHK_Cement038(RowID int IDENTITY(1,1) PRIMARY KEY,SampleID varchar(50),StrengthGrade nvarchar(20),IsDel bit,FC varchar(100))");
            // The settings screen reads the sample columns through trust 11111's samples.
            db.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(SampleID,TrustID,ZRCode,IsDel,FC) VALUES('S1','11111','038001',0,'ZR001ZR')");
        }

        /// <summary>
        /// Flattens a query to text, with fields joined by '|' and rows by ';'; a NULL field prints
        /// as empty, so a row with no ParameterField reads '|配合比|...'.
        /// </summary>
        private static string rows(string sql) => string.Join(";", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

        /// <summary>
        /// Calls the form's private tree handler as a click on the cement node would; if a form has
        /// no handler of that name, GetMethod returns null and the call throws.
        /// </summary>
        private static void treeClick(Form f) => f.GetType().GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { cement });

        [Fact]
        public void ParameterTableIsSetUp()
        {
            using (var f = new FormParamterSet())
            {
                f.Show();
                treeClick(f);
                var g = ModalSteps.Get<DataGridView>(f, "dgvData");
                // Two new rows: row 0 is a 条件 parameter on SampleID, and row 1 is a required 固定值
                // parameter whose key is left empty for now.
                g.Rows.Add(); g.Rows.Add();
                g.Rows[0].Cells["ParameterField"].Value = "SampleID";
                g.Rows[0].Cells["ParameterKey"].Value = "强度等级";
                g.Rows[0].Cells["SetType"].Value = "条件";
                g.Rows[1].Cells["SetType"].Value = "固定值";
                g.Rows[1].Cells["IsMust"].Value = true;
                ModalSteps.Get<RadioButton>(f, "rbtOpen").Checked = true;
                using (var d = new ModalSteps(null, null))
                {
                    // The first save is expected to be refused because row 1 has no key; once the
                    // key is filled the second save goes through, and the assertion checks both
                    // messages in that order.
                    ModalSteps.Click(f, "btnSave");
                    g.Rows[1].Cells["ParameterKey"].Value = "配合比";
                    ModalSteps.Click(f, "btnSave");
                    Assert.Equal(new[] { "第1行有错误，关键字不能为空。", "操作成功！" }, d.Messages);
                }
                // The stored form, row by row: SetType 条件 becomes 0 and 固定值 becomes 2, value
                // columns are handed out as column1 and column2 in grid order, and row 0's
                // unticked IsMust is stored as False.
                Assert.Equal("SampleID|强度等级|column1|0|False;|配合比|column2|2|True", rows(
                    "SELECT ParameterField,ParameterKey,ParameterValueColumn,SetType,IsMust FROM T_CM_CheckParameterTable WHERE IsDel=0 AND ZrCode='038001' ORDER BY OrderNO"));
                // Choosing the class again reloads the grid from the database, so the checks below
                // read back what was saved rather than what was typed.
                treeClick(f);
                // Keeps only the cells of the three named columns; row 1 shows its type as text
                // again, with OrderNO 2.
                Assert.Equal("配合比|固定值|2", string.Join("|", g.Rows[1].Cells.Cast<DataGridViewCell>().Where(c => "ParameterKey,SetType,OrderNO".Contains(c.OwningColumn.Name)).Select(c => c.Value)));
                Assert.True(ModalSteps.Get<RadioButton>(f, "rbtOpen").Checked);
            }
        }
        /// <summary>
        /// Saves the two parameters directly and returns them as read back, so the DTOs carry
        /// whatever the save fills in; the first is the required 强度等级 in column1, the second the
        /// optional 配合比 in column2.
        /// </summary>
        private static List<CheckParameterDTO> setUp(string zrCode)
        {
            var bll = new BllCheckParameter();
            bll.Save(new List<CheckParameterDTO> {
                new CheckParameterDTO { ParameterKey = "强度等级", ParameterField = "SampleID", ParameterValueColumn = "column1", SetType = 0, ControlWidth = 1, IsMust = true, OrderNO = 1 },
                new CheckParameterDTO { ParameterKey = "配合比", ParameterValueColumn = "column2", SetType = 2, ControlWidth = 1, OrderNO = 2 } }, zrCode, true, "ZR001ZR");
            return bll.GetParameters(zrCode, "ZR001ZR");
        }

        /// <summary>
        /// Types into an edit form's parameter boxes (by key) and presses its save button.
        /// </summary>
        private static IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));

        /// <summary>
        /// values has the form 'key=text;key=text'. Each key must match the ParameterKey in the Tag
        /// of exactly one text box anywhere under the form, or Single throws. A space counts as
        /// text, so '强度等级= ' types a single space.
        /// </summary>
        private static void fill(Control f, string values, Action save)
        {
            foreach (var kv in values.Split(';').Select(v => v.Split('=')))
                all(f).OfType<TextBox>().Single(t => ((CheckParameterDTO)t.Tag).ParameterKey == kv[0]).Text = kv[1];
            save();
        }

        [Fact]
        public void ParameterDataIsEnteredAndEdited()
        {
            // Both parameters must exist before the form loads the class, since fill finds its
            // boxes by their keys.
            setUp("038001");
            using (var f = new FormParameterData())
            {
                f.Show();
                treeClick(f);
                var g = ModalSteps.Get<DataGridView>(f, "dgvData");
                // One answer per dialog, in the order the clicks below open them. The first add
                // dialog is saved with a blank grade and a mix, then again with C30. The second
                // add is saved with C40 and 1:2. The edit of row 0 changes only the mix, to 1:3.
                using (var d = new ModalSteps(e => { fill(e, "强度等级= ;配合比=1:2.5", () => ModalSteps.Click(e, "btnSave")); fill(e, "强度等级=C30", () => ModalSteps.Click(e, "btnSave")); }, null,
                    e => fill(e, "强度等级=C40;配合比=1:2", () => ModalSteps.Click(e, "btnSave")),
                    e => fill(e, "配合比=1:3", () => ModalSteps.Click(e, "btnSave"))))
                {
                    ModalSteps.Click(f, "btnAdd");
                    ModalSteps.Click(f, "btnAdd");
                    g.Rows[0].Selected = true;
                    ModalSteps.Click(f, "btnEdit");
                    // The space-only grade counts as missing, and the required-field message from
                    // the first add is the only message.
                    Assert.Equal(new[] { "强度等级为必填项不能为空," }, d.Messages);
                }
                // Skip(1) leaves out the grid's first cell; sample codes 1 and 2 follow the order
                // of the adds, and row 1 keeps C30 while its mix became 1:3.
                Assert.Equal("1|C30|1:3;2|C40|1:2", string.Join(";", g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value)))));
                Assert.Equal("1|C30|1:3;2|C40|1:2", rows("SELECT SampleCode,column1,column2 FROM T_CM_CheckParameterValue WHERE IsDel=0 AND ZrCode='038001' ORDER BY RowID"));
            }
        }

        [Fact]
        public void ParameterEditAddsARow()
        {
            // Built straight from the DTOs that setUp returns, with no list form; RefreshDGVEvent
            // reports the RowID of the row it adds.
            var edit = new ParameterEdit(setUp("038002"), "038002", 0, false);
            int added = 0;
            edit.RefreshDGVEvent += id => added = id;
            // The dialog's save button is found by its caption, 保存.
            using (new ModalSteps(e => fill(e, "强度等级=C50;配合比=1:1", () => all(e).OfType<Button>().Single(b => b.Text == "保存").PerformClick())))
                edit.ShowFormForModal();
            // Selecting by the reported RowID proves that the event carries the new row's id.
            Assert.Equal("C50|1:1", rows($"SELECT column1,column2 FROM T_CM_CheckParameterValue WHERE RowID={added} AND ZrCode='038002'"));
        }

        [Fact]
        public void ImportUpdatesARowTheSearchHides()
        {
            var bll = new BllCheckParameter();
            setUp("038004");
            // The value DTOs name only the column and the input; no key is needed to add data this
            // way.
            Func<string, string, List<CheckParameterDTO>> values = (grade, mix) => new List<CheckParameterDTO> {
                new CheckParameterDTO { ParameterValueColumn = "column1", InputValue = grade }, new CheckParameterDTO { ParameterValueColumn = "column2", InputValue = mix } };
            // Two samples, 1 and 2, are added directly with their grade and mix.
            bll.AddCheckParameterData("038004", "1", values("C30", "1:3"));
            bll.AddCheckParameterData("038004", "2", values("C40", "1:2"));
            var sheet = new DataTable();
            // The sheet's columns are the sample code and the two parameter keys.
            foreach (string c in new[] { "SampleCode", "强度等级", "配合比" }) sheet.Columns.Add(c);
            // Sample 2 keeps its grade and gets a new mix, 1:5, so importing it should update a
            // row, not add one.
            sheet.Rows.Add("2", "C40", "1:5");
            string file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".xls");
            // The sheet is written as .xls under a unique temp name; the export must report
            // success.
            Assert.True(new BRARITOR.Base.CommonFunctions.ExcelImportExport().ExportDataTable(sheet, file));
            using (var f = new FormParameterData())
            {
                f.Show();
                f.GetType().GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new ClassTreeOut { ZrCode = "038004", Name = "砂", IsCheckClass = true } });
                // The list searched for C30 shows sample 1 only; the sheet holds sample 2.
                ((ComboBox)f.GetType().GetField("cmbValue1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text = "C30";
                ((Button)f.GetType().GetField("btnSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
                // Only sample 1 matches C30.
                Assert.Equal(1, ModalSteps.Get<DataGridView>(f, "dgvData").Rows.Count);
                using (var d = new ModalSteps(pick(file), null))
                {
                    ModalSteps.Click(f, "btnImport");
                    // Sample 2 is hidden by the search but is still matched and updated: 0 rows
                    // added, 1 updated.
                    Assert.Equal(new[] { "成功增加0条数据、更新1条数据" }, d.Messages);
                }
            }
            // Sample 1 is untouched and sample 2's mix is now 1:5.
            Assert.Equal("1|C30|1:3;2|C40|1:5", rows("SELECT SampleCode,column1,column2 FROM T_CM_CheckParameterValue WHERE IsDel=0 AND ZrCode='038004' ORDER BY RowID"));
        }

        /// <summary>
        /// Answers the file dialog (Mono's) as a person does: the file's name typed, then Open.
        /// </summary>
        private static Action<Form> pick(string file) => d =>
        {
            var controls = all(d).ToList();
            // The exact-type test skips ComboBox subclasses, which leaves the dialog's editable
            // file-name box; the full path is typed into it.
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            // The '&' is removed because the caption may carry a mnemonic marker.
            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };
    }
}
