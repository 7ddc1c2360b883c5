/*
 * Tests sample storage: storing one sample at a time through a details dialog, batch scanning,
 * editing the storage details, and checking samples out and back in. Modal dialogs are answered by
 * ModalSteps, which runs the given action on the form it opens and records message texts in
 * Messages. stored renders a check item's live storage rows as one string. In these tests Status
 * goes 0 on storing, 1 on check-out and 2 on return. Each test uses its own check item code, so
 * rows other tests leave in the shared database do not collide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using Xunit;
using ZrApplicationMap;
using ZrSampleManage;

namespace Enterprise.Tests
{
    /// <summary>
    /// 079_ZrSampleManage: samples at the test step put in store one by one (with their storage
    /// details) or scanned in batches, the storage details edited, and stored samples checked out
    /// and returned (样品出库 / 样品状态查询), against the stand-in.
    /// </summary>
    public class ZrSampleManageTests : IClassFixture<StandInFixture>
    {
        public ZrSampleManageTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserName = "admin";
        }

        /// <summary>
        /// A sample of check item zrCode at the test step (试验), as the trust and the flow write it.
        /// </summary>
        private static void sample(string zrCode, params string[] sampleIDs)
        {
            // Adds the tree node that lets the tree offer zrCode as a check class. It is inserted
            // on each call, so calling sample twice with one code adds a second node.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,FC) VALUES ('{zrCode}','',  '{zrCode}',N'混凝土抗压','',1,'ZR001ZR')");
            foreach (string id in sampleIDs)
            {
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,ProjectName,TrustDate,TrustDepartmentName) VALUES ('ZR001ZR','{zrCode}','WT-{id}','{id}',N'一号楼','2026-12-01',N'建工集团')");
                // Every sample is put at the step 试验, which the storing list offers.
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID,CurrentStep,AllFlow,CurrentFlow) VALUES ('ZR001ZR','{zrCode}','{id}',N'试验','28d','28d')");
            }
        }

        /// <summary>
        /// Columns are joined in the order SampleID, Barcode, SendPerson, Quantity, Status, and a
        /// null value gives an empty field, e.g. "YP-S1,,张三,3组,0".
        /// </summary>
        private static string stored(string zrCode) => string.Join(" | ", Runtime.SQLObbeVik.QueryTable(
            $"SELECT SampleID,Barcode,SendPerson,Quantity,Status FROM T_CK_SampleStorage WHERE IsDel=0 AND ZrCode='{zrCode}' AND FC='ZR001ZR' ORDER BY SampleID")
            .Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray)));

        [Fact]
        public void SamplesAreStoredWithTheirDetails()
        {
            sample("ZR792", "YP-S1", "YP-S2");
            using (var form = new FormInStroage())
            {
                form.Show();
                Application.DoEvents();
                var tree = ModalSteps.Get<CheckClassTreeForUser>(form, "lorvoVel1");
                ((Delegate)typeof(CheckClassTreeForUser).GetField("CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree))
                    .DynamicInvoke(new ClassTreeOut { IsCheckClass = true, ZrCode = "ZR792" });
                DataGridView grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                Assert.Equal(new[] { "YP-S1", "YP-S2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["样品编号"].Value.ToString()));
                // The current cell picks the row that the store button acts on.
                grid.CurrentCell = grid.Rows[0].Cells["样品编号"];
                // ModalSteps is set up before the click because the details dialog opens modally;
                // the action fills the send person and quantity and saves.
                using (new ModalSteps(f =>
                {
                    ModalSteps.Set(f, "txbSendPerson", "张三");
                    ModalSteps.Set(f, "txbQuantity", "3组");
                    ModalSteps.Click(f, "btnSave");
                }))
                {
                    ModalSteps.Click(form, "btnInStroage");
                }
                // The stored sample leaves the list.
                Assert.Equal(new[] { "YP-S2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["样品编号"].Value.ToString()));
                // A single store takes its send person and quantity from the dialog, leaves
                // Barcode empty and sets Status 0.
                Assert.Equal("YP-S1,,张三,3组,0", stored("ZR792"));
            }
        }

        [Fact]
        public void SamplesAreScannedInBatches()
        {
            sample("ZR791", "YP-B1", "YP-B2");
            var scan = new FormBatchScan("入库");
            using (var d = new ModalSteps(f =>
            {
                TextBox code = ModalSteps.Get<TextBox>(f, "txbCode");
                // The same sample twice counts once; an unknown one is refused.
                foreach (string text in new[] { "ZR791@YP-B1", "ZR791@YP-B1", "ZR791@YP-X", "ZR791@YP-B2" })
                {
                    code.Text = text;
                    // Each scan is a "code@sampleID" text, processed when Enter is sent to
                    // txbCode's KeyPress handler.
                    typeof(FormBatchScan).GetMethod("txbCode_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { code, new KeyPressEventArgs('\r') });
                }
                // Of four scans, the duplicate counts once and the unknown one is refused, leaving
                // two samples.
                Assert.Equal("当前：已扫描2组，其中可操作2组", ModalSteps.Get<Label>(f, "lblRemark").Text);
                ModalSteps.Click(f, "btnSave");
            }, null))
            {
                Assert.True(scan.MyShowDialog());
                // The only message is the refusal of the unknown sample.
                Assert.Equal(new[] { "找不到样品编号为YP-X的样品" }, d.Messages);
            }
            // Batch-stored rows keep the scanned text as Barcode and have no send person or
            // quantity.
            Assert.Equal("YP-B1,ZR791@YP-B1,,,0 | YP-B2,ZR791@YP-B2,,,0", stored("ZR791"));
        }

        [Fact]
        public void StorageDetailsAreEdited()
        {
            var bll = new BllStroage();
            // Item1 of the returned tuple reports success.
            Assert.True(bll.SaveAddInData(new T_CK_SampleStorage { ZrCode = "ZR793", SampleID = "YP-E1", SendPerson = "李四", Quantity = "2组", InDateTime = DateTime.Today, FC = "ZR001ZR" }).Item1);
            // The row is looked up by check item, sample and FC, and the edit form starts from
            // that model.
            T_CK_SampleStorage model = bll.GetModel("ZR793", "YP-E1", "ZR001ZR");
            using (var form = new FormInStroageInfoEdit(model, FormInStroageInfoEdit.FormOperateType.UpdateIn))
            {
                form.Show();
                Assert.Equal("李四", ModalSteps.Get<TextBox>(form, "txbSendPerson").Text);
                ModalSteps.Set(form, "txbQuantity", "6组");
                ModalSteps.Click(form, "btnSave");
            }
            // Only the quantity changed; the send person and status are as saved.
            Assert.Equal("YP-E1,,李四,6组,0", stored("ZR793"));
            // A sample with no storage row is not saved.
            using (var form = new FormInStroageInfoEdit(new T_CK_SampleStorage { RowID = 1, ZrCode = "ZR793", SampleID = "YP-E9", InDateTime = DateTime.Today }, FormInStroageInfoEdit.FormOperateType.UpdateIn))
            using (var d = new ModalSteps((Action<Form>)null))
            {
                // The model carries RowID 1 but YP-E9 has no storage row, so the save reports
                // failure in a message rather than throwing.
                form.Show();
                ModalSteps.Click(form, "btnSave");
                Assert.Equal(new[] { "操作失败" }, d.Messages);
            }
        }

        /// <summary>
        /// FormattedValue compares the grid's displayed status text, such as 已入库, rather than the
        /// stored number.
        /// </summary>
        private static string listed(Form form) => string.Join(" | ", ModalSteps.Get<DataGridView>(form, "dgvData").Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells["样品编号"].Value + "," + r.Cells["状态"].FormattedValue));

        private static void select(Form form, string sampleID)
        {
            DataGridView grid = ModalSteps.Get<DataGridView>(form, "dgvData");
            // Single throws if the sample is missing from the grid or listed twice.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["样品编号"].Value.ToString() == sampleID).Cells["样品编号"];
        }

        private static void clickTree(Form form, string zrCode)
        {
            var tree = ModalSteps.Get<CheckClassTreeForUser>(form, "lorvoVel1");
            ((Delegate)typeof(CheckClassTreeForUser).GetField("CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree))
                .DynamicInvoke(new ClassTreeOut { IsCheckClass = true, ZrCode = zrCode });
        }

        [Fact]
        public void StoredSamplesAreCheckedOutAndReturned()
        {
            // BackPerson and BackDateTime, which 060's sign-in step V20170901 adds.
            Type step = System.Reflection.Assembly.Load("TalriDex").GetType("TalriDex.Items.V20170901", true);
            // The step is built with its non-public constructor (Activator.CreateInstance with
            // true). Its GetScript result carries the statements in Item2, which are run one by
            // one to add the return columns.
            object script = step.GetInterface("IUp").GetMethod("GetScript").Invoke(Activator.CreateInstance(step, true), null);
            foreach (string sql in (List<string>)script.GetType().GetProperty("Item2").GetValue(script))
                Runtime.SQLObbeVik.ExecuteSql(sql);
            sample("ZR794", "YP-O1", "YP-O2");
            foreach (string id in new[] { "YP-O1", "YP-O2" })
                Assert.True(new BllStroage().SaveAddInData(new T_CK_SampleStorage { ZrCode = "ZR794", SampleID = id, SendPerson = "张三", Quantity = "1组", InDateTime = DateTime.Today, FC = "ZR001ZR" }).Item1);

            // The form opens with "0" for check-out here and with "1" further down for the return.
            using (var form = new FormStroage("0"))
            using (var d = new ModalSteps((Action<Form>)null))
            {
                form.Show();
                Application.DoEvents();
                // Nothing listed yet.
                ModalSteps.Click(form, "btnOutStroage");
                Assert.Equal(new[] { "没有可操作的数据。" }, d.Messages);
                clickTree(form, "ZR794");
                // Both stored samples are listed, YP-O2 first.
                Assert.Equal("YP-O2,已入库 | YP-O1,已入库", listed(form));
                select(form, "YP-O1");
                ModalSteps.Click(form, "btnOutStroage");
                // A sample out of store leaves the check-out list.
                Assert.Equal("YP-O2,已入库", listed(form));
                // The check-out itself added no message beyond the no-data one.
                Assert.Single(d.Messages);
            }
            // YP-O1 is now Status 1 and YP-O2 is still 0.
            Assert.Equal("YP-O1,,张三,1组,1 | YP-O2,,张三,1组,0", stored("ZR794"));

            // YP-O1 is moved off the test step first, so the final query shows that the return
            // puts it back at 试验.
            Runtime.SQLObbeVik.ExecuteSql("UPDATE T_CK_CheckFlowInfo SET CurrentStep=N'审核' WHERE ZrCode='ZR794' AND SampleID='YP-O1'");
            using (var form = new FormStroage("1"))
            using (var d = new ModalSteps())
            {
                form.Show();
                Application.DoEvents();
                clickTree(form, "ZR794");
                // The return list shows both the stored sample and the one checked out.
                Assert.Equal("YP-O2,已入库 | YP-O1,已出库", listed(form));
                select(form, "YP-O1");
                ModalSteps.Click(form, "btnBack");
                Assert.Equal("YP-O2,已入库 | YP-O1,返库", listed(form));
                Assert.Empty(d.Messages);
            }
            // Returned to store, the sample is back at the test step.
            Assert.Equal("YP-O1,,张三,1组,2 | YP-O2,,张三,1组,0", stored("ZR794"));
            // Joining on ZrCode and SampleID reads YP-O1's flow step and its returning user in one
            // row.
            Assert.Equal("试验,admin", string.Join(",", Runtime.SQLObbeVik.QueryTable(
                "SELECT b.CurrentStep,a.BackPerson FROM T_CK_SampleStorage a, T_CK_CheckFlowInfo b WHERE a.ZrCode=b.ZrCode AND a.SampleID=b.SampleID AND a.SampleID='YP-O1' AND a.ZrCode='ZR794'").Rows[0].ItemArray));
        }
    }
}
