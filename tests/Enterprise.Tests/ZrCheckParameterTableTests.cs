using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR;
using LorvoVel;
using Xunit;
using ZrApplicationMap;
using ZrCheckParameterTable;

namespace Enterprise.Tests
{
    /// <summary>
    /// 038_ZrCheckParameterTable: an item's parameter table set up (FormParamterSet) and its data
    /// entered and edited (FormParameterData with FormParamsEdit, ParameterEdit), against the stand-in.
    /// </summary>
    public class ZrCheckParameterTableTests : IClassFixture<StandInFixture>
    {
        private static readonly ClassTreeOut cement = new ClassTreeOut { ZrCode = "038001", Name = "水泥", IsCheckClass = true };

        public ZrCheckParameterTableTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            var db = Runtime.SQLObbeVik;
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='038001'")) > 0) return;
            // IsDel of the two setting tables comes from 060_TalriDex's step V20180412 at sign-in.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "060_TalriDex/src/Items/V20180412.cs"))) dir = dir.Parent;
            foreach (Match m in Regex.Matches(File.ReadAllText(Path.Combine(dir.FullName, "060_TalriDex/src/Items/V20180412.cs")), "@\"([^\"]*CheckParameter[^\"]*)\""))
                db.ExecuteSql(m.Groups[1].Value);
            db.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass) VALUES('038001','038001','水泥','',0,'ZR001ZR',1)");
            db.ExecuteSql("INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,IsDel) VALUES('ZR001ZR','038001','CHK_Cement.dll','T_CHK_Cement038',0)");
            db.ExecuteSql("CREATE TABLE T_CHK_Cement038(RowID int IDENTITY(1,1) PRIMARY KEY,SampleID varchar(50),StrengthGrade nvarchar(20),IsDel bit,FC varchar(100))");
        }

        private static string rows(string sql) => string.Join(";", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

        private static void treeClick(Form f) => f.GetType().GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { cement });

        [Fact]
        public void ParameterTableIsSetUp()
        {
            using (var f = new FormParamterSet())
            {
                f.Show();
                treeClick(f);
                var g = ModalSteps.Get<DataGridView>(f, "dgvData");
                g.Rows.Add();
                g.Rows[0].Cells["ParameterField"].Value = "SampleID";
                g.Rows[0].Cells["ParameterKey"].Value = "强度等级";
                g.Rows[0].Cells["SetType"].Value = "条件";
                g.Rows[1].Cells["SetType"].Value = "固定值";
                g.Rows[1].Cells["IsMust"].Value = true;
                using (var d = new ModalSteps(null, null))
                {
                    ModalSteps.Click(f, "btnSave");
                    g.Rows[1].Cells["ParameterKey"].Value = "配合比";
                    ModalSteps.Click(f, "btnSave");
                    Assert.Equal(new[] { "第1行有错误，关键字不能为空。", "操作成功！" }, d.Messages);
                }
                Assert.Equal("SampleID|强度等级|column1|0|0;|配合比|column2|2|1", rows(
                    "SELECT ParameterField,ParameterKey,ParameterValueColumn,SetType,IsMust FROM T_CM_CheckParameterTable WHERE IsDel=0 AND ZrCode='038001' ORDER BY OrderNO"));
            }
        }
    }
}
