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
            var db = Runtime.SQLObbeVik;
            if (db.GetSingle($"SELECT 1 FROM T_CK_CheckClass WHERE ZRCode='{Code}'") != null) return;
            if (db.GetSingle("SELECT 1 FROM T_CK_TrustIDSetting WHERE ZrCode='All' AND FC='ZR001ZR'") == null)
                db.ExecuteSql("INSERT INTO T_CK_TrustIDSetting(FC,ZrCode,IsDel,TrustID_Prefix,TrustID_HaveYear,TrustID_YearLength,TrustID_SerialLength,TrustID_SerialMode) VALUES ('ZR001ZR','All',0,'WT',1,4,4,'逐年流水')");
            db.ExecuteSql($"INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass) VALUES('{Code}','{Code}',N'砂浆','',0,'ZR001ZR',1)");
            db.ExecuteSql($"INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,TableNames,SampleID_Mode,SampleID_SerialMode,SampleID_Prefix,SampleID_SerialLength,ReportID_Mode,ReportID_SerialMode,ReportID_Prefix,ReportID_SerialLength) VALUES(0,'ZR001ZR','{Code}','T_BJ_{Code}','按流水号','逐年流水','YP',3,'按流水号','逐年流水','BG',3)");
            foreach (var i in new[] { "1|抗压强度|28d|100|80", "2|稠度|3d|50|40" }.Select(x => x.Split('|')))
            {
                db.ExecuteSql($"INSERT INTO T_CK_CheckItem(IsDel,FC,ZRCode,CheckItemGuid,CheckItemName,CheckItemAlias,CheckItemFlow,OrderNumber,Status) VALUES(0,'ZR001ZR','{Code}','t{i[0]}',N'{i[1]}',N'{i[1]}','{i[2]}',{i[0]},1)");
                db.ExecuteSql($"INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('{Code}','ZR001ZR','t{i[0]}',{i[3]},N'默认',0)");
                db.ExecuteSql($"INSERT INTO T_CHR_CheckItemChargeSet(ZRCode,FC,CheckItemGuid,CheckItemMoney,ChargeSystem,IsDel) VALUES('{Code}','ZR001ZR','t{i[0]}',{i[4]},N'优惠',0)");
            }
        }

        /// <summary>
        /// Enters a web trust: first without a project name (refused), then two trusts in a row.
        /// </summary>
        private static string[] saveTwoTrusts()
        {
            var db = Runtime.SQLObbeVik;
            db.ExecuteSql($"INSERT INTO T_WE_TrustValue(UserCode,ZrCode,TrustValue,Status,IsDel,FC) VALUES('u1','{Code}',N'{{\"CheckItems\":\"抗压强度,稠度\",\"Qty\":\"2\"}}',0,0,'ZR001ZR')");
            string rowID = db.GetSingle($"SELECT MAX(RowID) FROM T_WE_TrustValue").ToString();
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

        [Fact]
        public void TwoTrustsAreSavedWithNumbersAndCharges()
        {
            var labels = saveTwoTrusts();
            var rows = SelviLiaTests.Q($"SELECT ProjectName,TrustID,SampleID,ReportID,CheckItemsReal,CheckPay,AdditionPay,Amount FROM T_CK_CheckCommonInfo WHERE ZRCode='{Code}' AND IsDel=0 ORDER BY RowID").Split(',');
            Assert.Equal(2, rows.Length);
            var r = rows[1].Split('|');
            Assert.Contains(r[2], labels[1]);
            Assert.Equal("二号楼", r[0]);
            Assert.Equal("300", r[5]);
            Assert.Equal("270", r[7]);
        }
    }
}
