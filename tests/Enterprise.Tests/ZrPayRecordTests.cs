using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrSystemManage;
using ZrSystemManage.BLL;

namespace Enterprise.Tests
{
    /// <summary>
    /// 017_ZrPayRecord: payments for a trust's check items, taken through 用户缴费 (FormPayRecord,
    /// FormSelectCheck, FormAddPay) as its menu row opens it, against the stand-in.
    /// </summary>
    public class ZrPayRecordTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Hands each new modal form to the next step (run later, so that the message boxes it
        /// opens are answered too); a null step answers a message box with OK and keeps its text.
        /// </summary>
        internal sealed class Dialogs : IDisposable
        {
            private readonly Timer timer = new Timer { Interval = 150 };
            private readonly HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            public readonly List<string> Messages = new List<string>();
            // Closed dialogs are disposed here, on this thread, not left to the finalizer.
            private readonly List<Form> handled = new List<Form>();

            public Dialogs(params Action<Form>[] steps)
            {
                var queue = new Queue<Action<Form>>(steps);
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
                    {
                        Action<Form> step = queue.Count > 0 ? queue.Dequeue() : (x => x.DialogResult = DialogResult.Cancel);
                        if (step == null)
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                            f.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            handled.Add(f);
                            f.BeginInvoke((Action)(() => step(f)));
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
                foreach (Form f in handled.Where(f => !f.IsDisposed && !f.Visible)) f.Dispose();
            }
        }

        internal static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        internal static void Click(Control form, string button) => Get<ToolStrip>(form, "toolStripOperate").Items[button].PerformClick();

        private static bool seeded;

        public ZrPayRecordTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.IsAdmin = true;
            ApplicationData.SystemUsingAgeDay = new[] { "28d" };
            var db = Runtime.SQLObbeVik;
            // The payment tables as 060_TalriDex's step V20180613 creates them.
            db.ExecuteSql(@"IF(object_id('T_CHR_PayRecord','U') IS NULL) CREATE TABLE [dbo].[T_CHR_PayRecord]([RowID] [int] IDENTITY(1,1) NOT NULL,[PayType] [int] NULL,[PayOrg] [nvarchar](200) NULL,
                [TrustOrg] [nvarchar](200) NULL,[ChargeAmount] [decimal](8, 2) NOT NULL,[CheckPay] [decimal](8, 2) NOT NULL,[OtherPay] [decimal](8, 2) NOT NULL,[ProjectPay] [decimal](8, 2) NOT NULL,
                [ActualAmount] [decimal](8, 2) NOT NULL,[Payer] [nvarchar](20) NULL,[Payee] [nvarchar](20) NULL,[PayDate] [datetime] NULL,[Remark] [nvarchar](500) NULL,[InvoiceAmount] [decimal](8, 2) NOT NULL,
                [TransferPerson] [varchar](100) NULL,[TransferDate] [datetime] NULL,[TransferToAccount] [varchar](100) NULL,[TransferFromAccount] [varchar](100) NULL,[CheckNumber] [varchar](100) NULL,
                [CheckDate] [datetime] NULL,[CheckType] [varchar](100) NULL,[CheckAgent] [varchar](100) NULL,[CreateTime] [datetime] NULL,[IsDel] [bit] NULL,[FC] [varchar](100) NULL,[PayRecordGuid] [varchar](100) NULL)");
            db.ExecuteSql(@"IF(object_id('T_CHR_PayCheckItemRecord','U') IS NULL) CREATE TABLE [dbo].[T_CHR_PayCheckItemRecord]([RowID] [int] IDENTITY(1,1) NOT NULL,[ZrCode] [varchar](50) NULL,
                [CheckClass] [nvarchar](50) NULL,[SampleID] [varchar](50) NULL,[TrustID] [varchar](50) NULL,[ActualAmount] [varchar](20) NULL,[IsPaid] [bit] NULL,[CreateTime] [datetime] NULL,
                [IsDel] [bit] NULL,[FC] [varchar](100) NULL,[PayRecordGuid] [varchar](100) NULL)");
            // The project, package, other fee and invoice tables and columns and the charge's paid date and
            // department, as steps V2018042603, V2018052405, V20180613, V20180524 and V20180620 add them.
            foreach (string step in new[] { "V2018042603", "V2018052405", "V20180613", "V20180524", "V20180620" })
            {
                Type type = System.Reflection.Assembly.Load("TalriDex").GetType("TalriDex.Items." + step);
                object script = type.GetInterface("IUp").GetMethod("GetScript").Invoke(Activator.CreateInstance(type, true), null);
                foreach (string sql in (List<string>)script.GetType().GetProperty("Item2").GetValue(script)) db.ExecuteSql(sql);
            }
            // xunit makes one instance per test; the shared rows go in once.
            if (seeded) return;
            seeded = true;
            db.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser (ZRCode,Name,CustomName,IsDel,FC) VALUES ('HNT001',N'混凝土抗压','',0,'ZR001ZR')");
            db.ExecuteSql("INSERT INTO T_SYS_Project (FC,IsDel,ProjectGuid,ProjectCode,ProjectName,EntrustOrg,DetectionType,IsPackage,IsDiscount,PackageAmount,PaidAmount,SignDate) " +
                "VALUES ('ZR001ZR',0,'PG017',N'GC017',N'北环大桥',N'城北路桥公司',N'市政工程',1,0,1000,0,'2026-12-02')");
            foreach (string sample in new[] { "YP0001,300", "YP0002,150" })
            {
                string[] v = sample.Split(',');
                db.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo (FC,ZRCode,TrustID,TrustDate,SampleID,ReportID,ProjectName,TrustDepartmentName,ChargeType,CheckPay,AdditionPay,Discount,Amount,IsPaid) " +
                    $"VALUES ('ZR001ZR','HNT001','WT0001','2026-12-01','{v[0]}','BG{v[0]}',N'城南小学',N'城南建设公司',N'检测收费','{v[1]}','0','1','{v[1]}',0)");
            }
        }

