using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrSuperAdminTool.AdminTool;
using ZrSuperAdminTool.ModifyIDs;
using ZrSuperAdminTool.Uc;

namespace Enterprise.Tests
{
    /// <summary>
    /// 053_ZrSuperAdminTool: the administrator's tools as the main program opens them (the tool
    /// window with its tabs, the database test through the web service), the company code change and
    /// the sample number change, against the stand-in.
    /// </summary>
    public class ZrSuperAdminToolTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Its BaseAddress is what the web-service test expects in the address box, and its Folder
        /// is where the constructor points the runtime.
        /// </summary>
        private readonly StandInFixture standIn;

        /// <summary>
        /// Runs before every test. It sets the runtime's static state, then runs the upgrade only
        /// while T_CK_TrustCommonInfo is missing, so later instances on the shared database skip it
        /// once a step has created that table.
        /// </summary>
        public ZrSuperAdminToolTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            // The database as sign-in upgrades it (TalriDex.dll beside the program): a step names its table
            // with a trailing space ([T_CHK_BetonRebound ]), another creates T_CK_TrustCommonInfo, which number changes sync.
            if (Runtime.SQLObbeVik.GetSingle("SELECT 1 FROM sysobjects WHERE name='T_CK_TrustCommonInfo'") == null)
                Assert.True(new TalriDex.Helper<TalriDex.IUp>().Up());
            // Left at the fixture's folder for the tests; those that load tool or plug-in DLLs
            // from beside the program set it back to the base directory first.
            ApplicationData.StartupPath = standIn.Folder;
        }

        /// <summary>
        /// Flattens a control tree depth first, each child followed by its own descendants, without
        /// c itself. For a form holding a panel with two check boxes it yields the panel, then both
        /// boxes.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> all(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));

        /// <summary>
        /// Returns the first column of the first row as text. Convert.ToString gives an empty
        /// string for a null or DBNull result, and counts come back like "0", so the asserts
        /// compare strings.
        /// </summary>
        private static string single(string sql) => Convert.ToString(Runtime.SQLObbeVik.GetSingle(sql));

        [Fact]
        public void ToolWindowShowsTheListedToolsInOrder()
        {
            // The window loads its tools from ZrSuperAdminTool.dll beside the program.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // The tool window opens as an MDI child of this container, so Single both finds it and
            // checks that exactly one window was opened.
            using (var main = new Form { IsMdiContainer = true })
            {
                main.Show();
                new ZrSuperAdminTool.Helper().Show(main);
                Form tools = main.MdiChildren.Single();
                // Assert.Equal on the sequence checks the titles' order as well as their count.
                var tabs = ModalSteps.Get<TabControl>(tools, "tcMain").TabPages.Cast<TabPage>().Select(t => t.Text);
                Assert.Equal(new[] { "项目推送", "系统初始化", "其他", "集团子分公司数据初始化", "WebUIInit", "TrustCommonInfo" }, tabs);
                tools.Close();
            }
        }

        [Fact]
        public void DatabaseIsTestedThroughTheWebService()
        {
            using (var form = new FormApiDatabaseTest())
            {
                form.Show();
                Assert.Equal(standIn.BaseAddress, ModalSteps.Get<TextBox>(form, "txbAddress").Text);
                Assert.StartsWith("连接成功", form.TestConnect());
                ModalSteps.Set(form, "txbSql", "SELECT FC FROM T_SYS_Filiale WHERE IsDel=0");
                Assert.Contains("ZR001ZR", form.Query().Rows.Cast<System.Data.DataRow>().Select(r => r["FC"].ToString()));

                // An address where nothing answers is reported, not thrown.
                ModalSteps.Set(form, "txbAddress", "http://127.0.0.1:1");
                // Nothing listens on port 1 of the loopback, so the connection fails and the form
                // has to return its failure text instead of throwing.
                Assert.StartsWith("连接失败", form.TestConnect());
            }
        }

        [Fact]
        public void CompanyCodeIsChangedInEveryTable()
        {
            using (var host = new Form())
            using (var other = new UcOther())
            {
                host.Controls.Add(other);
                host.Show();
                // The handler is private, so it is reached by reflection; the same MethodInfo
                // serves all three runs below.
                var click = typeof(UcOther).GetMethod("btnUpdateFC_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // Without a new code nothing is asked or changed.
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    click.Invoke(other, new object[] { null, EventArgs.Empty });
                    Application.DoEvents();
                    Assert.Equal(new[] { "请输入 FC 的修改值。" }, d.Messages);
                }
                ModalSteps.Set(other, "txbNewFC", "ZR009ZR");
                // Two entries: the confirmation, then the count of changed rows, which is the last
                // message.
                using (var d = new ModalSteps(null, null))
                {
                    click.Invoke(other, new object[] { null, EventArgs.Empty });
                    Assert.StartsWith("影响数量：", d.Messages.Last());
                }
                // The live company row carries the new code and no user row keeps the old one, so
                // the change reaches tables beyond T_SYS_Filiale.
                Assert.Equal("ZR009ZR", single("SELECT FC FROM T_SYS_Filiale WHERE IsDel=0"));
                Assert.Equal("0", single("SELECT COUNT(*) FROM T_SYS_UserInfo WHERE FC='ZR001ZR'"));

                // Back again, for the other tests.
                ModalSteps.Set(other, "txbNowFC", "ZR009ZR");
                // Both boxes are set because the current code is now ZR009ZR. The other tests
                // insert and query with ZR001ZR, and the constructor sets FC1 to it.
                ModalSteps.Set(other, "txbNewFC", "ZR001ZR");
                using (new ModalSteps(null, null))
                    click.Invoke(other, new object[] { null, EventArgs.Empty });
                Assert.Equal("ZR001ZR", single("SELECT FC FROM T_SYS_Filiale WHERE IsDel=0"));
            }
        }

        [Fact]
        public void SampleNumberInUseIsRefusedAndAFreeOneTaken()
        {
            // YP-053-2 already belongs to another trust, so renaming YP-053-1 to it must be
            // refused.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(ZRCode,SampleID,TrustID,FC,IsDel) VALUES('ZR053','YP-053-2','WT-053-2','ZR001ZR',0)");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(ZRCode,SampleID,TrustID,TrustGuid,FC,IsDel) VALUES('ZR053','YP-053-1','WT-053-1','tg-053-1','ZR001ZR',0)");
            // The trust's shared row lists its sample numbers in SampleIDs, and the rename has to
            // rewrite this list too.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_TrustCommonInfo(ZRCode,SampleIDs,TrustID,TrustGuid,FC,IsDel) VALUES('ZR053','YP-053-1','WT-053-1','tg-053-1','ZR001ZR',0)");
            using (var form = new FormModifySampleIDs("ZR053", "WT-053-1", "YP-053-1", "", "", "", "", ""))
            {
                form.Show();
                ModalSteps.Set(form, "txbSampleIDNew", "YP-053-2");
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    ModalSteps.Get<Button>(form, "btnSampleID").PerformClick();
                    Assert.Equal(new[] { "新样品编号：YP-053-2 已存在，请重新输入." }, d.Messages);
                }
                ModalSteps.Set(form, "txbSampleIDNew", "YP-053-3");
                // The free number comes with its serial, which ends up in SampleIDSerialNum.
                ModalSteps.Set(form, "txbSampleIDNewSerial", "3");
                using (var d = new ModalSteps(null, null))
                {
                    ModalSteps.Get<Button>(form, "btnSampleID").PerformClick();
                    // Confirmation first, then the count: one sample row changed.
                    Assert.Equal(new[] { "确认修改操作吗？", "影响数量:1" }, d.Messages);
                }
                // Q returns the row's columns joined by '|'. This checks that the sample stayed in
                // trust WT-053-1 and that its serial became 3.
                Assert.Equal("WT-053-1|3", SelviLiaTests.Q("SELECT TrustID,SampleIDSerialNum FROM T_CK_CheckCommonInfo WHERE SampleID='YP-053-3'"));
                Assert.Equal("YP-053-3", SelviLiaTests.Q("SELECT SampleIDs FROM T_CK_TrustCommonInfo WHERE TrustID='WT-053-1'"));
            }
        }

        [Fact]
        public void SystemIsInitialisedOnlyWhenTheSettingAllowsIt()
        {
            // Two rows to be cleared: a live witness, and a rebound row already marked deleted
            // (IsDel=1), which is the kind the ckbIsDelEq1 option covers.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_Witness(IsDel,WitnessNO,WitnessName,FC) VALUES(0,'J-053',N'见证人','ZR001ZR')");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CHK_BetonRebound(SampleID,IsDel,FC) VALUES('YP-053-9',1,'ZR001ZR')");
            using (var host = new Form())
            using (var init = new UcSystemInit())
            {
                host.Controls.Add(init);
                host.Show();
                // Only the witnesses and deleted rows are cleared here (every option starts ticked).
                foreach (var box in all(init).OfType<CheckBox>())
                    box.Checked = box.Name == "ckbWintess" || box.Name == "ckbIsDelEq1";
                var click = typeof(UcSystemInit).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    click.Invoke(init, new object[] { null, EventArgs.Empty });
                    Assert.Equal(new[] { "当前系统参数不允许系统初始化，如需操作请手动修改配置项：允许系统初始化。" }, d.Messages);
                }
                // The run was refused before anything ran: the witness table still holds just the
                // row inserted above.
                Assert.Equal("1", single("SELECT COUNT(*) FROM T_SYS_Witness"));

                // The setting's row, as the settings screen (070) keeps it for the company.
                Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_SystemConfig(IsDel,ConfigKey,ConfigValue,FC) VALUES(0,N'允许系统初始化',N'是','ZR001ZR')");
                // Asked to confirm, then whether to go on without check items, then told the count.
                using (var d = new ModalSteps(null, null, null))
                {
                    // Three entries match the three dialogs of a permitted run, and the count is
                    // the last of them.
                    click.Invoke(init, new object[] { null, EventArgs.Empty });
                    Assert.StartsWith("执行系统初始化，操作影响数据：", d.Messages.Last());
                }
                // With only two options ticked, the witness table is emptied and the deleted
                // rebound row is gone.
                Assert.Equal("0", single("SELECT COUNT(*) FROM T_SYS_Witness"));
                Assert.Equal("0", single("SELECT COUNT(*) FROM T_CHK_BetonRebound"));
                // The permission is switched off again after a run.
                Assert.Equal("否", ZrSystemSet.GetValue.Get("允许系统初始化"));
            }
        }
    

        [Fact]
        public void TrustDataClearingTakesTheLogTablesOnly()
        {
            // A log table outside the fixed list, and a table whose name only looks like one.
            Runtime.SQLObbeVik.ExecuteSql("CREATE TABLE T_Log_Extra053(FC nvarchar(50))");
            // TxLogx053 only matches T_Log_ if each underscore is read as "any character", as SQL
            // LIKE reads '_'. The log-table match therefore has to take the underscores literally.
            Runtime.SQLObbeVik.ExecuteSql("CREATE TABLE TxLogx053(FC nvarchar(50))");
            // Item2 holds the statements as a list of strings, which the asserts search one by
            // one.
            var sql = ZrSuperAdminTool.Tables.GetClearTrustDataSQL(null, true, false, false).Item2;
            // The trailing space keeps this match from hitting a longer table name that starts
            // with the same text.
            Assert.Contains(sql, s => s.Contains("DELETE FROM T_Log_Extra053 "));
            Assert.DoesNotContain(sql, s => s.Contains("TxLogx053"));
        }

        [Fact]
        public void TrustsWithoutTheirSharedRowAreSynced()
        {
            // A sample whose trust has no T_CK_TrustCommonInfo row yet.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(ZRCode,SampleID,TrustID,TrustGuid,FC,IsDel) VALUES('ZR053','YP-053-7','WT-053-7','tg-053-7','ZR001ZR',0)");
            using (var host = new Form())
            using (var uc = new UcT_CK_TrustCommonInfo())
            using (var d = new ModalSteps(null, null))
            {
                host.Controls.Add(uc);
                host.Show();
                // The ModalSteps scope covers the whole block, so the handler's count message is
                // caught; that count is the last message.
                click(uc, "btnSync_Click");
                Assert.StartsWith("影响数量：", d.Messages.Last());
            }
            // The new shared row lists the trust's one sample in SampleIDs.
            Assert.Equal("YP-053-7", single("SELECT SampleIDs FROM T_CK_TrustCommonInfo WHERE TrustID='WT-053-7'"));
        }

        [Fact]
        public void ReportsOfSyncedTrustsAreCopiedToTheReportTable()
        {
            // Only the 28d age is in use, matching the Days and AgeDay values used below.
            ApplicationData.SystemUsingAgeDay = new[] { "28d" };
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(ZRCode,SampleID,TrustID,TrustGuid,FC,IsDel) VALUES('ZR053','YP-053-8','WT-053-8','tg-053-8','ZR001ZR',0)");
            // The report date as the report step's getdate() leaves it.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_CK_CheckFlowInfo(ZRCode,SampleID,FC,IsDel,ReportDate28d) VALUES('ZR053','YP-053-8','ZR001ZR',0,'2024-05-06 10:30:00.000')");
            // The trust-level report row that the pass copies into T_CK_TrustReportInfo, keyed
            // there by trust and age.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_RP_TrustReportData(IsDel,FC,ReportType,ReportID,ZrCode,Days,TrustId) VALUES(0,'ZR001ZR',N'报告','BG-053-8','ZR053','28d','WT-053-8')");
            using (var host = new Form())
            using (var uc = new UcT_CK_TrustCommonInfo())
            using (var d = new ModalSteps((Action<Form>)null))
            {
                host.Controls.Add(uc);
                host.Show();
                // The pass runs on a timer and reports on the form's thread.
                click(uc, "btnSyncReport_Click");
                // Pumps the message loop every 50 ms, for at most 20 s, until the first dialog
                // arrives. Without DoEvents nothing queued on this thread would run while the test
                // waits.
                for (var until = DateTime.Now.AddSeconds(20); d.Messages.Count == 0 && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                    Application.DoEvents();
                Assert.Equal(new[] { "处理完成，新增记录数：1." }, d.Messages);
            }
            // ReportID and the first 10 characters of ReportDate, its date part, are joined by '|'
            // so one query checks both.
            Assert.Equal("BG-053-8|2024-05-06", single("SELECT ReportID || '|' || substr(ReportDate, 1, 10) FROM T_CK_TrustReportInfo WHERE TrustID='WT-053-8' AND AgeDay='28d'"));
        }

        [Fact]
        public void SampleMovedToAProjectSharingATableKeepsItsDataThere()
        {
            var db = Runtime.SQLObbeVik;
            // The old project keeps its data in a shared and an own table, the new one in the shared table and another.
            foreach (string t in new[] { "T_CHK_Shared053", "T_CHK_Old053", "T_CHK_New053" })
                db.ExecuteSql($"CREATE TABLE {t}(RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,SampleID varchar(100) NULL,IsDel bit NOT NULL DEFAULT ((0)),CreateDateTime datetime NULL,FC varchar(100) NULL,结果 nvarchar(50) NULL)");
            // Both projects use the same plug-in and share T_CHK_Shared053; only each project's
            // second table differs.
            db.ExecuteSql("INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,CheckClassify) VALUES('ZR001ZR','ZR053A','CHK_Currency.dll','T_CHK_Shared053,T_CHK_Old053',1),('ZR001ZR','ZR053B','CHK_Currency.dll','T_CHK_Shared053,T_CHK_New053',1)");
            db.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass,Status) VALUES('T053A','0','ZR053A',N'旧项目','',0,'ZR001ZR',1,1)");
            db.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(ZRCode,SampleID,TrustID,FC,IsDel,CreateDateTime) VALUES('ZR053A','YP-053-5','WT-053-5','ZR001ZR',0,getdate())");
            db.ExecuteSql("INSERT INTO T_CK_CheckFlowInfo(ZRCode,SampleID,FC,IsDel,CurrentStep) VALUES('ZR053A','YP-053-5','ZR001ZR',0,N'试验')");
            // The sample's data is one row in the shared table plus one in the old project's own
            // table.
            db.ExecuteSql("INSERT INTO T_CHK_Shared053(SampleID,IsDel,CreateDateTime,FC,结果) VALUES('YP-053-5',0,getdate(),'ZR001ZR','12.5')");
            db.ExecuteSql("INSERT INTO T_CHK_Old053(SampleID,IsDel,CreateDateTime,FC,结果) VALUES('YP-053-5',0,getdate(),'ZR001ZR','3')");
            using (var form = new FormChangeZRCode(0))
            {
                form.Show();
                Application.DoEvents();
                ModalSteps.Set(form, "txbTrustID", "WT-053-5");
                // Searching by trust number finds the single sample, and selecting its row tells
                // btnChange which sample to move.
                ModalSteps.Click(form, "btnQuery");
                var grid = ModalSteps.Get<DataGridView>(form, "dataGridView1");
                Assert.Equal(1, grid.Rows.Count);
                grid.Rows[0].Selected = true;
                // The new project picked in the tree, the move confirmed, then the count told.
                using (var d = new ModalSteps(f =>
                {
                    ((LorvoVel.FormTreeForUser)f).GetSelectEvent(new System.Collections.Generic.Dictionary<string, string> { { "ZR053B", "新项目" } });
                    // Setting DialogResult closes the modal tree with OK, as a user's choice
                    // would. The two nulls after the lambda take the confirmation and the final
                    // count.
                    f.DialogResult = DialogResult.OK;
                }, null, null))
                {
                    ModalSteps.Click(form, "btnChange");
                    Assert.StartsWith("操作完成", d.Messages.Last());
                }
            }
            // The sample now belongs to ZR053B, and the shared table must still hold exactly one
            // live row; a copy would make GROUP_CONCAT return "12.5,12.5".
            Assert.Equal("ZR053B", single("SELECT ZRCode FROM T_CK_CheckCommonInfo WHERE SampleID='YP-053-5' AND IsDel=0"));
            Assert.Equal("12.5", single("SELECT GROUP_CONCAT(结果) FROM T_CHK_Shared053 WHERE SampleID='YP-053-5' AND IsDel=0"));
            // The new project's own table gained the row, and the old project's table has no live
            // row left.
            Assert.Equal("1", single("SELECT COUNT(*) FROM T_CHK_New053 WHERE SampleID='YP-053-5' AND IsDel=0"));
            Assert.Equal("0", single("SELECT COUNT(*) FROM T_CHK_Old053 WHERE SampleID='YP-053-5' AND IsDel=0"));
        }

        /// <summary>
        /// Invokes a private instance handler found on the control's runtime type, with
        /// EventArgs.Empty. The sender defaults to null; callers pass the button where the handler
        /// reads it.
        /// </summary>
        private static void click(Control uc, string handler, object sender = null) =>
            uc.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { sender, EventArgs.Empty });

        /// <summary>
        /// Runs one upgrade step on its own. It loads TalriDex and creates the named type, even
        /// through a non-public constructor. It then executes, in order, each string of the Item2
        /// list that IUp.GetScript returns. For "_2019.V20190917" the type looked up is
        /// TalriDex._2019.V20190917.
        /// </summary>
        private static void runStep(string typeName)
        {
            var step = Activator.CreateInstance(Assembly.Load("TalriDex").GetType("TalriDex." + typeName, true), true);
            object script = step.GetType().GetInterface("IUp").GetMethod("GetScript").Invoke(step, null);
            foreach (string sql in (System.Collections.Generic.List<string>)script.GetType().GetProperty("Item2").GetValue(script))
                Runtime.SQLObbeVik.ExecuteSql(sql);
        }

        [Fact]
        public void BranchCompanyGetsMenusRolesItsAdministratorAndProjects()
        {
            // The password hash logs through ZrLog4Net.dll, which it looks for beside the runner.
            typeof(BRARITOR.Base.CommonFunctions.ReflectZrLog4Net).GetField("funcWriteLine", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, typeof(ZrLog4Net.File).GetMethod("WriteLine", new[] { typeof(string) }));
            using (var host = new Form())
            using (var init = new UcInitFilialeData())
            {
                host.Controls.Add(init);
                host.Show();
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // With no companies chosen, the handler stops at its first check and opens
                    // only that message.
                    click(init, "btnOK2_Click");
                    Assert.Equal(new[] { "必须子分公司。" }, d.Messages);
                }
                // The companies as the two choosers (btnSelectSourceFC/btnSelectTargetFC) keep them.
                foreach (var v in new[] { ("fromFC", "ZR001ZR"), ("toFC", "ZR053FG"), ("toName", "分公司") })
                    typeof(UcInitFilialeData).GetField(v.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(init, v.Item2);
                // Only the menu, role and administrator options stay ticked; every other box is
                // cleared, including any ticked by default.
                foreach (var box in all(init).OfType<CheckBox>())
                    box.Checked = new[] { "ckbMenu", "ckbRole", "ckbAdminUser" }.Contains(box.Name);
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    click(init, "btnOK2_Click");
                    Assert.Equal(new[] { "管理员账号密码不能为空。" }, d.Messages);
                }
                // With user, password and name filled in, the same click passes both checks and
                // ends in a count message, and Single proves it is the only one.
                ModalSteps.Set(init, "txbAdminUser", "fg053");
                ModalSteps.Set(init, "txbAdminPwd", "123");
                ModalSteps.Set(init, "txbAdminName", "分公司管理员");
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // The log names the ticked options beside the clicked button.
                    click(init, "btnOK2_Click", ModalSteps.Get<Button>(init, "btnOK2"));
                    Assert.StartsWith("影响数量：", d.Messages.Single());
                }

                // The projects: the source's tree as 数据来源 loads it, every node ticked (its class ships in Database/).
                var tree = ModalSteps.Get<LorvoVel.CheckClassTreeForUser>(init, "checkClassTreeForUser1");
                tree.Init(null, 0, "ZR001ZR");
                tree.IsUserDefinitionClickEvent = true;
                tree.SetCheckBox(true);
                // Ticks the top-level nodes and their direct children only, two levels deep;
                // SetCheckBox above turns the boxes on first.
                foreach (TreeNode node in tree.TVCheckClass.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())))
                    node.Checked = true;
                // A second pass of options: now only the tree and check-class tables, so btnOK1
                // copies just these.
                foreach (var box in all(init).OfType<CheckBox>())
                    box.Checked = new[] { "ckbT_Base_JCTreeForUser", "ckbT_CK_CheckClass" }.Contains(box.Name);
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    click(init, "btnOK1_Click", ModalSteps.Get<Button>(init, "btnOK1"));
                    Assert.Equal(new[] { "影响数量：3" }, d.Messages);
                }
            }
            // The subquery orders the branch's live tree nodes by name, descending, so
            // GROUP_CONCAT joins the two project names in a fixed order.
            Assert.Equal("水泥胶砂强度,建筑材料", single("SELECT GROUP_CONCAT(Name) FROM (SELECT Name FROM T_BASE_JCTreeForUser WHERE IsDel=0 AND FC='ZR053FG' ORDER BY Name DESC)"));
            // The copied check class keeps its plug-in's file name.
            Assert.Equal("ZrCHKCommonXls.dll", single("SELECT DllFileName FROM T_CK_CheckClass WHERE IsDel=0 AND FC='ZR053FG' AND ZRCode='JC0001'"));
            string role = single("SELECT RoleGuid FROM T_SYS_RoleInfo WHERE IsDel=0 AND FC='ZR053FG' AND RoleName='管理员'");
            // The branch's 管理员 role gets a guid other than the one named here, and the new
            // administrator user points at that role.
            Assert.NotEqual("0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87", role);
            Assert.Equal(role, single("SELECT RoleGuid FROM T_SYS_UserInfo WHERE IsDel=0 AND FC='ZR053FG' AND UserCode='fg053'"));
            Assert.NotEqual("0", single("SELECT COUNT(*) FROM T_SYS_Menu WHERE IsDel=0 AND FC='ZR053FG'"));
            // There are as many role-menu rows for the administrator role as the branch has menus,
            // so the copied menus are granted to that role.
            Assert.Equal(single("SELECT COUNT(*) FROM T_SYS_Menu WHERE IsDel=0 AND FC='ZR053FG'"),
                single($"SELECT COUNT(*) FROM T_SYS_Role_Menu WHERE FC='ZR053FG' AND RoleGuid='{role}'"));
        }

        [Fact]
        public void CheckClassPushNeedsATargetCompanyAndDatabase()
        {
            using (var host = new Form())
            using (var push = new UcPushCheckClass())
            {
                host.Controls.Add(push);
                host.Show();
                // Each handler is checked on its own: btnOk without a target FC, then btnGetFC
                // without a server, each opening one message in that order.
                using (var d = new ModalSteps((Action<Form>)null, null))
                {
                    click(push, "btnOk_Click");
                    click(push, "btnGetFC_Click");
                    Assert.Equal(new[] { "请输入目标库的 FC", "请输入目标库的服务器。" }, d.Messages);
                }
            }
        }

        [Fact]
        public void WebFormLayoutIsSavedWithoutTheExcludedControl()
        {
            // The numeric value of Develop: it is stored as CheckClassify and expected back in the
            // saved layout row.
            int dyn = (int)BRARITOR.Model.CheckClassifyEnum.Develop;
            // ZR0532 is not the plug-in's own code: the check of the two codes is off, as its setting allows
            // (the main window's test, earlier in the same process, reads it on).
            ApplicationData.IsLoadingCHK_VerifyZrCode = false;
            // Registers ZR0532 with CHK_BetonPress.dll and its table T_CHK_BetonPress.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,CheckClassify) VALUES('ZR001ZR','ZR0532','CHK_BetonPress.dll','T_CHK_BetonPress',{dyn})");
            // The table's columns come from the procedure that 060's step V20190917 creates.
            runStep("_2019.V20190917");
            // Back to the base directory, which is where the plug-in DLL is looked for.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            var item = new LorvoVel.ClassTreeOut { IsCheckClass = true, ZrCode = "ZR0532", Name = "混凝土抗压" };
            using (var form = new FormWebUIInit())
            {
                form.Show();
                // Single also checks that the form hosts exactly one UcWebUIInit.
                var ui = all(form).OfType<UcWebUIInit>().Single();
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // Saving before any project is chosen gives only the no-data message.
                    click(ui, "btnSave_Click");
                    Assert.Equal(new[] { "没有可操作的数据。" }, d.Messages);
                }
                // Stands in for clicking the project in the tree, loading ZR0532's controls into
                // the user control.
                ui.GetType().GetMethod("checkClassTreeForUser1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui, new object[] { item });
                // Several controls share the name txb龄期. The one whose grandparent is tabPage2 is
                // picked, and Single fails unless exactly one matches.
                Control age = all(ui).Single(c => c.Name == "txb龄期" && c.Parent.Parent.Name == "tabPage2");
                // Calling the protected OnClick raises Click as a user's click would, and that
                // click brings the control into the property grid.
                age.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(age, new object[] { EventArgs.Empty });
                var grid = ModalSteps.Get<ZrControl.ZrPropertyGrid>(ui, "zrPropertyGrid1").PropertyGrid;
                // Marks the grid's selected control as excluded from the web form before saving.
                grid.SelectedObject.GetType().GetProperty("WebIsExclude").SetValue(grid.SelectedObject, true);
                click(ui, "btnSave_Click");
            }
            // One query joins the saved exclusion list and CheckClassify. The JSON maps
            // CHK_BetonPress.dll to ["txb龄期"], followed by "|" and the Develop number.
            Assert.Equal("{\"CHK_BetonPress.dll\":[\"txb龄期\"]}|" + dyn, single("SELECT ExcludeControlNames || '|' || CheckClassify FROM T_CM_CheckCommonInfoControlSetWeb WHERE IsDel=0 AND ZRCode='ZR0532'"));
            // The SUM counts field rows saved for the excluded control, expected 0. The CASE picks
            // txb强度等级's FieldType, expected nvarchar, so the other controls' fields were saved
            // with their types.
            Assert.Equal("0|nvarchar", single("SELECT SUM(ControlName='txb龄期') || '|' || MAX(CASE ControlName WHEN 'txb强度等级' THEN FieldType END) FROM T_CM_CheckCommonInfoFieldSetWeb WHERE IsDel=0 AND ZRCode='ZR0532'"));
        }
    }
}
