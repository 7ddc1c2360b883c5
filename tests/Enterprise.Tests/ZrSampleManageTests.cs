using System;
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
    /// details) or scanned in batches, and the storage details edited, against the stand-in.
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
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ParentCode,ZRCode,Name,CustomName,IsCheckClass,FC) VALUES ('{zrCode}','',  '{zrCode}',N'混凝土抗压','',1,'ZR001ZR')");
            foreach (string id in sampleIDs)
            {
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,ProjectName,TrustDate,TrustDepartmentName) VALUES ('ZR001ZR','{zrCode}','WT-{id}','{id}',N'一号楼','2026-12-01',N'建工集团')");
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(FC,ZRCode,SampleID,CurrentStep,AllFlow,CurrentFlow) VALUES ('ZR001ZR','{zrCode}','{id}',N'试验','28d','28d')");
            }
        }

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
                grid.CurrentCell = grid.Rows[0].Cells["样品编号"];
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
                    typeof(FormBatchScan).GetMethod("txbCode_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { code, new KeyPressEventArgs('\r') });
                }
                Assert.Equal("当前：已扫描2组，其中可操作2组", ModalSteps.Get<Label>(f, "lblRemark").Text);
                ModalSteps.Click(f, "btnSave");
            }, null))
            {
                Assert.True(scan.MyShowDialog());
                Assert.Equal(new[] { "找不到样品编号为YP-X的样品" }, d.Messages);
            }
            Assert.Equal("YP-B1,ZR791@YP-B1,,,0 | YP-B2,ZR791@YP-B2,,,0", stored("ZR791"));
        }

        [Fact]
        public void StorageDetailsAreEdited()
        {
            var bll = new BllStroage();
            Assert.True(bll.SaveAddInData(new T_CK_SampleStorage { ZrCode = "ZR793", SampleID = "YP-E1", SendPerson = "李四", Quantity = "2组", InDateTime = DateTime.Today, FC = "ZR001ZR" }).Item1);
            T_CK_SampleStorage model = bll.GetModel("ZR793", "YP-E1", "ZR001ZR");
            using (var form = new FormInStroageInfoEdit(model, FormInStroageInfoEdit.FormOperateType.UpdateIn))
            {
                form.Show();
                Assert.Equal("李四", ModalSteps.Get<TextBox>(form, "txbSendPerson").Text);
                ModalSteps.Set(form, "txbQuantity", "6组");
                ModalSteps.Click(form, "btnSave");
            }
            Assert.Equal("YP-E1,,李四,6组,0", stored("ZR793"));
            // A sample with no storage row is not saved.
            using (var form = new FormInStroageInfoEdit(new T_CK_SampleStorage { RowID = 1, ZrCode = "ZR793", SampleID = "YP-E9", InDateTime = DateTime.Today }, FormInStroageInfoEdit.FormOperateType.UpdateIn))
            using (var d = new ModalSteps((Action<Form>)null))
            {
                form.Show();
                ModalSteps.Click(form, "btnSave");
                Assert.Equal(new[] { "操作失败" }, d.Messages);
            }
        }
    }
}
