using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Model;
using Xunit;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrTrust;
using ZrTrust.BLL;

namespace Enterprise.Tests
{
    /// <summary>
    /// 064_ZrTrust: the trust entry (numbers, charges), its upload to the operations platform and
    /// the change of a sample's charge system, against the stand-in.
    /// </summary>
    public class ZrTrustTests : IClassFixture<StandInFixture>
    {
        private const string Code = "T064";
        private readonly StandInFixture standIn;

        public ZrTrustTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            SelviLiaTests.Setup(standIn);
            ApplicationData.CurrentUserName = "admin";
            ApplicationData.MachineInfo = "test";
            ApplicationData.IsTrustIDByZrCode = ApplicationData.IsUsingRecordID = ApplicationData.IsUsingAccountNumber = false;
            ApplicationData.IDSerialDateClassify = IDSerialDateClassifyEnum.SystemDate;
            ApplicationData.URL_ZrOPM = standIn.BaseAddress;
            ApplicationData.EnterpriseCode = "ZR001";
            var db = Runtime.SQLObbeVik;
            if (db.GetSingle($"SELECT 1 FROM T_CK_CheckClass WHERE ZRCode='{Code}'") != null) return;
            if (db.GetSingle("SELECT 1 FROM T_CK_TrustIDSetting WHERE ZrCode='All' AND FC='ZR001ZR'") == null)
                db.ExecuteSql("INSERT INTO T_CK_TrustIDSetting(FC,ZrCode,IsDel,TrustID_Prefix,TrustID_HaveYear,TrustID_YearLength,TrustID_SerialLength,TrustID_SerialMode) VALUES ('ZR001ZR','All',0,'WT',1,4,4,'逐年流水')");
            db.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass) VALUES('{Code}','{Code}',N'砂浆','',0,'ZR001ZR',1)");
            db.ExecuteSql($"CREATE TABLE T_BJ_{Code}(RowID int IDENTITY(1,1) NOT NULL, SampleID varchar(50) NULL, IsDel bit NOT NULL DEFAULT ((0)), FC varchar(100) NULL)");
            db.ExecuteSql($"INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNames,SampleID_Mode,SampleID_SerialMode,SampleID_Prefix,SampleID_SerialLength,ReportID_Mode,ReportID_SerialMode,ReportID_Prefix,ReportID_SerialLength) VALUES(0,'ZR001ZR','{Code}','T_BJ_{Code}','按流水号','逐年流水','YP',3,'按流水号','逐年流水','BG',3)");
            foreach (var i in new[] { "1|抗压强度|28d|100|80", "2|稠度|3d|50|40" }.Select(x => x.Split('|')))
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckItem(IsDel,FC,ZRCode,CheckItemGuid,CheckItemName,CheckItemAlias,CheckItemFlow,OrderNumber,Status) VALUES(0,'ZR001ZR','{Code}','t{i[0]}',N'{i[1]}',N'{i[1]}','{i[2]}',{i[0]},1)");
                db.ExecuteSql($"INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('{Code}','ZR001ZR','t{i[0]}',{i[3]},N'默认',0)");
                db.ExecuteSql($"INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('{Code}','ZR001ZR','t{i[0]}',{i[4]},N'优惠',0)");
            }
            db.ExecuteSql($"INSERT INTO T_CHR_AdditonSet(FC,ZRCode,IsDel) VALUES('ZR001ZR','{Code}',0)");
        }

        /// <summary>
        /// Enters a web trust: first without a project name (refused), then two trusts in a row.
        /// </summary>
        private static string[] saveTwoTrusts()
        {
            var db = Runtime.SQLObbeVik;
            string rowID = "we" + Guid.NewGuid().ToString("N").Substring(0, 8);
            db.ExecuteSql($"INSERT INTO T_WE_TrustValue(RowID,UserCode,ZrCode,TrustValue,Status,IsDel,FC) VALUES('{rowID}','u1','{Code}',N'{{\"CheckItems\":\"抗压强度,稠度\",\"Qty\":\"2\"}}',0,0,'ZR001ZR')");

            using (var form = new FormTrsut(rowID, Code, OperationTypeEnum.Update))
            using (var steps = new ModalSteps(null, null, null))
            {
                form.Show();
                ModalSteps.Click(form, "btnSave");
                Assert.Equal("工程名称不能为空", steps.Messages[0]);
                ModalSteps.Set(form, "txbProjectName", "一号楼");
                ModalSteps.Click(form, "btnSave");
                string first = ModalSteps.Get<Label>(form, "lblIDs").Text;
                ModalSteps.Set(form, "txbProjectName", "二号楼");
                ModalSteps.Set(form, "txbDiscount", "90");
                ModalSteps.Click(form, "btnSave");
                Assert.Equal(new[] { "工程名称不能为空", "保存成功", "保存成功" }, steps.Messages);
                Assert.NotEqual(first, ModalSteps.Get<Label>(form, "lblIDs").Text);
                return new[] { first, ModalSteps.Get<Label>(form, "lblIDs").Text };
            }
        }

        private static string[] lastTwo(string fields) =>
            SelviLiaTests.Q($"SELECT TOP 2 {fields} FROM T_CK_CheckCommonInfo WHERE ZRCode='{Code}' AND IsDel=0 ORDER BY RowID DESC").Split(',');

        [Fact]
        public void TwoTrustsAreSavedWithNumbersAndCharges()
        {
            var labels = saveTwoTrusts();
            var rows = lastTwo("ProjectName,SampleID,TrustID,CheckItemsReal,CheckPay,Amount");
            Assert.Contains(rows[0].Split('|')[1], labels[1]);
            Assert.Contains(rows[1].Split('|')[1], labels[0]);
            Assert.NotEqual(rows[0].Split('|')[2], rows[1].Split('|')[2]);
            Assert.Equal("二号楼|抗压强度、稠度|300|270", string.Join("|", rows[0].Split('|').Where((x, n) => n == 0 || n > 2)));
            Assert.Equal("4", SelviLiaTests.Q($"SELECT COUNT(*) FROM T_CHR_CheckItemDetail WHERE SampleID IN (SELECT TOP 2 SampleID FROM T_CK_CheckCommonInfo WHERE ZRCode='{Code}' ORDER BY RowID DESC)"));
        }

        [Fact]
        public void SavedTrustsAreUploadedToThePlatform()
        {
            saveTwoTrusts();
            string sampleID = lastTwo("SampleID")[0];
            for (int i = 0; i < 50 && !standIn.Output.Contains($"ApiAddData/Trust {Code}|{sampleID}|"); i++) Thread.Sleep(100);
            Assert.Contains($"ApiAddData/Trust {Code}|{sampleID}|", standIn.Output);
        }

        [Fact]
        public void ChangingTheChargeSystemRecalculatesTheAmount()
        {
            saveTwoTrusts();
            string sampleID = lastTwo("SampleID")[0];
            var bll = new ModifyChargeSystem("ZR001ZR");
            Assert.Equal("新的价格体系不能为空", bll.ChangeChargeSystem(Code, sampleID, "", 100).Error);
            var r = bll.ChangeChargeSystem(Code, sampleID, "优惠", 50);
            Assert.Null(r.Error);
            Assert.Equal(240m, r.TrustAmountDTO.AmountOriginal);
            Assert.Equal(120m, r.TrustAmountDTO.Amount);
            Assert.Equal(2, r.CheckItemDetails.Count);
        }

        [Fact]
        public void AModifiedTrustRecordsItsAmountChange()
        {
            saveTwoTrusts();
            var r = lastTwo("SampleID,ReportID,SampleGuid,TrustGuid")[0].Split('|');
            using (var form = new FormTrsut(r[0], r[1], Code, OperationTypeEnum.修改, "28d", "", r[2], r[3]) { ModifyReason = "改折扣" })
            using (var steps = new ModalSteps(null, null))
            {
                form.Show();
                ModalSteps.Set(form, "txbDiscount", "80");
                ModalSteps.Click(form, "btnSave");
                Assert.Equal(new[] { "保存成功" }, steps.Messages);
            }
            Assert.Equal("240", lastTwo("Amount")[0]);
            Assert.Contains("折后价 前:270,后:240", SelviLiaTests.Q($"SELECT Remark FROM T_RD_SampleAmountChange WHERE SampleID='{r[0]}'"));
        }
    }
}
