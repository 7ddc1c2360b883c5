/*
 * Tests report-number creation and rebuilding against the database that StandInFixture provides,
 * going through the program's static Runtime connection and its ApplicationData settings. xUnit
 * builds the class anew for each test, so the constructor sets those globals every time. It adds
 * the tables, the columns and the ZR073 check class only when that class is not yet in the
 * database. Part of that schema is taken from 060_TalriDex's source files: each verbatim string
 * literal found there is run as T-SQL once its doubled quotes are turned back into single ones.
 * Each test inserts its own trust's samples, runs the helper under test, executes the SQL it
 * returns and reads the stored number back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using BRARITOR;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 073_BRARITORReportID: report numbers taken over from the same trust when a sample passes,
    /// rebuilt with the age suffix of a multi-age check class, and rebuilt with the return mark
    /// each time a report is sent back.
    /// </summary>
    public class BRARITORReportIDTests : IClassFixture<StandInFixture>
    {
        private const string FC = "ZR001ZR";

        public BRARITORReportIDTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            // This FC is also written into every row the class inserts, and it is handed to each
            // helper under test, so the rows and the helpers agree on it.
            ApplicationData.FC1 = FC;
            ApplicationData.CurrentUserName = "admin";
            ApplicationData.MachineInfo = "test";
            var db = Runtime.SQLObbeVik;
            // A database that already holds ZR073 has been through this setup, and running the
            // CREATE TABLE and ALTER TABLE statements a second time would fail on objects that
            // already exist.
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='ZR073'")) > 0) return;
            // The tables and columns that 060_TalriDex's steps add at sign-in: the steps' own T-SQL
            // where they hold it as text, the columns they add through their helper (FC: V20180330).
            foreach (var step in new[] { "Items/V20180101", "Items/V20180518", "Items/V20180323", "_2019/V2019110502" })
                foreach (Match m in Regex.Matches(File.ReadAllText(source("060_TalriDex/src/" + step + ".cs")), "@\"((?:[^\"]|\"\")*)\""))
                    db.ExecuteSql(m.Groups[1].Value.Replace("\"\"", "\""));
            db.ExecuteSql("CREATE TABLE T_CK_ReportID(RowID int NOT NULL PRIMARY KEY IDENTITY(1,1),IsDel bit NOT NULL DEFAULT ((0)),CreateDateTime datetime NOT NULL DEFAULT (getdate()),ZrCode varchar(20),TrustID varchar(30),ReportID nvarchar(60),AgeDay varchar(5),FC varchar(100),MachineName varchar(50),UserName varchar(50))");
            foreach (var column in new[] { "T_CK_CheckCommonInfo ADD OriginalReportID varchar(50)", "T_CK_CheckCommonInfo ADD LastModifyDateTime datetime",
                "T_CK_CheckCommonInfo ADD LastModifyUser varchar(20)", "T_CK_CheckCommonInfo ADD LastModifyMachineInfo varchar(30)",
                "T_CK_TrustCommonInfo ADD OriginalReportID varchar(50)", "T_CK_CheckClass ADD MoreAgeDayReportIDSuffix varchar(50)",
                "T_Log_ReportBack_InReport ADD FC varchar(100)" })
                db.ExecuteSql("ALTER TABLE " + column);
            // MoreAgeDayReportIDSuffix holds the age suffix pattern for this class. Its @index@
            // part is filled in when a number is rebuilt, as the second test traces.
            db.ExecuteSql("INSERT INTO T_CK_CheckClass(FC,ZRCode,MoreAgeDayReportIDSuffix) VALUES ('ZR001ZR','ZR073','-@index@')");
        }

        /// <summary>
        /// Climbs from the test binaries' folder one parent at a time until the relative path
        /// exists beneath it, so the source tree must be an ancestor of the output folder.
        /// </summary>
        private static string source(string path)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, path))) dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        /// <summary>
        /// Writes the same number to ReportID and OriginalReportID. An empty number with serial 0
        /// gives a sample that has no number yet. The values are spliced into the SQL text as
        /// quoted literals.
        /// </summary>
        private static void sample(string trustID, string sampleID, string reportID, int serial)
        {
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,ReportID,ReportIDSerialNum,OriginalReportID) VALUES ('{FC}','ZR073','{trustID}','{sampleID}','{reportID}',{serial},'{reportID}')");
        }

        private static string reportID(string sampleID)
        {
            return Convert.ToString(Runtime.SQLObbeVik.GetSingle($"SELECT ReportID FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID}'"));
        }

        [Fact]
        public void APassedSampleTakesTheNumberOfItsTrust()
        {
            sample("WT-A", "YP-A1", "BG-0007", 7);
            sample("WT-A", "YP-A2", "", 0);
            // YP-A1, in the same trust, already holds BG-0007 with serial 7, so the number
            // expected for YP-A2 is that one rather than a newly counted one.
            var helper = new BRARITOR.ReportID.FirstCreate.Helper(true, false, FC, WhenReportIDCreateAction.TrialSave);
            var info = helper.CreateReportIDInfo(new SampleKeyInfo { ZRCode = "ZR073", TrustID = "WT-A", SampleID = "YP-A2" }, new SampleFlowInfo { NowAgeDay = "28d" });
            Assert.Null(info.Error);
            Assert.Equal("BG-0007", info.ReportID);
            // ExecuteSqlTran runs the returned statements together, and a count above zero is
            // taken to mean they changed rows.
            Assert.True(Runtime.SQLObbeVik.ExecuteSqlTran(info.SaveSQLs) > 0);
            Assert.Equal("BG-0007", reportID("YP-A2"));
            // The serial number saved is the trust's, not the shared-serial id.
            Assert.Equal(7, Convert.ToInt32(Runtime.SQLObbeVik.GetSingle("SELECT ReportIDSerialNum FROM T_CK_CheckCommonInfo WHERE SampleID='YP-A2'")));
            // No number is kept back from the serial counter for a number taken over.
            Assert.Null(helper.ResetRestartSerialForReportID(info.ReportID, FC));
        }

        [Fact]
        public void AnotherAgeGetsItsSuffixAndAReturnItsMark()
        {
            sample("WT-B", "YP-B1", "BG-0008", 8);
            ApplicationData.ReportIDSpecialModeSetting = "多龄期报告编号加后缀";
            ApplicationData.ReportIDSpecialModeSetting_NoProcessLastAgeDay = false;
            // input is a local function, so NowReportID is read again on each call and sees the
            // number the previous save wrote, while OriginalReportID stays BG-0008.
            NewReportIDInput input() => new NewReportIDInput { ZRCode = "ZR073", TrustID = "WT-B", SampleID = "YP-B1", OriginalReportID = "BG-0008", NowReportID = reportID("YP-B1"), AllAgeDay = new[] { "7d", "28d" }, NowAgeDay = "28d", FC = FC };

            // Only the actions that match when the class makes its numbers rebuild one.
            Assert.Null(new BRARITOR.ReportID.Rebuild.Helper().GetNewID(input(), ReportIDRebuildActionEnum.KaoShiChongGeng));
            // Trace: BG-0008 plus the class's '-@index@' pattern, with 28d as the second entry of
            // AllAgeDay, gives BG-0008-2.
            var rebuilt = new BRARITOR.ReportID.Rebuild.Helper().GetNewID(input(), ReportIDRebuildActionEnum.ChongGeng审批不成功);
            Assert.Equal("BG-0008-2", rebuilt.NewPeportID);
            Assert.True(Runtime.SQLObbeVik.ExecuteSqlTran(rebuilt.ListSql) > 0);
            Assert.Equal("BG-0008-2", reportID("YP-B1"));

            // The mark text and its numbering flag set here are what produce the asserted -T1 and
            // -T2 after BG-0008-2.
            ApplicationData.JalleLorBaoGaoJieDuanHuiTuiBiaoShiHouZhui = "-T";
            ApplicationData.JalleLorBaoGaoJieDuanHuiTuiBiaoShiHouZhuiJiaXuHao = true;
            var ids = new List<string>();
            // Each round saves before it reads, so the second return starts from the number the
            // first return stored.
            for (int i = 0; i < 2; i++)
            {
                var back = new BRARITOR.ReportID.RebuildForBack.JalleLor().GetNewID(input());
                Assert.True(Runtime.SQLObbeVik.ExecuteSqlTran(back.ListSql) > 0);
                ids.Add(reportID("YP-B1"));
            }
            // The age suffix stays, the return mark counts the returns.
            Assert.Equal(new[] { "BG-0008-2-T1", "BG-0008-2-T2" }, ids);
        }
    }
}
