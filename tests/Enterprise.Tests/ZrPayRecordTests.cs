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
                        else f.BeginInvoke((Action)(() => step(f)));
                    }
                };
                timer.Start();
            }

            public void Dispose() => timer.Dispose();
        }

        internal static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        internal static void Click(Control form, string button) => Get<ToolStrip>(form, "toolStripOperate").Items[button].PerformClick();

        public ZrPayRecordTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.IsAdmin = true;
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
            db.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser (ZRCode,Name,CustomName,IsDel,FC) VALUES ('HNT001',N'混凝土抗压','',0,'ZR001ZR')");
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
    }
}
