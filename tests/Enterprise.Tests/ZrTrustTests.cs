/*
 * Saves trusts for check class T064 through the trust entry and its dialogs, then follows them
 * into the ledger, the trial, payments, same-trust samples, the platform upload, a charge system
 * change and a modification. The constructor sets the ApplicationData flags and, once per
 * database, seeds a trust number setting, the class with two check items and their prices under 默认
 * and 优惠, and a project. saveTrust drives one full entry and returns the new sample numbers. q,
 * row and find read results back. Every test starts from its own saveTrust call, so tests never
 * depend on one another's samples.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Model;
using FenmeFen.Trust;
using Xunit;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrProcess;
using ZrSystemManage;
using ZrSystemManage.BLL;
using ZrTrust;
using ZrTrust.BLL;

namespace Enterprise.Tests
{
    /// <summary>
    /// 064_ZrTrust: the trust entry (012's trust panel and the check class plug-in's sample panel,
    /// numbers and charges through BllTrustSave, the after-trust window), the trust read back in the
    /// ledger, the trial, the payments, a same-trust sample, its upload to the operations platform
    /// and the change of a sample's charge system, against the stand-in.
    /// </summary>
    public class ZrTrustTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// The ZRCode of the seeded class; every query and window here uses it.
        /// </summary>
        private const string Code = "T064";
        /// <summary>
        /// Kept so the upload test can read the fixture's Output.
        /// </summary>
        private readonly StandInFixture standIn;

        public ZrTrustTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            SelviLiaTests.Setup(standIn);
            ApplicationData.CurrentUserName = ApplicationData.CurrentUserCode = "admin";
            ApplicationData.MachineInfo = "test";
            ApplicationData.PathConfigUser = standIn.Folder;
            // Trust numbers are not kept per class and no record or account numbers are used, so
            // numbering follows the 'All' setting seeded below.
            ApplicationData.IsTrustIDByZrCode = ApplicationData.IsUsingRecordID = ApplicationData.IsUsingAccountNumber = false;
            ApplicationData.IDSerialDateClassify = IDSerialDateClassifyEnum.SystemDate;
            // Uploads go to the fixture's BaseAddress, whose requests then show up in
            // standIn.Output.
            ApplicationData.URL_ZrOPM = standIn.BaseAddress;
            ApplicationData.EnterpriseCode = "ZR001";
            // As the program reads them at sign-in (their defaults): the same-trust count and 同委托增加 shown.
            ApplicationData.IsShowSameTrustSampleQtyAtTrustEntering = ApplicationData.IsUsingAddGroupAtTrustInput = ApplicationData.IsAdmin = true;
            ApplicationData.JCTreeItemHeaderText = "样品名称";
            // The cache is cleared in every constructor so that seeded rows and changed class
            // settings, such as IsAssignAuditPerson, are read afresh.
            ZrCache.Helper.RemoveAll();
            var db = Runtime.SQLObbeVik;
            // The T064 class row marks a seeded database, which keeps the seed to a single copy
            // across tests.
            if (db.GetSingle($"SELECT 1 FROM T_CK_CheckClass WHERE ZRCode='{Code}'") != null) return;
            // One setting for all codes: prefix WT, a four-digit year and a four-digit serial
            // under 逐年流水.
            db.ExecuteSql("INSERT INTO T_CK_TrustIDSetting(FC,ZrCode,IsDel,TrustID_Prefix,TrustID_HaveYear,TrustID_YearLength,TrustID_SerialLength,TrustID_SerialMode) VALUES ('ZR001ZR','All',0,'WT',1,4,4,'逐年流水')");
            db.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,IsCommon,Status,IsDel,FC) VALUES('64','0','{Code}',N'砂浆','',1,0,1,0,'ZR001ZR')");
            // The Excel template plug-in's class, numbered from the enum as the loader reads it.
            db.ExecuteSql("INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,DllFileName,TableNames,CheckClassify,SampleID_Mode,SampleID_SerialMode,SampleID_Prefix,SampleID_SerialLength,ReportID_Mode,ReportID_SerialMode,ReportID_Prefix,ReportID_SerialLength) " +
                $"VALUES(0,'ZR001ZR','{Code}','ZrCHKCommonXls.dll','T_CK_CheckCurrencyCommonInfo',{(int)CheckClassifyEnum.Template},'按流水号','逐年流水','YP',3,'按流水号','逐年流水','BG',3)");
            // Each entry reads guid suffix|item|flow|默认 price|优惠 price. Item 1 is 抗压强度 at 28d for
            // 100 or 80; item 2 is 稠度 at 3d for 50 or 40. The 默认 prices sum to 150 and the 优惠
            // prices to 120, the amounts the tests expect.
            foreach (var i in new[] { "1|抗压强度|28d|100|80", "2|稠度|3d|50|40" }.Select(x => x.Split('|')))
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckItem(IsDel,FC,ZRCode,CheckItemGuid,CheckItemName,CheckItemAlias,CheckItemFlow,OrderNumber,Status) VALUES(0,'ZR001ZR','{Code}','t{i[0]}',N'{i[1]}',N'{i[1]}','{i[2]}',{i[0]},1)");
                db.ExecuteSql($"INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('{Code}','ZR001ZR','t{i[0]}',{i[3]},N'默认',0)");
                db.ExecuteSql($"INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('{Code}','ZR001ZR','t{i[0]}',{i[4]},N'优惠',0)");
            }
            db.ExecuteSql($"INSERT INTO T_CHR_AdditonSet(FC,ZRCode,IsDel) VALUES('ZR001ZR','{Code}',0)");
            // A lab without receipt confirmation, as 流程阶段配置 saves it: a new sample goes to its trial.
            db.ExecuteSql("UPDATE T_CM_CheckStepSet SET Status=0 WHERE StepType=N'收样确认'");
            // One of 068's projects, as 工程管理 saves it.
            db.ExecuteSql("INSERT INTO T_SYS_Project(FC,IsDel,ProjectGuid,ProjectCode,ProjectName,EntrustOrg,ConstructOrg,DetectionType,IsPackage) VALUES('ZR001ZR',0,'PG064','GC064',N'一号楼',N'城南建设公司',N'城南二建',N'见证检测',0)");
        }

        /// <summary>
        /// q joins a result's columns with '|' and its rows with ','; row and saveTrust split on
        /// these.
        /// </summary>
        private static string q(string sql) => SelviLiaTests.Q(sql);

        /// <summary>
        /// Searches the whole control tree; Single fails if the name is missing or appears more
        /// than once.
        /// </summary>
        private static Control find(Control form, string name) => form.Controls.Find(name, true).Single();

        /// <summary>
        /// A trust of two samples of both check items, as 网站委托 → 审批 opens the trust entry: the first
        /// save, without the qualification, is refused; then the project is picked in 068's list and the
        /// items in the item dialog. Returns the sample numbers.
        /// </summary>
        private static string[] saveTrust(params Action<Form>[] afterSave)
        {
            // A fresh RowID per call keeps each trust's web row apart. Its JSON carries 样品描述,
            // which the ledger test reads back from the sample.
            string rowID = "we" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_WE_TrustValue(RowID,UserCode,ZrCode,TrustValue,Status,IsDel,FC) VALUES('{rowID}','u1','{Code}',N'{{\"样品描述\":\"灰色砂浆\"}}',1,0,'ZR001ZR')");
            // The entry opens on that web row in Update mode, as 审批 opens it.
            var form = new FormTrsut(rowID, Code, OperationTypeEnum.Update);
            // Dialogs are answered in the order they open. The first is left alone, the project
            // list takes its first row, the item dialog ticks chkSelect and confirms, the next is
            // left alone, and any afterSave steps follow.
            using (var steps = new ModalSteps(new Action<Form>[] { null, list =>
            {
                var grid = ModalSteps.Get<DataGridView>(list, "dataGridViewDefault1");
                // CurrentCell must be a visible cell, so the first visible cell of row 0 is used.
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                ModalSteps.Click(list, "btnSelected");
            }, items =>
            {
                ((CheckBox)find(items, "chkSelect")).Checked = true;
                ModalSteps.Click(items, "btnSelect");
            }, null }.Concat(afterSave).ToArray()))
            {
                form.Show();
                // Clicking save before the qualification is set gives the first, refusing message.
                ModalSteps.Click(form, "btnSave");
                ModalSteps.Set(form, "cmb资质类型", "CMA");
                ((Button)find(form, "btnProject")).PerformClick();
                ((Button)find(form, "btnCheckItems")).PerformClick();
                ((NumericUpDown)find(form, "nudGroupCount")).Value = 2;
                ModalSteps.Click(form, "btnSave");
                // Only the first two messages are compared, so afterSave steps may add more.
                Assert.Equal(new[] { "请输入\"资质类型\"的值。", "保存成功" }, steps.Messages.Take(2));
            }
            // A successful save closes and disposes the entry.
            Assert.True(form.IsDisposed);
            // The trust number is looked up from the web row, and its samples come back sorted by
            // number.
            return q($"SELECT SampleID FROM T_CK_CheckCommonInfo WHERE TrustID=(SELECT TrustID FROM T_WE_TrustValue WHERE RowID='{rowID}') ORDER BY SampleID").Split(',');
        }

        /// <summary>
        /// Returns one undeleted sample's fields in the order named.
        /// </summary>
        private static string[] row(string fields, string sampleID) =>
            q($"SELECT {fields} FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID}' AND IsDel=0").Split('|');

        /// <summary>
        /// Shows the ledger and lets pending events run before its grid is read.
        /// </summary>
        private static Form ledger()
        {
            var form = new FormTrust();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Fails if the ledger lists the sample zero times or more than once.
        /// </summary>
        private static DataGridViewRow ledgerRow(Form form, string sampleID) =>
            ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == sampleID);

        [Fact]
        public void ATrustOfTwoSamplesIsSavedByItsPanelsAndReadBackInTheLedger()
        {
            var ids = saveTrust();
            Assert.Equal(2, ids.Length);
            // Both samples share one trust, so the first sample's number serves for both.
            string trustID = row("TrustID", ids[0])[0];
            foreach (string id in ids)
            {
                // CheckPay and Amount are the two 默认 prices summed, 100 + 50 = 150.00, and 样品描述
                // comes from the web row's JSON.
                Assert.Equal(new[] { trustID, "抗压强度、稠度", "抗压强度、稠度", "检测收费", "PG064", "城南建设公司", "1", "150.00", "150.00", "灰色砂浆" },
                    row("TrustID,CheckItems,CheckItemsReal,ChargeType,ProjectGuid,TrustDepartmentName,SaveTime,CheckPay,Amount,样品描述", id));
                // The flow row has CurrentFlow 3d, 稠度's flow, and AllFlow 3d、28d; the class's own
                // table row carries T064.
                Assert.Equal("3d|3d、28d|" + Code, q($"SELECT f.CurrentFlow,f.AllFlow,c.ZRCode FROM T_CK_CheckFlowInfo f JOIN T_CK_CheckCurrencyCommonInfo c ON c.SampleID=f.SampleID WHERE f.SampleID='{id}'"));
                // One charge detail row per check item.
                Assert.Equal("2", q($"SELECT COUNT(*) FROM T_CHR_CheckItemDetail WHERE SampleID='{id}'"));
                // The class numbers its reports at the trust save (WhenReportIDCreate 0, as shipped).
                Assert.StartsWith("BG", row("ReportID", id)[0]);
            }
            // The trust's common row is written at the save (078 Sync.ByInsert), before its trial.
            Assert.Equal(string.Join(",", ids) + "|城南建设公司", q($"SELECT SampleIDs,TrustDepartmentName FROM T_CK_TrustCommonInfo WHERE TrustID='{trustID}' AND IsDel=0"));
            var form = ledger();
            Assert.Equal("城南建设公司", ledgerRow(form, ids[1]).Cells["委托单位"].Value.ToString());
            form.Close();
        }

        [Fact]
        public void TheNewSampleOpensInTheTrialWithItsReportTemplateAndPasses()
        {
            var ids = saveTrust();
            // As the program's start reads them: the report folder, no attached-sheet class.
            ApplicationData.ReportTempFolder = System.IO.Path.Combine(ApplicationData.StartupPath, "Temp");
            ApplicationData.TemplateCHKAttachedProcessClassName = "";
            var db = Runtime.SQLObbeVik;
            // One report field maps 样品编号 to SampleID, so the template's cell should receive the
            // sample number.
            db.ExecuteSql("INSERT INTO T_RP_ReportDataModel(IsDel,Status,FC,ZrCode,TagName,GetField,TagType) VALUES(0,1,'ZR001ZR','Currency',N'样品编号','SampleID','0')");
            db.ExecuteSql("INSERT INTO T_RP_ReportModelXlsSheet(SheetName,Status,IsDel,FC,ModelGuid,SheetGuid,SampleCount,ControlSetting) VALUES(N'报告',1,0,'ZR001ZR','m-64','s-64',1,'[]')");
            // ExecuteSqlTran lets the template's bytes be passed as parameter @f.
            db.ExecuteSqlTran(new List<string> { $"INSERT INTO T_RP_ReportModelXls(ZrCode,ModelName,ModelType,ModelFile,Status,SampleCount,IsDel,FC,ModelGuid,OrderNumber,MaxRowCount,MaxColumnCount) VALUES('{Code}',N'报告模板',N'报告',@f,1,1,0,'ZR001ZR','m-64',1,0,0)" },
                new List<List<SqlParameter>> { new List<SqlParameter> { new SqlParameter("@f", ZrCHKCommonXlsTests.Template()) } });
            string sheet = null;
            using (var list = new FormProcessData())
            using (var steps = new ModalSteps(f =>
            {
                // The report panel's first control is the spreadsheet; cell [2,1] of its first
                // sheet is compared with the sample number after the dialog closes.
                var report = (ZrXlsControl.UCExcel)find(f, "panelReport").Controls[0];
                // Appending "" turns a null cell value into an empty string.
                sheet = report.FpSpread1.Sheets[0].Cells[2, 1].Value + "";
                // The embedded data-input form takes input in the dialog (under Mono too).
                Assert.True(find(f, "tpFJJGCheckItems").Controls[0].Enabled);
                ModalSteps.Click(f, "btnTempSave2");
                // 通过 with the report dated before the trial's end is refused, then passes (the empty
                // conclusion confirmed in its 提醒 each time).
                var end = (DateTimePicker)find(f, "dtpCheckDateEnd");
                var date = (DateTimePicker)find(f, "dtpReportDate");
                // A report date one day before the trial's end is refused with 报告日期不能早于试验结束日期;
                // setting it equal to the end is then accepted.
                date.Value = end.Value.AddDays(-1);
                ModalSteps.Click(f, "btnSave");
                date.Value = end.Value;
                ModalSteps.Click(f, "btnSave");
            }, null, null, null))
            {
                list.Show();
                Application.DoEvents();
                var grid = ModalSteps.Get<DataGridView>(list, "dgvData");
                grid.ClearSelection();
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == ids[0]).Selected = true;
                ModalSteps.Click(list, "btnOpen");
                // The two 提醒 messages are the empty-conclusion confirmations, one from each save.
                Assert.Equal(new[] { "提醒", "报告日期不能早于试验结束日期", "提醒" }, steps.Messages);
            }
            Assert.Equal(ids[0], sheet);
            // The pass keeps the number the trust save gave.
            Assert.Matches("^校核\\|3d\\|BG\\d{3}$", q($"SELECT f.CurrentStep,f.CurrentFlow,c.ReportID FROM T_CK_CheckFlowInfo f JOIN T_CK_CheckCommonInfo c ON c.SampleID=f.SampleID WHERE f.SampleID='{ids[0]}'"));
        }

        [Fact]
        public void TheChargeIsListedPaidAndShownInTheBalance()
        {
            var ids = saveTrust();
            // FormPayRecord is found in admin's menu and loaded the way the menu loads it, by dll,
            // namespace, name and parameter.
            var menu = ZrUserLoginFactory.CreateInstace().GetUserMenu("admin", "ZR001ZR").Single(m => m.FrmName == "FormPayRecord");
            var form = (Form)new BllMenu().loadForm(menu.DllName, menu.FrmNameSapce, menu.FrmName, menu.MenuParamter);
            form.Show();
            using (var d = new ModalSteps(f =>
            {
                var grid = ModalSteps.Get<DataGridView>(f, "dgvData");
                // Only the first sample is ticked; the balance check below looks for the second,
                // which this payment leaves out.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["SampleID"].Value.ToString() == ids[0]).Cells["选择"].Value = true;
                ModalSteps.Click(f, "btnSelected");
            }, f =>
            {
                // 150 pays the first sample's full 默认 amount.
                ModalSteps.Set(f, "txbActualAmount", "150");
                ModalSteps.Set(f, "txbPayer", "张三");
                ModalSteps.Set(f, "txbTrustOrg", "城南建设公司");
                ModalSteps.Click(f, "btnSave");
            }))
            {
                ModalSteps.Click(form, "btnSelectCheck");
                ModalSteps.Click(form, "btnAddCharge");
                // An empty Messages list shows that neither dialog refused.
                Assert.Empty(d.Messages);
            }
            // The bit column IsPaid reads back as "True".
            Assert.Equal("True", row("IsPaid", ids[0])[0]);
            // FormBalance is loaded directly by assembly, namespace and class name, with an empty
            // parameter.
            var balance = (Form)new BllMenu().loadForm("ZrPayRecord.dll", "ZrPayRecord", "FormBalance", "");
            balance.Show();
            ((Button)find(balance, "btnQuery")).PerformClick();
            Assert.Contains(ModalSteps.Get<DataGridView>(balance, "dgvCheck").Rows.Cast<DataGridViewRow>(), r => r.Cells["样品编号"].Value.ToString() == ids[1]);
            balance.Close();
        }

        [Fact]
        public void TheAfterTrustWindowAssignsTheTesterOfBothSamples()
        {
            // With IsAssignAuditPerson 1, saving opens the 其他设置 window, which afterSave handles.
            // The flag is reset right after so that other tests' saves do not open it.
            Runtime.SQLObbeVik.ExecuteSql($"UPDATE T_CK_CheckClass SET IsAssignAuditPerson=1 WHERE ZRCode='{Code}'");
            // The cache is cleared so the save reads the changed setting.
            ZrCache.Helper.RemoveAll();
            string title = null;
            var ids = saveTrust(f =>
            {
                title = f.Text;
                var grid = (DataGridView)find(f, "dgvData");
                // Ticked by a click, as a tester is chosen on the tab.
                ModalSteps.ClickCell(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["账号"].Value.ToString() == "admin").Index, "选择");
                ModalSteps.Click(f, "btnSave");
            });
            Runtime.SQLObbeVik.ExecuteSql($"UPDATE T_CK_CheckClass SET IsAssignAuditPerson=0 WHERE ZRCode='{Code}'");
            Assert.Equal("其他设置", title);
            // Each sample gets one task for admin with AgeDay 3d, joined as "sample|admin|3d" and
            // ordered by sample.
            Assert.Equal(string.Join(",", ids.Select(i => i + "|admin|3d")), q($"SELECT SampleID,ToUserCode,AgeDay FROM T_CK_TaskList WHERE ZrCode='{Code}' AND SampleID IN ('{ids[0]}','{ids[1]}') ORDER BY SampleID"));
        }

        [Fact]
        public void ASameTrustSampleIsAddedFromTheLedger()
        {
            var ids = saveTrust();
            var form = ledger();
            var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
            grid.ClearSelection();
            ledgerRow(form, ids[1]).Selected = true;
            ModalSteps.Click(form, "btnAddSameTrust");
            // The same-trust entry is not driven as a dialog, so it is found among the open forms.
            var entry = Application.OpenForms.OfType<FormTrsut>().Single();
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                ModalSteps.Click(entry, "btnSave");
                // The save needs no further input: the new sample takes the selected sample's
                // items and department, as checked below.
                Assert.Equal(new[] { "保存成功" }, steps.Messages);
            }
            form.Close();
            string trustID = row("TrustID", ids[0])[0];
            // The two original samples plus the new one.
            Assert.Equal("3", q($"SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID}' AND IsDel=0"));
            // The same row's sample list takes the new sample.
            Assert.Equal("3", q($"SELECT SampleIDGroupCount FROM T_CK_TrustCommonInfo WHERE TrustID='{trustID}' AND IsDel=0"));
            // The new sample is the only one outside ids; it has the same items and department and
            // SaveTime 1.
            Assert.Equal("抗压强度、稠度|城南建设公司|1", q($"SELECT CheckItems,TrustDepartmentName,SaveTime FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID}' AND SampleID NOT IN ('{ids[0]}','{ids[1]}')"));
        }

        [Fact]
        public void ATemporarySaveKeepsTheTrustWithoutNumbers()
        {
            string rowID = "we" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_WE_TrustValue(RowID,UserCode,ZrCode,TrustValue,Status,IsDel,FC) VALUES('{rowID}','u1','{Code}',N'{{\"样品描述\":\"灰色砂浆\"}}',1,0,'ZR001ZR')");
            // A temporary save keeps the sample's guid as its number (TrustTag 0).
            string temp = $"SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE ZRCode='{Code}' AND TrustTag=0 AND SampleID=SampleGuid AND IsDel=0";
            // The count is taken first because other tests' temporary saves may already have left
            // rows.
            int before = int.Parse(q(temp));
            var form = new FormTrsut(rowID, Code, OperationTypeEnum.Update);
            using (var steps = new ModalSteps(list =>
            {
                var grid = ModalSteps.Get<DataGridView>(list, "dataGridViewDefault1");
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                ModalSteps.Click(list, "btnSelected");
            }, items =>
            {
                ((CheckBox)find(items, "chkSelect")).Checked = true;
                ModalSteps.Click(items, "btnSelect");
            }, null))
            {
                form.Show();
                ModalSteps.Set(form, "cmb资质类型", "CMA");
                ((Button)find(form, "btnProject")).PerformClick();
                ((Button)find(form, "btnCheckItems")).PerformClick();
                // The temporary save adds one row that keeps its guid as its number; the
                // qualification is already set, so no refusal appears.
                ModalSteps.Click(form, "btnTempSave");
                Assert.Equal(new[] { "保存成功" }, steps.Messages);
            }
            Assert.Equal((before + 1).ToString(), q(temp));
        }

        [Fact]
        public void SavedTrustsAreUploadedToThePlatform()
        {
            string sampleID = saveTrust()[1];
            // Polls up to 50 times, 100 ms apart (about five seconds), for the platform's
            // ApiAddData/Trust line with the code and sample number.
            for (int i = 0; i < 50 && !standIn.Output.Contains($"ApiAddData/Trust {Code}|{sampleID}|"); i++) Thread.Sleep(100);
            Assert.Contains($"ApiAddData/Trust {Code}|{sampleID}|", standIn.Output);
        }

        [Fact]
        public void ChangingTheChargeSystemRecalculatesTheAmount()
        {
            string sampleID = saveTrust()[0];
            var bll = new ModifyChargeSystem("ZR001ZR");
            // An empty system name is refused through Error rather than by throwing.
            Assert.Equal("新的价格体系不能为空", bll.ChangeChargeSystem(Code, sampleID, "", 100).Error);
            // Switching to 优惠 with 50 gives AmountOriginal 120, the 优惠 prices 80 + 40, and Amount
            // 60, which is 50 percent of that.
            var r = bll.ChangeChargeSystem(Code, sampleID, "优惠", 50);
            Assert.Null(r.Error);
            Assert.Equal(120m, r.TrustAmountDTO.AmountOriginal);
            Assert.Equal(60m, r.TrustAmountDTO.Amount);
            // One charge detail per check item, recalculated.
            Assert.Equal(2, r.CheckItemDetails.Count);
        }

        [Fact]
        public void AModifiedTrustRecordsItsAmountChange()
        {
            string sampleID = saveTrust()[0];
            var r = row("ReportID,SampleGuid,TrustGuid", sampleID);
            // Opens the saved sample in 修改 mode with its report number, flow 3d, sample guid and
            // trust guid; the reason is stored as 改折扣.
            using (var form = new FormTrsut(sampleID, r[0], Code, OperationTypeEnum.修改, "3d", "", r[1], r[2]) { ModifyReason = "改折扣" })
            using (var steps = new ModalSteps((Action<Form>)null))
            {
                form.Show();
                // A discount of 80 on the amount of 150 gives 120.
                ModalSteps.Set(form, "cmbDiscount", "80");
                ModalSteps.Click(form, "btnSave");
                Assert.Equal(new[] { "保存成功" }, steps.Messages);
            }
            Assert.Equal("120.00", row("Amount", sampleID)[0]);
            // The change log records the discounted price before and after the edit.
            Assert.Contains("折后价 前:150.00,后:120", q($"SELECT Remark FROM T_RD_SampleAmountChange WHERE SampleID='{sampleID}'"));
        }
    }
}
