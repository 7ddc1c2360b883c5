/*
 * Tests trust and sample number generation. ZrSerialNumberFactory.CreateInstace takes the
 * numbering lock and returns either an error text in Item1 or a generator in Item2. Ids come from
 * GetNextTrustID and GetNextSampleID, and GetDoneSqls gives the statements that release the lock,
 * run in the same transaction as the save. The constructor builds the lock schema by matching
 * every verbatim string in the listed step sources (a doubled quote being an escaped one),
 * unescaping it and running it. It then sets one trust rule and the check class ZR028.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BRARITOR;
using BRARITOR.Model;
using Xunit;
using ZrApplicationMap;
using ZrSerialNumberSet;

namespace Enterprise.Tests
{
    /// <summary>
    /// 028_ZrSerialNumberSet: trust and sample numbers drawn under the numbering lock, by the rule
    /// of the trust-number setting (yearly) and of the check class (monthly).
    /// </summary>
    public class ZrSerialNumberSetTests : IClassFixture<StandInFixture>
    {
        private const string FC = "ZR001ZR";

        public ZrSerialNumberSetTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = FC;
            ApplicationData.CurrentUserName = "admin";
            ApplicationData.MachineInfo = "test";
            ApplicationData.IsTrustIDByZrCode = ApplicationData.IsUsingRecordID = ApplicationData.IsUsingAccountNumber = false;
            ApplicationData.IDSerialDateClassify = IDSerialDateClassifyEnum.SystemDate;
            var db = Runtime.SQLObbeVik;
            // An existing ZR028 class means an earlier constructor already ran the setup, so it is
            // skipped.
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='ZR028'")) > 0) return;
            // The columns, table and lock procedure that 060_TalriDex's steps add at sign-in, run
            // from the steps' own T-SQL.
            foreach (var step in new[] { "Items/V20170906", "Items/V2017111102", "Items/V2017111103", "Items/V20171113", "_2019/V2019112005" })
                foreach (Match m in Regex.Matches(File.ReadAllText(source("060_TalriDex/src/" + step + ".cs")), "@\"((?:[^\"]|\"\")*)\""))
                    db.ExecuteSql(m.Groups[1].Value.Replace("\"\"", "\""));
            // The test's trust numbering in place of the shipped one.
            db.ExecuteSql("DELETE FROM T_CK_TrustIDSetting");
            // Trust rule: WT, a four-digit year, '-', the month, '-', then a four-digit serial
            // that runs on through the year.
            db.ExecuteSql("INSERT INTO T_CK_TrustIDSetting(FC,ZrCode,IsDel,TrustID_Prefix,TrustID_HaveYear,TrustID_YearLength,TrustID_Division1,TrustID_HaveMonth,TrustID_Division2,TrustID_HaveDay,TrustID_SerialLength,TrustID_SerialMode) " +
                "VALUES ('ZR001ZR','All',0,'WT',1,4,'-',1,'-',0,4,'逐年流水')");
            // Sample rule for ZR028: YP, a two-digit year, the month, '-', then a three-digit
            // serial that restarts each month.
            db.ExecuteSql("INSERT INTO T_CK_CheckClass(FC,ZRCode,SampleID_Mode,SampleID_SerialMode,SampleID_Prefix,SampleID_HaveYear,SampleID_YearLength,SampleID_HaveMonth,SampleID_Division2,SampleID_SerialLength,ReportID_Mode,ReportID_SerialMode) " +
                "VALUES ('ZR001ZR','ZR028','按流水号','逐月流水','YP',1,2,1,'-',3,'按流水号','逐年流水')");
        }

        /// <summary>
        /// Walks up from the base directory until the relative path exists; at the drive root
        /// Parent is null and the loop throws.
        /// </summary>
        private static string source(string path)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, path))) dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        [Fact]
        public void NumbersRunOnAndRestartWithTheirPeriod()
        {
            var ids = new List<string>();
            // Two days share a month, the third starts the next month and the fourth a new year.
            // The trust serial runs 0001, 0002, 0003 and restarts at 0001, while the sample serial
            // restarts at 001 in each new month.
            foreach (var day in new[] { "2026-03-10", "2026-03-11", "2026-04-02", "2027-01-05" })
            {
                var r = ZrSerialNumberFactory.CreateInstace(new IDParams("ZR028", FC) { SerialDateTime = DateTime.Parse(day) });
                // A null Item1 means no error.
                Assert.Null(r.Item1);
                IdInfo trust = r.Item2.GetNextTrustID(), sample = r.Item2.GetNextSampleID(1)[0];
                ids.Add(trust.Id + " " + sample.Id);
                // Saved as the trust screen saves it, releasing the lock in the same transaction.
                var save = new List<string> { $"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,TrustIDSerialNum,SampleID,SampleIDSerialNum,TrustTag,CreateDateTime) VALUES ('{FC}','ZR028','{trust.Id}',{trust.SerialNum},'{sample.Id}',{sample.SerialNum},1,'{day}')" };
                save.AddRange(r.Item2.GetDoneSqls());
                // Two comes back for the insert and the lock release run together.
                Assert.Equal(2, Runtime.SQLObbeVik.ExecuteSqlTran(save));
            }
            // The trust number counts per year, the sample number per month.
            Assert.Equal(new[] { "WT2026-03-0001 YP2603-001", "WT2026-03-0002 YP2603-002", "WT2026-04-0003 YP2604-001", "WT2027-01-0001 YP2701-001" }, ids);
        }

        [Fact]
        public void SampleNumbersAreNotSharedWithCodesThatOnlyContainTheCode()
        {
            // ZR0281 and ZR0282 share their sample numbers; ZR028 is not one of them.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_ShareSerialConfig(IsDel,FC,ShareSerialItems,Classify,ConfigId) VALUES (0,'{FC}','ZR0281,ZR0282',N'样品编号',28)");
            // A ZR0281 sample with serial 50 in the draw's month. If ZR028 counted as sharing
            // because the list text contains it, the next number would be 051.
            Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,SampleIDSerialNum,TrustTag,CreateDateTime) VALUES ('{FC}','ZR0281','WT-X','YP2805-050',50,1,'2028-05-10')");
            var r = ZrSerialNumberFactory.CreateInstace(new IDParams("ZR028", FC) { SerialDateTime = DateTime.Parse("2028-05-12") });
            Assert.Null(r.Item1);
            string sample = r.Item2.GetNextSampleID(1)[0].Id;
            Runtime.SQLObbeVik.ExecuteSqlTran(r.Item2.GetDoneSqls());
            // The serial 001 shows that the ZR0281 row was not counted.
            Assert.Equal("YP2805-001", sample);
        }

        [Fact]
        public void MissingSettingsAreReportedAndTheLockIsReleased()
        {
            // ZR028X has no class settings, so the overload without IDParams returns the error
            // text.
            var r = ZrSerialNumberFactory.CreateInstace("ZR028X", null, FC);
            Assert.Null(r.Item2);
            Assert.Equal("报告/样品编号生成方式没有数据", r.Item1);
            // No lock row is left open after the failure.
            Assert.Equal(0, Convert.ToInt32(Runtime.SQLObbeVik.GetSingle("SELECT COUNT(*) FROM T_SYS_SerialLockStatus WHERE IsDone=0")));
        }
    }
}
