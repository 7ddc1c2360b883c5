/*
 * Drives the check-class settings screens end to end. Each test opens a form, fills controls found
 * by name, presses buttons, answers modal dialogs through ModalSteps, and reads the saved rows
 * back with SQL. The constructor seeds the classes 040001 and 040002, the extra columns and tables
 * taken from the verbatim SQL in the sign-in step sources, and the platform address and account
 * settings; a count check on 040001 keeps this seeding to once per database. The helpers click,
 * msg and treeClick reach forms' private members by name through reflection, so renaming those
 * members breaks these tests.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using SamplePropertyConfig;
using Xunit;
using ZrApplicationMap;
using ZrCheckClassSetting;

namespace Enterprise.Tests
{
    /// <summary>
    /// 040_ZrCheckClassSetting: check classes (list, edit with their plug-in), serial numbers and
    /// shared serials, ID formats (UCItemEdit items) and the 海迈 platform's detection-test binding,
    /// against the stand-in. Each job gets one harmless mistake that the screen refuses first.
    /// </summary>
    public class ZrCheckClassSettingTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// The codes match the tree and check-class rows inserted by the constructor. Passing these
        /// objects to a tree event selects that class.
        /// </summary>
        private static readonly ClassTreeOut cement = new ClassTreeOut { ZrCode = "040001", Name = "水泥", IsCheckClass = true };
        private static readonly ClassTreeOut sand = new ClassTreeOut { ZrCode = "040002", Name = "砂", IsCheckClass = true };

        public ZrCheckClassSettingTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            var db = Runtime.SQLObbeVik;
            // The fixture's database outlives each test instance, so this check keeps the ALTER
            // TABLE statements from running twice, which would fail on the already-added columns.
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='040001'")) > 0) return;
            // The columns and tables that 060_TalriDex's steps add at sign-in (V20180330 adds FC to every table).
            foreach (var c in new[] { "Authentication varchar(50)", "HaiMaidetectionTestId varchar(50)", "HaiMaidetectionTestParentId varchar(50)", "IsAddReportIdByDay bit",
                "IsAddReportIdByTrust bit", "IsAssignAuditPerson bit", "IsComponentPosition bit", "IsFileToFtp bit", "IsOpenRecord bit", "IsOpenTempReport bit", "IsShowQRCode bit",
                "IsTogetherPassBackSameTrust bit", "IsTrialAlert bit", "IsUploadRecord bit", "IsUploadTrust bit", "IsUseQty bit", "MachineIds varchar(100)",
                "MoreAgeDayReportIDSuffix varchar(20)", "NoNewLine_MachInfo bit", "WhenRecordIDCreate int", "WhenReportIDCreate int" })
                db.ExecuteSql("ALTER TABLE T_CK_CheckClass ADD " + c);
            // The regex captures every C# verbatim string @"…" in each step file and turns each
            // doubled "" back into a single quote. Each string is run as SQL in file order, so
            // every verbatim string in those files has to be runnable SQL.
            foreach (var step in new[] { "Items/V2017111102", "Items/V2017111103", "Items/V20171113", "Items/V20170906", "_2019/V2019102905" })
                foreach (Match m in Regex.Matches(File.ReadAllText(source("060_TalriDex/src/" + step + ".cs")), "@\"((?:[^\"]|\"\")*)\""))
                    db.ExecuteSql(m.Groups[1].Value.Replace("\"\"", "\""));
            db.ExecuteSql("ALTER TABLE T_CK_RecordIDSetting ADD FC varchar(100)");
            // RecordID is the column that the record-number timing test fills and clears.
            db.ExecuteSql("ALTER TABLE T_CK_CheckCommonInfo ADD RecordID varchar(50)");
            foreach (var c in new[] { cement, sand })
            {
                db.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass) VALUES('{c.ZrCode}','{c.ZrCode}','{c.Name}','',0,'ZR001ZR',1)");
                // Both classes start with the plug-in CHK_Currency.dll and no IsGather value. The
                // edit test reads this starting state back as "|CHK_Currency.dll".
                db.ExecuteSql($"INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,IsDel) VALUES('ZR001ZR','{c.ZrCode}','CHK_Currency.dll','T_CK_CheckCurrencyCommonInfo',0)");
            }
            // These two check items of 040001 become the two rows of the sample property grid.
            db.ExecuteSql("INSERT INTO T_CK_CheckItem(ZRCode,CheckItem,IsDel,FC) VALUES('040001','抗压强度',0,'ZR001ZR'),('040001','细度',0,'ZR001ZR')");
            // Old settings are deleted first so that each key has one row. The address then points
            // the platform calls at the fixture's BaseAddress.
            db.ExecuteSql("DELETE FROM T_SYS_SystemConfig WHERE ConfigKey IN ('海迈平台接口地址','海迈平台接口ApiAccount','海迈平台接口ApiPassWord')");
            // Each entry is "key|value", and Split('|') gives the key at index 0 and the value at
            // index 1.
            foreach (var kv in new[] { "海迈平台接口地址|" + standIn.BaseAddress, "海迈平台接口ApiAccount|lab", "海迈平台接口ApiPassWord|pw" })
                db.ExecuteSql($"INSERT INTO T_SYS_SystemConfig(IsDel,CreateDateTime,ConfigKey,ConfigValue,FC) VALUES(0,getdate(),'{kv.Split('|')[0]}','{kv.Split('|')[1]}','ZR001ZR')");
        }

        private static string source(string path)
        {
            // Climbs from the bin folder toward the root until the relative path exists under a
            // folder. If no ancestor holds it, dir becomes null and the loop throws.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, path))) dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        /// <summary>
        /// Joins columns with '|' and rows with ';', and NULL shows as empty, as in
        /// "040001|SN|5;040002|SA|".
        /// </summary>
        private static string rows(string sql) => string.Join(";", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

        /// <summary>
        /// Clicks a toolbar or menu item by name or text, or else a button by name.
        /// </summary>
        private static void click(Control form, string name)
        {
            Func<ToolStripItemCollection, ToolStripItem> find = null;
            // Searches in collection order. An item matches by Name or by Text; an item that
            // doesn't match is searched through its drop-down items recursively. The first hit
            // wins.
            find = items => items.Cast<ToolStripItem>().Select(i => i.Name == name || i.Text == name ? i : i is ToolStripDropDownItem d ? find(d.DropDownItems) : null).FirstOrDefault(i => i != null);
            Func<Control, System.Collections.Generic.IEnumerable<Control>> all = null;
            // Lists every descendant control depth-first, so tool strips nested in panels are
            // found too.
            all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            var item = all(form).OfType<ToolStrip>().Select(t => find(t.Items)).FirstOrDefault(i => i != null);
            // Only when no tool strip holds a match does it fall back to a button with that name.
            if (item != null) item.PerformClick(); else ModalSteps.Get<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// The message box form keeps its text in the private field msgbox_text, read here through
        /// reflection.
        /// </summary>
        private static string msg(Form box) => (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

        /// <summary>
        /// Raises one of the check-class tree's events, as a click on its nodes does.
        /// </summary>
        private static void treeClick(Control tree, string evt, object arg) =>
            ((Delegate)tree.GetType().GetField(evt, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree)).DynamicInvoke(arg);

        [Fact]
        public void CheckClassIsListedAndEditedWithItsPlugIn()
        {
            using (var list = new FormCheckClassSetting())
            {
                list.Show();
                // Calls the private tree-click handler directly, which loads the grid with the
                // rows for that class.
                typeof(FormCheckClassSetting).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { cement });
                Assert.Equal("040001", ModalSteps.Get<DataGridView>(list, "dgvData").Rows[0].Cells["ZrCode"].Value);
                Form edit = null;
                string before = null;
                // A plug-in file that is not beside the program is asked about: declined, nothing is saved.
                using (var d = new ModalSteps(f =>
                {
                    // The first step is the edit form. It keeps a reference, sets IsGather to
                    // index 1 and picks a plug-in file that isn't beside the program, then saves.
                    // The second step answers the file question with Cancel. Through BeginInvoke
                    // on the edit form, it then records the stored row and presses Save again.
                    edit = f;
                    ModalSteps.Get<ComboBox>(f, "cmbIsGather").SelectedIndex = 1;
                    ModalSteps.Get<mibeFen.TextBoxButton>(f, "txbDllFileName").TextBox.Text = "CHK_Cement.dll";
                    click(f, "btnSave");
                }, f => { f.DialogResult = DialogResult.Cancel; edit.BeginInvoke((Action)(() => { before = rows("SELECT IsGather,DllFileName FROM T_CK_CheckClass WHERE ZRCode='040001'"); click(edit, "btnSave"); })); }, null))
                {
                    click(list, "btnEdit");
                    // The file question is the only message recorded for the whole edit.
                    Assert.Equal(new[] { "文件不存在，是否忽略此错误?" }, d.Messages);
                }
                // before is read between the declined save and the retry, and shows that the
                // declined save wrote nothing.
                Assert.Equal("|CHK_Currency.dll", before);
                Assert.Equal("True|CHK_Cement.dll", rows("SELECT IsGather,DllFileName FROM T_CK_CheckClass WHERE ZRCode='040001'"));
                // The grid refreshes after the edit and shows the stored True as "是".
                Assert.Equal("是", ModalSteps.Get<DataGridView>(list, "dgvData").Rows[0].Cells["IsGather"].FormattedValue);
            }
        }

        [Fact]
        public void PaidReportIsSavedApartFromTheReportAlert()
        {
            using (var list = new FormCheckClassSetting())
            {
                list.Show();
                typeof(FormCheckClassSetting).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { sand });
                // 缴费出报告 on, 报告提醒 off; a question about the plug-in file is answered OK.
                using (var d = new ModalSteps(f =>
                {
                    // Index 1 stores True and index 0 stores False, as the read-back "True|False"
                    // confirms for these two separate columns.
                    ModalSteps.Get<ComboBox>(f, "cmbisPaidReport").SelectedIndex = 1;
                    ModalSteps.Get<ComboBox>(f, "cmbIsReportAlert").SelectedIndex = 0;
                    click(f, "btnSave");
                }, null))
                    click(list, "btnEdit");
                Assert.Equal("True|False", rows("SELECT IsPaidReport,IsReportAlert FROM T_CK_CheckClass WHERE ZRCode='040002'"));
            }
        }

        [Fact]
        public void RecordNumberTimingChangeWaitsForSamplesWithoutRecordNumbers()
        {
            var db = Runtime.SQLObbeVik;
            // 砂 numbers its records 委托保存时生成; one sample still waits for its report number, the other for its record number.
            db.ExecuteSql("UPDATE T_CK_CheckClass SET WhenRecordIDCreate=0 WHERE ZRCode='040002'");
            // S-1 has a record number but no report number; S-2 has a report number but no record
            // number. S-2 is the sample that blocks the change.
            db.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,SampleID,IsManualCode,ReportID,RecordID) VALUES('ZR001ZR','040002','S-1',0,'','JL-1'),('ZR001ZR','040002','S-2',0,'BG-2','')");
            using (var list = new FormCheckClassSetting())
            {
                list.Show();
                typeof(FormCheckClassSetting).GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { sand });
                // 记录编号生成时机 moves to 试验通过时生成: refused while S-2 has no record number, saved once it has one
                // (the question about the plug-in file is answered OK).
                foreach (var expected in new[] { "系统检测到更换了记录编号的生成时候，当前项目仍有未处理的记录编号，暂不允许变更方式。如果仍然需要操作，请修改参数：允许任何时候切换记录编号生成时候", "文件不存在，是否忽略此错误?" })
                {
                    using (var d = new ModalSteps(f =>
                    {
                        // Index 1 of the timing combo box is stored as 1, which the final
                        // read-back checks.
                        ModalSteps.Get<ComboBox>(f, "cmbWhenRecordIDCreate").SelectedIndex = 1;
                        click(f, "btnSave");
                        // A refused save leaves the edit form open with DialogResult None, so the
                        // step sets Cancel to close it and end the modal loop.
                        if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                    }, null))
                    {
                        click(list, "btnEdit");
                        Assert.Equal(new[] { expected }, d.Messages);
                    }
                    // After the first pass, S-2 gets a record number, so the second pass is no
                    // longer blocked and only the file question appears.
                    db.ExecuteSql("UPDATE T_CK_CheckCommonInfo SET RecordID='JL-2' WHERE SampleID='S-2'");
                }
                Assert.Equal("1", rows("SELECT WhenRecordIDCreate FROM T_CK_CheckClass WHERE ZRCode='040002'"));
            }
        }

        [Fact]
        public void SampleSerialNumbersAreSavedForTwoClasses()
        {
            using (var f = new FormSerialNumberSetting())
            {
                f.Show();
                // Raises the multi-select event with both classes, which gives the grid one row
                // per class in that order.
                treeClick(ModalSteps.Get<Control>(f, "lorvoVel1"), "CKTreeClickItemsEvent", new System.Collections.Generic.List<ClassTreeOut> { cement, sand });
                var g = ModalSteps.Get<DataGridView>(f, "dgvSampleID");
                // The grid fills after the event returns, so this waits up to 60 × 50 ms, about 3
                // seconds, pumping messages until rows appear.
                for (int i = 0; i < 60 && g.Rows.Count == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                g.Rows[0].Cells["txbSampleID_Prefix"].Value = "SN";
                g.Rows[1].Cells["txbSampleID_Prefix"].Value = "SA";
                // A start value of "abc" makes the first save fail with "请输入大于0的流水号初始值。". The
                // second save, with 5, succeeds.
                g.Rows[0].Cells["txbSampleID_Start"].Value = "abc";
                using (var d = new ModalSteps(null, null))
                {
                    click(f, "btnSave");
                    g.Rows[0].Cells["txbSampleID_Start"].Value = "5";
                    click(f, "btnSave");
                    Assert.Equal(new[] { "请输入大于0的流水号初始值。", "操作成功！" }, d.Messages);
                }
                // 040002 was given no start value and reads back empty.
                Assert.Equal("040001|SN|5;040002|SA|", rows("SELECT ZRCode,SampleID_Prefix,SampleID_Start FROM T_CK_CheckClass WHERE ZRCode LIKE '0400%' ORDER BY ZRCode"));
            }
        }

        [Fact]
        public void SharedSerialJoinsTwoClasses()
        {
            using (var f = new FormShareSerial())
            {
                f.Show();
                Form edit = null;
                string refused = null;
                // One class alone is no sharing and is refused; with both it is saved.
                using (var d = new ModalSteps(e =>
                {
                    edit = e;
                    // The first step is the editor. Only item 1 is checked, so the save is
                    // refused. The message step keeps the refusal text, presses OK, and then,
                    // queued on the editor, checks item 2, sets the length to 6 and saves again.
                    ModalSteps.Get<CheckedListBox>(e, "clbItems").SetItemChecked(1, true);
                    click(e, "btnSave");
                }, m => { refused = msg(m); m.DialogResult = DialogResult.OK; edit.BeginInvoke((Action)(() => {
                    ModalSteps.Get<CheckedListBox>(edit, "clbItems").SetItemChecked(2, true);
                    ModalSteps.Get<NumericUpDown>(edit, "nudLength").Value = 6;
                    click(edit, "btnSave"); })); }))
                {
                    // The menu item is found by its text. The text "报告编号" is also the Classify
                    // stored for the shared serial.
                    click(f, "报告编号");
                }
                Assert.Equal("请至少选择两个检测种类！", refused);
                Assert.Equal("040001,040002|报告编号", rows("SELECT ShareSerialItems,Classify FROM T_CK_ShareSerialConfig WHERE IsDel=0"));
                // The chosen length is written to each class in the shared group, so both rows
                // read 6.
                Assert.Equal("6;6", rows("SELECT ReportID_SerialLength FROM T_CK_CheckClass WHERE ZRCode LIKE '0400%'"));
                // The grid lists the group as code:name pairs joined by commas.
                Assert.Equal("040001:水泥,040002:砂", ModalSteps.Get<DataGridView>(f, "dgvData").Rows[0].Cells["共用配置"].FormattedValue);
            }
        }

        [Fact]
        public void IdFormatItemsAreSavedAndShownAgain()
        {
            // Items saved by this form are stored under Classify "TaskID" and ZRCode "All", as the
            // read-back query filters.
            using (var f = new FormZrTBMIDSetting("TaskID", "共同流水"))
            {
                f.Show();
                click(f, "btnAdd");
                click(f, "btnAdd");
                // The panel holding the UCItemEdit controls is found by content. Sorting by Top
                // gives the on-screen order, which is also the saved Sort order.
                var items = f.Controls.Find("panel1", true).First(p => p.Controls.OfType<UCItemEdit>().Any()).Controls.OfType<UCItemEdit>().OrderBy(u => u.Top).ToList();
                ModalSteps.Get<ComboBox>(items[0], "cmbItems").SelectedItem = "文本串";
                ModalSteps.Get<TextBox>(items[0], "txbConst").Text = "RW/";
                ModalSteps.Get<ComboBox>(items[1], "cmbItems").SelectedItem = "流水链";
                ModalSteps.Get<NumericUpDown>(items[1], "nudSerialLength").Value = 5;
                using (var d = new ModalSteps(new Action<Form>[] { null }))
                {
                    // A character that no file name may hold is refused.
                    click(f, "btnSave");
                    // "RW/" is refused because of the '/' in it. The message names both the item
                    // type and the rejected text.
                    Assert.Equal("配置项：文本串 输入的配置：RW/ 不合法，请重新输入。", d.Messages.Single());
                }
                ModalSteps.Get<TextBox>(items[0], "txbConst").Text = "RW";
                click(f, "btnSave");
                // Sort runs from 1 in screen order. The serial item stores the serial length 5 as
                // the second field of its comma-separated value.
                Assert.Equal("1|文本串|RW;2|流水链|逐年流水,5,0,1", rows("SELECT Sort,K,V FROM T_CK_ZrTBMIDSetting WHERE IsDel=0 AND Classify='TaskID' AND ZRCode='All'"));
                // ToModel on the reloaded item controls gives back the same key and value pairs
                // that were saved.
                Assert.Equal(new[] { "文本串=RW", "流水链=逐年流水,5,0,1" }, f.Controls.Find("panel1", true).First(p => p.Controls.OfType<UCItemEdit>().Any()).Controls.OfType<UCItemEdit>().OrderBy(u => u.Top).Select(u => u.ToModel().Key + "=" + u.ToModel().Value));
            }
        }

        [Fact]
        public void DetectionTestIsBoundFromThePlatformsList()
        {
            // The platform helper is one instance per process: start it afresh against this stand-in.
            typeof(ZrCommon.TalmeTorHelper).GetField("helper", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Form dlg = null;
            string tree = null, refused = null;
            // The first step presses Add in the dialog with nothing selected, which is refused.
            // The message step keeps that text and presses OK. Then, on the dialog's thread, it
            // records the tree as "parent(children)", selects 水泥's second child, and presses Add
            // again. The remaining steps take the confirmation that follows.
            using (var d = new ModalSteps(f => { dlg = f; click(f, "btnAdd"); }, m => { refused = msg(m); m.DialogResult = DialogResult.OK; dlg.BeginInvoke((Action)(() => {
                var tv = ModalSteps.Get<TreeView>(dlg, "treeView1");
                tree = string.Join(";", tv.Nodes.Cast<TreeNode>().Select(n => n.Text + "(" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text)) + ")"));
                tv.SelectedNode = tv.Nodes.Cast<TreeNode>().Single(n => n.Text == "水泥").Nodes[1];
                click(dlg, "btnAdd"); })); }, null, null))
            {
                // Returns the chosen test's name, id and parentId, and stores the id and parentId
                // on class 040001.
                var chosen = FormDetectionTestTalmeTor.BindTalmeTorDetectionTest("040001", null, null, true);
                // Nothing chosen is refused first; the choice is confirmed, then stored.
                Assert.Equal("请勾选要选择的行！", refused);
                Assert.Equal("是否保存？", d.Messages.First());
                Assert.Equal("细度", chosen.name);
                // The stored id and parent id are exactly the ones returned to the caller.
                Assert.Equal(chosen.id + "|" + chosen.parentId, rows("SELECT HaiMaidetectionTestId,HaiMaidetectionTestParentId FROM T_CK_CheckClass WHERE ZRCode='040001'"));
            }
            Assert.Equal("水泥胶砂强度(抗折强度,抗压强度);水泥(抗压强度,细度);砂()", tree);
        }

        [Fact]
        public void SamplePropertyConfigIsSavedForTwoPlatformParameters()
        {
            // The 福建 platform's upload tree (a class, an item, its two parameters) that its download fills in,
            // and the query hook the platform's tree dialog reads it through, as the host sets it.
            var db = Runtime.SQLObbeVik;
            // The upload tree holds a class node 01, its child 0101 水泥, and the two check items
            // 010101 and 010102 under it.
            db.ExecuteSql("CREATE TABLE T_IFC_UploadTree(RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, CreateDateTime datetime NOT NULL, Id bigint NOT NULL, PId bigint NOT NULL, Code varchar(10) NOT NULL, Name nvarchar(100) NOT NULL, SortIndex int NOT NULL DEFAULT ((1)), Status bit NOT NULL DEFAULT ((1)), IsCheckItem bit NOT NULL DEFAULT ((0)))");
            db.ExecuteSql("INSERT INTO T_IFC_UploadTree(CreateDateTime,Id,PId,Code,Name,IsCheckItem) VALUES(getdate(),1,0,'01','建筑材料',0),(getdate(),2,1,'0101','水泥',0),(getdate(),3,2,'010101','抗压强度',1),(getdate(),4,2,'010102','细度',1)");
            // Setting the alias to the item name and Status to 1 makes both items appear in
            // dgvCheckItem with their aliases.
            db.ExecuteSql("UPDATE T_CK_CheckItem SET CheckItemAlias=CheckItem,Status=1 WHERE ZRCode='040001'");
            db.ExecuteSql("UPDATE T_CK_CheckClass SET CheckClassify=1 WHERE ZRCode='040001'");
            // The platform's tree dialog runs its queries through InitParam.QueryTable, which is
            // routed here to the same database.
            ObbeVik.Infrastructure.Runtime.InitParam = new ObbeVik.Infrastructure.Models.InitParamModel { QueryTable = sql => Runtime.SQLObbeVik.QueryTable(sql) };
            // pickParameter(i) builds a dialog step that selects row i of dgvTree and presses OK.
            // The steps run in this order: the class tree (double-click cement), the upload tree
            // (check 0101, press 确定), a parameter pick for each grid row, and then the two
            // messages.
            Func<int, Action<Form>> pickParameter = i => u => { var t = ModalSteps.Get<DataGridView>(u, "dgvTree"); t.CurrentCell = t.Rows[i].Cells[0]; ModalSteps.Get<Button>(u, "btnOK").PerformClick(); };
            using (var f = new FormSamplePropertyConfig())
            using (var d = new ModalSteps(t => treeClick(ModalSteps.Get<Control>(t, "checkClassTreeForUser1"), "CKTreeDoubleClickEvent", cement),
                t => { t.Controls.OfType<TreeView>().Single().Nodes.Find("0101", true)[0].Checked = true; t.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick(); },
                pickParameter(1), pickParameter(0), null, null))
            {
                f.Show();
                click(f, "btnShowTree");
                click(f, "btnShowTreeUser");
                var items = ModalSteps.Get<DataGridView>(f, "dgvCheckItem");
                var samples = ModalSteps.Get<DataGridView>(f, "dgvSampleInfo");
                var cellClick = typeof(FormSamplePropertyConfig).GetMethod("dgvCheckItem_CellClick", BindingFlags.NonPublic | BindingFlags.Instance);
                for (int i = 0; i < 2; i++)
                {
                    // Clicking column 3 opens the parameter picker. Grid row 0 (细度) gets tree row
                    // 1, code 010102, and grid row 1 (抗压强度) gets tree row 0, code 010101, as the
                    // saved ThirdCode values show.
                    cellClick.Invoke(f, new object[] { items, new DataGridViewCellEventArgs(3, i) });
                    items.Rows[i].Cells["chkCheckItem"].Value = true;
                    items.Rows[i].Cells["UseFieldName"].Value = "R" + i;
                }
                // With no sample field configured yet only 结构部位 is offered.
                Assert.Equal(1, samples.Rows.Count);
                // A ticked sample field without its platform name is refused, nothing is written.
                samples.Rows[0].Cells["chkSample"].Value = true;
                click(f, "btnSave");
                // Counted right after the refused save, to prove that it wrote nothing.
                var refused = rows("SELECT COUNT(*) FROM T_IFC_SamplePropertyConfig WHERE UseFieldName='ComponentPosition'");
                samples.Rows[0].Cells["SampleName"].Value = "部位";
                click(f, "btnSave");
                Assert.Equal(new[] { "平台样品名称不能为空！", "保存成功！" }, d.Messages);
                Assert.Equal("0", refused);
                // The sample row has an empty ThirdCode. Every row carries the codes of the chosen
                // class node, 0101, with 01 as its parent.
                Assert.Equal("样品信息|ComponentPosition|部位||0101|01|0101;试验信息|R0|R0|010102|0101|01|0101;试验信息|R1|R1|010101|0101|01|0101",
                    rows("SELECT UseFieldType,UseFieldName,UseFieldText,ThirdCode,SecondCode,FirstCode,SelectCode FROM T_IFC_SamplePropertyConfig WHERE IsDel=0 AND ZrCode='040001' ORDER BY RowID"));
                Assert.Equal("水泥", ModalSteps.Get<TextBox>(f, "txbCheckClass2").Text);
                // After saving, the grid shows each item's alias, its platform parameter name and
                // its use field.
                Assert.Equal(new[] { "细度=细度|R0", "抗压强度=抗压强度|R1" }, items.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CheckItemAlias"].Value + "=" + r.Cells["CheckName"].Value + "|" + r.Cells["UseFieldName"].Value));
            }
        }
    }
}
