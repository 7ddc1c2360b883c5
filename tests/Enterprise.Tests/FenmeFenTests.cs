/*
 * Drives the FenmeFen ledgers and dialogs for trusts, web trusts, charges, trials, machine use and
 * the test report module against the database of StandInFixture, under a check class T046 that is
 * seeded once. Each test adds its own samples through addSample with fresh random numbers, so
 * tests sharing the database do not pick up each other's rows by number. Forms are opened with
 * shown and closed with close, so pending window messages run before anything is read. ModalSteps
 * answers the dialogs, and q reads the tables back for the assertions.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using FenmeFen.Charge;
using FenmeFen.Trust;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 046_FenmeFen (trusts, web trusts, charges, trials, machine use records, the test report
    /// module): the ledgers listed and the dialogs they open, against the stand-in.
    /// </summary>
    public class FenmeFenTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// The check class under test; it is also the suffix of its sample table, T_BJ_T046.
        /// </summary>
        internal const string Code = "T046";

        public FenmeFenTests(StandInFixture standIn)
        {
            SelviLiaTests.Setup(standIn);
            // Confirmations, logs and deletions below record this user, so the assertions expect
            // admin in their person and user columns.
            ApplicationData.CurrentUserName = ApplicationData.CurrentUserCode = "admin";
            ApplicationData.MachineInfo = "test";
            ApplicationData.PathConfigUser = standIn.Folder;
            // The ledgers' column set-up is cached per process: another class's stand-in may have left its own.
            ZrCache.Helper.RemoveAll();
            var db = Runtime.SQLObbeVik;
            // Seeds once per database. On a second run the tree row and the check class row would
            // be duplicated, and CREATE TABLE would fail.
            if (db.GetSingle($"SELECT 1 FROM T_BASE_JCTreeForUser WHERE ZRCode='{Code}'") != null) return;
            db.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass) VALUES('{Code}','{Code}',N'钢筋','',0,'ZR001ZR',1)");
            db.ExecuteSql($"CREATE TABLE T_BJ_{Code}(RowID int IDENTITY(1,1) NOT NULL, SampleID varchar(50) NULL, IsDel bit NOT NULL DEFAULT ((0)), FC varchar(100) NULL)");
            db.ExecuteSql($"INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNames) VALUES(0,'ZR001ZR','{Code}','T_BJ_{Code}')");
        }

        /// <summary>
        /// A trust of one sample at the trial step on 3d (of 3d and 28d), with a charge of 100 + 20.
        /// </summary>
        private static string addSample(string step = "试验")
        {
            // Six hex characters of a new guid. The same id builds the trust, sample, report and
            // guid values as WT, YP, BG, tg and sg followed by the id.
            string id = Guid.NewGuid().ToString("N").Substring(0, 6);
            var db = Runtime.SQLObbeVik;
            // The charge is consistent: CheckPay 100 plus AdditionPay 20 gives AmountOriginal 120,
            // and a Discount of 100 leaves Amount at 120. The charge tests start from these
            // values.
            db.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,TrustGuid,SampleID,SampleGuid,ReportID,ProjectName,TrustDate,TrustTag,IsManualCode,CheckPay,AdditionPay,AmountOriginal,Discount,Amount,AmountCalcClassify,Qty,UnitPrice,IsDel) " +
                $"VALUES('ZR001ZR','{Code}','WT{id}','tg{id}','YP{id}','sg{id}','BG{id}',N'一号楼',GETDATE(),2,1,100,20,120,100,120,N'自动计算',1,100,0)");
            // The flow sits at 3d of the two ages 3d and 28d, on the given step, so a test can
            // place a sample at 收样确认, 审核, 取消 or 报告.
            db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID,CurrentFlow,CurrentStep,AllFlow,RegistPerson,IsDel) VALUES('ZR001ZR','{Code}','YP{id}','3d',N'{step}','3d、28d','admin',0)");
            return id;
        }

        /// <summary>
        /// The assertions below compare its result with columns joined by a bar and rows joined by
        /// a comma, as in 试验,试验 for two rows.
        /// </summary>
        private static string q(string sql) => SelviLiaTests.Q(sql);

        private static void shown(Form form)
        {
            form.Show();
            // Pumping the queue lets the handlers the form posts while showing run before the test
            // reads its grid.
            Application.DoEvents();
        }

        /// <summary>
        /// Closes a ledger as the user does: its query panel stays cached for the next one.
        /// </summary>
        private static void close(Form form)
        {
            form.Close();
            Application.DoEvents();
        }

        [Fact]
        public void TheTrustLedgerListsTheSampleAndItsConfirmationIsSaved()
        {
            // Two samples, one at the trial step and one waiting at 收样确认, so the test can see
            // which flows the confirmation moves.
            string id = addSample(), received = addSample("收样确认");
            using (var form = new FormTrust())
            {
                shown(form);
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == "YP" + id);
                // A new sample shows 待确认 until it is confirmed.
                Assert.Equal("待确认", row.Cells["委托确认"].Value.ToString());
                row.Cells["选择"].Value = true;
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == "YP" + received).Cells["选择"].Value = true;
                // The confirm dialog is answered with its 确认 button, and no message may appear.
                using (var steps = new ModalSteps(f => f.Controls.OfType<Button>().Single(b => b.Text == "确认").PerformClick()))
                {
                    ModalSteps.Click(form, "btnConfirm");
                    Assert.Empty(steps.Messages);
                }
                close(form);
            }
            // ConfirmType 0 marks a confirmation without a signature; the signed test below
            // expects 1.
            Assert.Equal("0|admin|True", q($"SELECT ConfirmType,ConfirmPerson,isConfirm FROM T_CK_TrustConfirm WHERE SampleID='YP{id}'"));
            // The confirmation is the receipt: the sample waiting at 收样确认 goes on to 试验, the other stays.
            Assert.Equal("试验,试验", q($"SELECT CurrentStep FROM T_CK_CheckFlowInfo WHERE SampleID IN ('YP{id}','YP{received}')"));
        }

        [Fact]
        public void TheTrustLedgerOpensAndQueriesAgainAfterItsCaptionClosedIt()
        {
            string id = addSample();
            // Uses the same menu row the main window uses, so the form is built from its dll,
            // namespace, class and parameter as at run time.
            var menu = ZrSystemManage.ZrUserLoginFactory.CreateInstace().GetUserMenu("admin", "ZR001ZR").Single(m => m.MenuName == "委托台帐");
            using (var main = new Form { IsMdiContainer = true })
            {
                main.Show();
                // Two rounds: the second opens the ledger again after the first was closed, and it
                // must still query and list the sample.
                for (int i = 0; i < 2; i++)
                {
                    // As the main window opens it from 查询统计 (an MDI child), and as the caption's × closes it (Form.Close).
                    var form = (Form)new ZrSystemManage.BLL.BllMenu().loadForm(menu.DllName, menu.FrmNameSapce, menu.FrmName, menu.MenuParamter);
                    form.MdiParent = main;
                    shown(form);
                    ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                    Assert.Contains(ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>(), r => r.Cells["样品编号"].Value.ToString() == "YP" + id);
                    close(form);
                }
            }
        }

        [Fact]
        public void TheClientSignsOnThePadAndTheSignatureIsSavedWithTheConfirmation()
        {
            string id = addSample();
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            Action<Form> sign = pad =>
            {
                // A stroke as the pad receives it: button down, two moves, button up (LParam = y << 16 | x).
                foreach (var (msg, x, y) in new[] { (0x201, 100, 100), (0x200, 300, 200), (0x200, 500, 120), (0x202, 500, 120) })
                    typeof(drawForm).GetMethod("WndProc", flags).Invoke(pad, new object[] { Message.Create(pad.Handle, msg, IntPtr.Zero, (IntPtr)((y << 16) | x)) });
                // Return ends the signature.
                typeof(Control).GetMethod("OnKeyDown", flags).Invoke(pad, new object[] { new KeyEventArgs(Keys.Return) });
            };
            using (var form = new FormTrust())
            {
                shown(form);
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == "YP" + id).Cells["选择"].Value = true;
                // The first action handles the confirm dialog: 签字 opens the pad, which the second
                // action signs. The dialog must then show the signature before 确认 is clicked.
                using (var steps = new ModalSteps(f =>
                {
                    f.Controls.OfType<Button>().Single(b => b.Text == "签字").PerformClick();
                    Assert.NotNull(f.Controls.OfType<PictureBox>().Single().Image);
                    f.Controls.OfType<Button>().Single(b => b.Text == "确认").PerformClick();
                }, sign))
                {
                    ModalSteps.Click(form, "btnConfirm");
                    Assert.Empty(steps.Messages);
                }
                close(form);
            }
            // The signed confirmation stores ConfirmType 1 and a non-empty ConfirmImage.
            Assert.Equal("1|1", q($"SELECT ConfirmType,CASE WHEN DATALENGTH(ConfirmImage)>0 THEN 1 ELSE 0 END FROM T_CK_TrustConfirm WHERE SampleID='YP{id}'"));
        }

        [Fact]
        public void AManualSampleIsRenumberedAndAnUnchangedNumberIsRefused()
        {
            string id = addSample();
            var info = new ModifyManualCodeInfo { ZrCode = Code, SampleID = "YP" + id, TrustID = "WT" + id, ReportID = "BG" + id };
            using (var form = new FormModifyManualCode(info, "ZR001ZR"))
            using (var steps = new ModalSteps(new Action<Form>[] { null }))
            {
                shown(form);
                // A save with the number unchanged is refused with a message, which the single
                // null step takes.
                form.Controls.OfType<Button>().Single(b => b.Text == "保存").PerformClick();
                Assert.Equal(new[] { "编号没有修改。" }, steps.Messages);
                // The first text box holds the sample number, so YP becomes YPN.
                form.Controls.OfType<TextBox>().First().Text = "YPN" + id;
                form.Controls.OfType<Button>().Single(b => b.Text == "保存").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("WT" + id, q($"SELECT TrustID FROM T_CK_CheckCommonInfo WHERE SampleID='YPN{id}' AND IsDel=0"));
            // Both the common row and the flow row follow the new number, keeping the trust number
            // and the flow.
            Assert.Equal("3d", q($"SELECT CurrentFlow FROM T_CK_CheckFlowInfo WHERE SampleID='YPN{id}'"));
        }

        [Fact]
        public void AWebTrustIsSentBackOnlyWithAReason()
        {
            string rowID = "we" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Status 1 makes the web trust listed. The doubled braces of the interpolated string
            // store an empty JSON object.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_WE_TrustValue(RowID,UserCode,ZrCode,TrustValue,Status,IsDel,FC) VALUES('{rowID}','u1','{Code}',N'{{}}',1,0,'ZR001ZR')");
            using (var list = new FenmeFen.WETrust.FormWETrust())
            {
                shown(list);
                Assert.Contains(ModalSteps.Get<DataGridView>(list, "dgvData").Rows.Cast<DataGridViewRow>(), r => r.Cells["RowID"].Value.ToString() == rowID);
                close(list);
            }
            using (var form = new FenmeFen.WETrust.FormBack(rowID))
            using (var steps = new ModalSteps(new Action<Form>[] { null }))
            {
                shown(form);
                // A save without a reason is refused.
                ModalSteps.Click(form, "btnSave");
                Assert.Equal(new[] { "请输入退回原因" }, steps.Messages);
                form.txbReason.Text = "资料不全";
                ModalSteps.Click(form, "btnSave");
            }
            // Sending back sets Status 3 and stores the reason.
            Assert.Equal("3|资料不全", q($"SELECT Status,BackReason FROM T_WE_TrustValue WHERE RowID='{rowID}'"));
        }

        [Fact]
        public void AChargeIsEditedDiscountedInBatchAndLogged()
        {
            string id = addSample();
            // Reads the charge of the sample for class T046 and FC ZR001ZR.
            var ci = ("YP" + id).GetChargeInfo(Code, "ZR001ZR");
            bool saved = false;
            using (var form = new FormChargeEdit(ci))
            {
                form.SetSaveResultEvent += r => saved = r;
                shown(form);
                form.Controls.OfType<NumericUpDown>().ElementAt(5).Value = 90;   // 折扣
                form.Controls.OfType<Button>().Single(b => b.Text == "保存").PerformClick();
            }
            Assert.True(saved);
            // A discount of 90 on the total of 120 gives 120 × 90 / 100 = 108.
            Assert.Equal("90|108", q($"SELECT Discount,Amount FROM T_CK_CheckCommonInfo WHERE SampleID='YP{id}'"));

            var dt = new System.Data.DataTable();
            // The batch form reads its rows from a table with these column names, the money
            // columns typed as decimals. The row carries the values left by the single edit.
            foreach (var c in new[] { "ZRCode", "样品编号", "委托编号", "计费规则" }) dt.Columns.Add(c);
            foreach (var c in new[] { "检测费用", "附加费用", "总价", "折扣", "折后价格" }) dt.Columns.Add(c, typeof(decimal));
            dt.Rows.Add(Code, "YP" + id, "WT" + id, "自动计算", 100m, 20m, 120m, 90m, 108m);
            using (var form = new FormDiscountBacthModify(dt))
            {
                shown(form);
                form.Controls.OfType<NumericUpDown>().Single().Value = 50;
                // 应用到全部 copies the discount of 50 to every row before saving.
                form.Controls.OfType<Button>().Single(b => b.Text == "应用到全部").PerformClick();
                form.Controls.OfType<Button>().Single(b => b.Text == "保存").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // 120 × 50 / 100 = 60.
            Assert.Equal("50|60", q($"SELECT Discount,Amount FROM T_CK_CheckCommonInfo WHERE SampleID='YP{id}'"));
            using (var log = new FormPriceAuditLog("YP" + id, Code))
            {
                shown(log);
                // Each log row is one change, read from its 内容 column.
                var texts = log.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells["内容"].Value.ToString()).ToList();
                Assert.Equal(2, texts.Count);
                // Newest first: the batch change comes before the single edit, which logs the
                // discount before and after.
                Assert.Contains("修改后折扣:50", texts[0]);
                Assert.Contains("折扣 前:100,后:90", texts[1]);
            }
        }

        [Fact]
        public void AChargeMarkedPaidLogsTheDateItWasPaid()
        {
            string id = addSample();
            using (var form = new FormChargeEdit(("YP" + id).GetChargeInfo(Code, "ZR001ZR")))
            {
                shown(form);
                // Ticking 已缴费 and picking a day in the first date picker makes the save log the
                // paid date.
                form.Controls.OfType<CheckBox>().Single(c => c.Text == "已缴费").Checked = true;
                form.Controls.OfType<DateTimePicker>().First().Value = new DateTime(2024, 3, 5);
                form.Controls.OfType<Button>().Single(b => b.Text == "保存").PerformClick();
            }
            // The log text carries the date as year-month-day, followed by a full-width semicolon.
            Assert.Contains("缴费日期:2024-03-05；", q($"SELECT Text FROM T_Log_SamplePrice WHERE SampleID='YP{id}'"));
        }

        [Fact]
        public void TheChargeAndTrialLedgersListTheSample()
        {
            string id = addSample();
            // Both ledgers are checked the same way, each through its query button.
            foreach (Form form in new Form[] { new FormCharge(), new FenmeFen.Trial.FormTrial() })
                using (form)
                {
                    shown(form);
                    ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                    Assert.Contains(ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>(), r => r.Cells["样品编号"].Value.ToString() == "YP" + id);
                    close(form);
                }
        }

        [Fact]
        public void TheChargeLedgerListsTheSampleAsItOpens()
        {
            // There is no query click here: the load alone must list the sample.
            string id = addSample();
            using (var form = new FormCharge())
            {
                shown(form);
                Assert.Contains(ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>(), r => r.Cells["样品编号"].Value.ToString() == "YP" + id);
                close(form);
            }
        }

        [Fact]
        public void TheChargeLedgerSumsTheTickedRows()
        {
            string[] ids = { addSample(), addSample() };
            using (var form = new FormCharge())
            {
                shown(form);
                ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                // Finds the grid index of a sample's row by its number, which ClickCell needs.
                Func<string, int> row = id => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == "YP" + id).Index;
                Func<string> sum = () =>
                {
                    // The sum label is read only after pumping the queue twenty times with 50 ms
                    // pauses, about a second, so the update that follows the click has run.
                    for (int i = 0; i < 20; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    return ModalSteps.Get<StatusStrip>(form, "statusStrip1").Items["lblSelectedSum"].Text;
                };
                // Ticked as clicks do it (the ledger writes 1/0 into 选择); one is unticked again.
                ModalSteps.ClickCell(grid, row(ids[0]), "选择");
                ModalSteps.ClickCell(grid, row(ids[1]), "选择");
                // Each sample totals 120 with an Amount of 120, so two ticked samples give 240.00
                // in both sums.
                Assert.Equal("选择数量：2，总价：240.00，折后价格：240.00", sum());
                ModalSteps.ClickCell(grid, row(ids[0]), "选择");
                // Unticking the first sample leaves one, at 120.00.
                Assert.Equal("选择数量：1，总价：120.00，折后价格：120.00", sum());
                close(form);
            }
        }

        [Fact]
        public void ATrialSampleIsSentBackToAChosenStepWithAReason()
        {
            string id = addSample("审核");
            // The sample is at 审核 on flow 3d of the two flows 3d、28d.
            using (var form = new FenmeFen.Trial.FormBack(Code, "YP" + id, "3d", "审核", "3d、28d"))
            using (var steps = new ModalSteps(new Action<Form>[] { null }))
            {
                shown(form);
                var combos = form.Controls.OfType<ComboBox>().ToArray();
                // The first combo picks the flow and the second picks the step to send the sample
                // back to.
                combos[0].SelectedItem = "28d";
                combos[1].SelectedItem = "试验";
                form.Controls.OfType<Button>().Single(b => b.Text == "退回").PerformClick();
                // A send-back without a reason is refused.
                Assert.Equal(new[] { "请输入退回原因。" }, steps.Messages);
                form.Controls.OfType<TextBox>().Single().Text = "数据有误";
                form.Controls.OfType<Button>().Single(b => b.Text == "退回").PerformClick();
                // The dialog sets its Tag once the send-back is done.
                Assert.NotNull(form.Tag);
            }
            Assert.Equal("28d|试验", q($"SELECT CurrentFlow,CurrentStep FROM T_CK_CheckFlowInfo WHERE SampleID='YP{id}'"));
        }

        [Fact]
        public void ATickedTrialSampleIsDeletedOnlyWithAReasonAndLogged()
        {
            string id = addSample();
            using (var form = new FenmeFen.Trial.FormTrial())
            {
                shown(form);
                ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                ModalSteps.ClickCell(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == "YP" + id).Index, "选择");
                // The first action accepts the deletion warning. The second clicks 确定 on the
                // reason dialog with the box empty, then again with a reason. The two nulls take
                // the two messages.
                using (var steps = new ModalSteps(warn => ((Button)warn.AcceptButton).PerformClick(), reason =>
                {
                    var ok = reason.Controls.OfType<Button>().Single(b => b.Text == "确定");
                    ok.PerformClick();
                    reason.Controls.OfType<TextBox>().Single().Text = "删除重复样品";
                    ok.PerformClick();
                }, null, null))
                {
                    ModalSteps.Click(form, "btnDelete");
                    // The empty-reason refusal comes first, then the count of deleted samples.
                    Assert.Equal(new[] { "请输入原因", "删除样品数量：1条。" }, steps.Messages);
                }
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["样品编号"].Value.ToString() == "YP" + id);
                close(form);
            }
            // Deletion is soft: both the common row and the flow row get IsDel true.
            Assert.Equal("True|True", q($"SELECT c.IsDel,f.IsDel FROM T_CK_CheckCommonInfo c JOIN T_CK_CheckFlowInfo f ON f.SampleID=c.SampleID WHERE c.SampleID='YP{id}'"));
            // The log keeps the reason together with the flow and step the sample had and the
            // deleting user.
            Assert.Equal("删除重复样品|3d|试验|admin", q($"SELECT Reason,CurrentFlow,CurrentStep,UserID FROM T_Log_SampleBackDelete WHERE SampleID='YP{id}'"));
        }
        [Fact]
        public void ARestoreOfSelectedSamplesIsRefusedWhileOneIsNotCancelled()
        {
            // One sample is at 试验 and one at 取消. A restore needs every selected sample to be at
            // 取消.
            string running = addSample(), cancelled = addSample("取消");
            using (var form = new FenmeFen.Trial.FormTrial())
            {
                shown(form);
                ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                Func<string, DataGridViewRow> row = id => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == "YP" + id);
                grid.ClearSelection();
                // The restore acts on the selected rows, not on the 选择 column.
                row(running).Selected = row(cancelled).Selected = true;
                using (var steps = new ModalSteps(new Action<Form>[] { null }))
                {
                    var other = (ToolStripDropDownButton)ModalSteps.Get<ToolStrip>(form, "toolStripOperate").Items["toolStripDropDownButton1"];
                    other.DropDownItems["toolStripCecoveryTrust"].PerformClick();
                    Assert.Equal(new[] { "请选择阶段属于【取消】阶段的数据,再进行恢复委托！" }, steps.Messages);
                }
                close(form);
            }
            // The refused restore leaves the running sample at 试验.
            Assert.Equal("试验", q($"SELECT CurrentStep FROM T_CK_CheckFlowInfo WHERE SampleID='YP{running}'"));
        }
        [Fact]
        public void AMachineUseRecordIsListedAndDeletedWithAReason()
        {
            string id = addSample();
            var db = Runtime.SQLObbeVik;
            // The machine row with MachineID 46, which the use record below refers to.
            db.ExecuteSql("INSERT INTO T_MachineParams(FC,MachineID,MachineName,MachineNumber,MachineType,IsDel) VALUES('ZR001ZR',46,N'压力机','YL-01','2000kN',0)");
            db.ExecuteSql($"INSERT INTO T_RD_Machine(FC,ZRCode,SampleID,UsePerson,MachineID,AgeDay,UseStartDateTime,IsDel) VALUES('ZR001ZR','{Code}','YP{id}','admin',46,'3d',GETDATE(),0)");
            using (var form = new FenmeFen.MachineUseRecord.FormMachineUseRecord())
            {
                shown(form);
                form.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick();   // 查询
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == "YP" + id);
                // The grid gets the machine name through MachineID.
                Assert.Equal("压力机", row.Cells["设备名称"].Value.ToString());
                grid.ClearSelection();
                row.Selected = true;
                // The delete asks for a reason, which is typed and confirmed.
                using (var steps = new ModalSteps(f =>
                {
                    f.Controls.OfType<TextBox>().Single().Text = "录错";
                    f.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
                }))
                    form.Controls.OfType<ToolStrip>().Single().Items[1].PerformClick();   // 删除
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["样品编号"].Value.ToString() == "YP" + id);
            }
            // The delete is soft and stores the reason and the deleting user.
            Assert.Equal("True|录错|admin", q($"SELECT IsDel,DeleteReason,DeleteUser FROM T_RD_Machine WHERE SampleID='YP{id}'"));
        }

        [Fact]
        public void TheMachineUseStatisticsListEachInstrumentLineOfTheSample()
        {
            string id = addSample();
            // The second line was typed with an ASCII colon.
            Runtime.SQLObbeVik.ExecuteSql($"UPDATE T_CK_CheckFlowInfo SET EquipmentInfo3d=N'试验仪器1：压力机  2000kN  YL-01'+CHAR(10)+N'试验仪器2:游标卡尺' WHERE SampleID='YP{id}'");
            using (var form = new FenmeFen.Equipment.FormHistory())
            {
                shown(form);
                ModalSteps.Set(form, "txbSampleID", "YP" + id);
                ModalSteps.Get<Button>(form, "btnQuery").PerformClick();
                // The first line, with a full-width colon, yields only the text after the colon up
                // to the double space, 压力机. The second line, with an ASCII colon, is listed as
                // typed.
                Assert.Equal(new[] { "压力机", "试验仪器2:游标卡尺" }, ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["使用仪器"].Value.ToString()));
                close(form);
            }
        }

        [Fact]
        public void AReportedTrustIsMarkedExportedForTheStatisticsReport()
        {
            string id = addSample("报告");
            var db = Runtime.SQLObbeVik;
            // The trust row that the export marks.
            db.ExecuteSql($"INSERT INTO T_CK_TrustCommonInfo(TrustGuid,FC,IsDel) VALUES('tg{id}','ZR001ZR',0)");
            // A second sample of the same trust and report, approved 11 seconds after the first: one row.
            db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,TrustGuid,SampleID,ReportID,ProjectName,TrustDate,TrustTag,IsDel) SELECT FC,ZRCode,TrustID,TrustGuid,'YQ{id}',ReportID,ProjectName,TrustDate,TrustTag,IsDel FROM T_CK_CheckCommonInfo WHERE SampleID='YP{id}'");
            db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID,CurrentFlow,CurrentStep,IsDel) VALUES('ZR001ZR','{Code}','YQ{id}','3d',N'报告',0)");
            // The two report dates differ only by eleven seconds on the same day.
            db.ExecuteSql($"UPDATE T_CK_CheckFlowInfo SET ReportDate3d=CASE SampleID WHEN 'YP{id}' THEN '2026-01-05 10:00:00' ELSE '2026-01-05 10:00:11' END WHERE SampleID IN('YP{id}','YQ{id}')");
            using (var form = new FenmeFen.FormTestReportModule.FormTestReportModule())
            {
                shown(form);
                var tools = form.Controls.OfType<ToolStrip>().Single();
                tools.Items[0].PerformClick();   // 查询
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["委托编号"].Value.ToString() == "WT" + id);
                // The report date is listed without its time.
                Assert.Equal("2026-01-05", row.Cells["报告日期"].Value.ToString());
                grid.ClearSelection();
                row.Selected = true;
                // 标记已导出 marks the selected trust as exported.
                tools.Items[1].PerformClick();   // 标记已导出
            }
            // The stored export person is the text 超级管理员, not the user code admin.
            Assert.Equal("超级管理员", q($"SELECT CNCA_ExportPerson FROM T_CK_TrustCommonInfo WHERE TrustGuid='tg{id}'"));
        }
    }
}