        [Fact]
        public void TwoPaymentsForATrustAreSavedAndListed()
        {
            var menu = ZrUserLoginFactory.CreateInstace().GetUserMenu("admin", "ZR001ZR").Single(m => m.FrmName == "FormPayRecord");
            var unpaid = new List<int>();
            foreach (string[] pay in new[] { new[] { "YP0001", "", "300", "张三" }, new[] { "YP0002", "12,5", "140.5", "李四" } })
            {
                var form = (Form)new BllMenu().loadForm(menu.DllName, menu.FrmNameSapce, menu.FrmName, menu.MenuParamter);
                form.Show();
                using (var d = new Dialogs(null, f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "dgvData");
                    unpaid.Add(grid.Rows.Count);
                    grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["SampleID"].Value.ToString() == pay[0]).Cells["选择"].Value = true;
                    Click(f, "btnSelected");
                }, f =>
                {
                    // A wrong amount is refused, then the payment is saved.
                    Get<TextBox>(f, "txbActualAmount").Text = pay[1];
                    Click(f, "btnSave");
                    Get<TextBox>(f, "txbActualAmount").Text = pay[2];
                    Get<TextBox>(f, "txbPayer").Text = pay[3];
                    Get<TextBox>(f, "txbTrustOrg").Text = "城南建设公司";
                    Click(f, "btnSave");
                }, null))
                {
                    Click(form, "btnAddCharge");
                    Click(form, "btnSelectCheck");
                    Assert.Equal(pay[0] == "YP0001" ? "300元" : "150元", Get<Label>(form, "lblAll").Text);
                    Click(form, "btnAddCharge");
                    Assert.Equal(new[] { "请选择收费数据", "请输入正确的实收金额" }, d.Messages);
                }
                Assert.True(form.IsDisposed);
            }
            // The paid sample drops out of the unpaid list.
            Assert.Equal(new[] { 2, 1 }, unpaid);

            var pager = new ZrDbComponent.WinFormPager();
            pager.Initial(new ZrPayRecord.Bll.BllPayRecord().QueryPayRecord("城南", null, null, null, null, null, "ZR001ZR"));
            DataTable list = pager.GetPageData();
            Assert.Equal(new[] { "李四 140.5 150", "张三 300 300" },
                list.Rows.Cast<DataRow>().Select(r => r["Payer"] + " " + Convert.ToDecimal(r["ActualAmount"]) + " " + Convert.ToDecimal(r["ChargeAmount"])));
            DataTable items = Runtime.SQLObbeVik.QueryTable("SELECT i.SampleID,i.TrustID,p.Payer FROM T_CHR_PayCheckItemRecord i JOIN T_CHR_PayRecord p ON i.PayRecordGuid=p.PayRecordGuid ORDER BY i.SampleID");
            Assert.Equal(new[] { "YP0001 WT0001 张三", "YP0002 WT0001 李四" }, items.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            Assert.Equal("2", Runtime.SQLObbeVik.GetSingle("SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE IsPaid=1").ToString());
        }

        [Fact]
        public void ChecksPickedInTwoDialogsAreAddedUpForThePayment()
        {
            var db = Runtime.SQLObbeVik;
            foreach (string sample in new[] { "YP0101,200", "YP0102,80" })
            {
                string[] v = sample.Split(',');
                db.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo (FC,ZRCode,TrustID,TrustDate,SampleID,ReportID,ProjectName,TrustDepartmentName,ChargeType,CheckPay,AdditionPay,Discount,Amount,IsPaid) " +
                    $"VALUES ('ZR001ZR','HNT001','WT0101','2026-12-01','{v[0]}','BG{v[0]}',N'城东中学',N'城东建设公司',N'检测收费','{v[1]}','0','1','{v[1]}',0)");
            }
            Func<string, Action<Form>> pick = sample => f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgvData");
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["SampleID"].Value.ToString() == sample).Cells["选择"].Value = true;
                Click(f, "btnSelected");
            };
            try
            {
                var form = (Form)new BllMenu().loadForm("ZrPayRecord.dll", "ZrPayRecord", "FormPayRecord", "");
                form.Show();
                using (new Dialogs(pick("YP0101"), pick("YP0102")))
                {
                    Click(form, "btnSelectCheck");
                    Click(form, "btnSelectCheck");
                }
                // The total is that of both rows in the grid, not the last dialog's.
                Assert.Equal("280元", Get<Label>(form, "lblAll").Text);
                form.Close();
            }
            finally
            {
                db.ExecuteSql("DELETE FROM T_CK_CheckCommonInfo WHERE TrustID='WT0101'");
            }
        }

        /// <summary>Adds a payment of amount for org, as FormAddPay saves it, and returns its guid.</summary>
        private static string addPay(string org, string payer, decimal amount, string packageProject = null)
        {
            var items = packageProject == null ? null : new List<ZrPayRecord.Model.T_CHR_PayProjectRecord> { new ZrPayRecord.Model.T_CHR_PayProjectRecord {
                ProjectGuid = packageProject, ActualAmount = (double)amount, IsPaid = true, IsDel = false, FC = "ZR001ZR" } };
            var pay = new ZrPayRecord.Model.T_CHR_PayRecord { PayRecordGuid = Guid.NewGuid().ToString(), TrustOrg = org, PayOrg = org, Payer = payer, Payee = "收款员",
                ChargeAmount = amount, CheckPay = amount, ActualAmount = amount, PayDate = new DateTime(2026, 12, 10), IsDel = false, FC = "ZR001ZR" };
            if (items != null) items[0].PayRecordGuid = pay.PayRecordGuid;
            Assert.True(new ZrPayRecord.Bll.BllPayRecord().AddPayRecord(pay, null, null, items));
            return pay.PayRecordGuid;
        }

        [Fact]
        public void EditingAPaymentKeepsItsCheckProjectAndOtherTotals()
        {
            var pay = new ZrPayRecord.Model.T_CHR_PayRecord { PayRecordGuid = Guid.NewGuid().ToString(), TrustOrg = "城中置业公司", PayOrg = "城中置业公司", Payer = "吴十", Payee = "收款员",
                ChargeAmount = 150, CheckPay = 100, OtherPay = 20, ProjectPay = 30, ActualAmount = 150, PayDate = new DateTime(2026, 12, 10), IsDel = false, FC = "ZR001ZR" };
            Assert.True(new ZrPayRecord.Bll.BllPayRecord().AddPayRecord(pay, null, null, null));
            pay.RowID = Convert.ToInt32(Runtime.SQLObbeVik.GetSingle($"SELECT RowID FROM T_CHR_PayRecord WHERE PayRecordGuid='{pay.PayRecordGuid}'"));
            // The payment opened for editing, its payer corrected and saved.
            var form = new ZrPayRecord.FormAddPay(pay);
            form.Show();
            using (new Dialogs())
            {
                Get<TextBox>(form, "txbPayer").Text = "吴十一";
                Click(form, "btnSave");
            }
            Assert.True(form.IsDisposed);
            Assert.Equal("吴十一 150 100 20 30", string.Join(" ", Runtime.SQLObbeVik.QueryTable($"SELECT Payer,ActualAmount,CheckPay,OtherPay,ProjectPay FROM T_CHR_PayRecord WHERE PayRecordGuid='{pay.PayRecordGuid}'")
                .Rows[0].ItemArray.Select(v => v is decimal m ? m.ToString("0.##") : v.ToString())));
        }

        [Fact]
        public void PayRecordQueryListsFiltersAndDeletesPayments()
        {
            addPay("城北路桥公司", "王五", 200);
            addPay("城北路桥公司", "赵六", 80.5m, "PG017");
            var form = (Form)new BllMenu().loadForm("ZrPayRecord.dll", "ZrPayRecord", "FormPayRecordQuery", "");
            form.Show();
            Get<TextBox>(form, "txbTrustOrg").Text = "城北路桥";
            Get<CheckBox>(form, "chkPayDate").Checked = true;
            Get<DateTimePicker>(form, "dtpBegin").Value = new DateTime(2026, 12, 11);
            Get<DateTimePicker>(form, "dtpEnd").Value = new DateTime(2026, 12, 10);
            DataGridView grid = Get<DataGridView>(form, "dgvData");
            using (var d = new Dialogs(null, null))
            {
                // A start after the end is refused, then the corrected range lists both payments.
                Click(form, "btnQuery");
                Get<DateTimePicker>(form, "dtpBegin").Value = new DateTime(2026, 12, 1);
                Click(form, "btnQuery");
                Assert.Equal(new[] { "赵六 80.5", "王五 200" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Payer"].Value + " " + Convert.ToDecimal(r.Cells["ActualAmount"].Value)));
                grid.CurrentCell = grid.Rows[0].Cells["TrustOrg"];
                // 赵六's payment went to the package project; its contract line is shown below.
                DataGridView contract = Get<DataGridView>(form, "dgvContract");
                Assert.Equal("北环大桥 80.5", contract.Rows[0].Cells["工程名称"].Value + " " + Convert.ToDecimal(contract.Rows[0].Cells["收取金额"].Value));
                Assert.Equal("80.5", Runtime.SQLObbeVik.GetSingle("SELECT PaidAmount FROM T_SYS_Project WHERE ProjectGuid='PG017'").ToString());
                Click(form, "btnDelete");
                Assert.Equal(new[] { "开始日期不能大于结束日期", "确定要删除选中的缴费记录吗？" }, d.Messages);
            }
            Assert.Equal(new[] { "王五" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Payer"].Value));
            Assert.Equal("1", Runtime.SQLObbeVik.GetSingle("SELECT COUNT(*) FROM T_CHR_PayRecord WHERE Payer='赵六' AND IsDel=1").ToString());
            Assert.Equal("0", Runtime.SQLObbeVik.GetSingle("SELECT PaidAmount FROM T_SYS_Project WHERE ProjectGuid='PG017'").ToString());
            form.Close();
        }

        [Fact]
        public void InvoiceRecordQueryListsInvoicesWithTheirPaymentsAndDeletesOne()
        {
            var bll = new ZrPayRecord.Bll.BllInvoice();
            foreach (var inv in new[] { new[] { "FP0001", addPay("城西置业公司", "孙七", 100), "100" }, new[] { "FP0002", addPay("城西置业公司", "周八", 60), "60" } })
            {
                var invoice = new ZrPayRecord.Model.T_CHR_InvoiceRecord { InvoiceRecordGuid = Guid.NewGuid().ToString(), InvoiceNumber = inv[0], TrustOrg = "城西置业公司", PayOrg = "城西置业公司",
                    InvoiceOrg = "城西置业公司", Amount = Convert.ToDecimal(inv[2]), Invoicer = "钱九", InvoicDate = new DateTime(2026, 12, 12), IsDel = false, FC = "ZR001ZR" };
                Assert.True(bll.AddInvoice(invoice, new List<ZrPayRecord.Model.T_CHR_InvoiceRecordDetail> { new ZrPayRecord.Model.T_CHR_InvoiceRecordDetail {
                    PayRecordGuid = inv[1], InvoiceAmount = inv[2], InvoiceRecordGuid = invoice.InvoiceRecordGuid, IsDel = false, FC = "ZR001ZR" } }));
            }
            var form = (Form)new BllMenu().loadForm("ZrPayRecord.dll", "ZrPayRecord", "FormInvoiceRecordQuery", "");
            form.Show();
            DataGridView grid = Get<DataGridView>(form, "dgvData");
            using (var d = new Dialogs(null, null))
            {
                // An invoice number that matches nothing leaves nothing to delete.
                Get<TextBox>(form, "txbInvoiceNumber").Text = "FP9";
                Click(form, "btnQuery");
                Click(form, "btnDelete");
                Get<TextBox>(form, "txbInvoiceNumber").Text = "FP000";
                Click(form, "btnQuery");
                Assert.Equal(new[] { "FP0002 60", "FP0001 100" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["InvoiceNumber"].Value + " " + Convert.ToDecimal(r.Cells["Amount"].Value)));
                grid.CurrentCell = grid.Rows[1].Cells["InvoiceNumber"];
                Assert.Equal("孙七 100", Get<DataGridView>(form, "dgvPayRecord").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["P_Payer"].Value + " " + Convert.ToDecimal(r.Cells["P_InvoiceAmount"].Value)).Single());
                grid.CurrentCell = grid.Rows[0].Cells["InvoiceNumber"];
                Click(form, "btnDelete");
                Assert.Equal(new[] { "请选择一条数据", "确定要删除选中的发票吗？" }, d.Messages);
            }
            Assert.Equal(new[] { "FP0001" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["InvoiceNumber"].Value));
            // The deleted invoice's amount is taken off 周八's payment again.
            Assert.Equal("孙七 100,周八 0", string.Join(",", Runtime.SQLObbeVik.QueryTable("SELECT Payer,InvoiceAmount FROM T_CHR_PayRecord WHERE TrustOrg=N'城西置业公司' ORDER BY RowID")
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDecimal(r[1]))));
            form.Close();
        }
        [Fact]
        public void BalanceListsChargesByTrustOrReportDateAndRefusesAnEmptyExport()
        {
            var db = Runtime.SQLObbeVik;
            if (db.QueryTable("SELECT 1 FROM T_CHR_OtherDetail WHERE ProjectGuid='PG017'").Rows.Count == 0)
            {
                foreach (string sample in new[] { "YP0001,'2026-12-05'", "YP0002,NULL" })
                    db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo (FC,IsDel,ZRCode,SampleID,CurrentFlow,CurrentStep,ReportDate28d) VALUES ('ZR001ZR',0,'HNT001','{sample.Split(',')[0]}','28d',N'报告',{sample.Split(',')[1]})");
                foreach (string fee in new[] { "资料费,50", "勘察费,120" })
                    db.ExecuteSql("INSERT INTO T_CHR_OtherDetail (ProjectGuid,ProjectCode,ProjectName,ChargeType,ChargeAmount,IsPaid,FC,IsDel,RegistDate,OtherDetailGuid) " +
                        $"VALUES ('PG017',N'GC017',N'北环大桥',N'{fee.Split(',')[0]}','{fee.Split(',')[1]}',0,'ZR001ZR',0,'2026-12-03','{Guid.NewGuid()}')");
            }
            var form = (Form)new BllMenu().loadForm("ZrPayRecord.dll", "ZrPayRecord", "FormBalance", "");
            form.Show();
            Get<DateTimePicker>(form, "dtpBegin").Value = new DateTime(2026, 12, 1);
            Get<DateTimePicker>(form, "dtpEnd").Value = new DateTime(2026, 12, 10);
            Func<string, string, string> rows = (grid, column) => string.Join(",", Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()));
            using (var d = new Dialogs(null, null))
            {
                // Nothing found under a wrong project name: the export is refused.
                Get<TextBox>(form, "txbProjectName").Text = "无此工程";
                Get<Button>(form, "btnQuery").PerformClick();
                Click(form, "btnExport");
                Assert.Equal(new[] { "没有数据。" }, d.Messages);
            }
            Get<TextBox>(form, "txbProjectName").Text = "";
            Get<Button>(form, "btnQuery").PerformClick();
            Assert.Equal("YP0001,YP0002", rows("dgvCheck", "样品编号"));
            Assert.Equal("资料费,勘察费", rows("dgvOther", "收费类型"));
            Assert.Equal("北环大桥 1000", rows("dgvPackage", "工程名称") + " " + rows("dgvPackage", "未支付金额"));
            // By report date only the sample reported inside the range is left.
            Get<ComboBox>(form, "cmbQueryType").Text = "按报告日期";
            Get<Button>(form, "btnQuery").PerformClick();
            Assert.Equal("YP0001", rows("dgvCheck", "样品编号"));
            // A check class on the tree without charges empties the check list; its catalog shows all again.
            TreeView tree = Get<TreeView>(form, "tvCheckClass");
            TreeNode leaf = tree.Nodes[0];
            while (leaf.Nodes.Count > 0) leaf = leaf.Nodes[0];
            tree.SelectedNode = leaf;
            Assert.Equal("", rows("dgvCheck", "样品编号"));
            tree.SelectedNode = tree.Nodes[0];
            Assert.Equal("YP0001", rows("dgvCheck", "样品编号"));
            Click(form, "btnChangeShow");
            Assert.True(Get<SplitContainer>(form, "splitContainer1").Panel1Collapsed);
            form.Close();
        }
    }
}

