/*
 * Exercises the string extensions and helpers that look up a sample's trust; a trust's samples,
 * GUID, count, amount and check classify; and a ZRCode's check class row. The constructor seeds
 * ZR078A rows once, including a trust whose only row is deleted and a trust with two GUIDs, so the
 * failure cases sit beside the normal ones. A separate test builds a trust of 40 samples. It
 * checks that the stored sample list is cut to the same value by both the insert sync and the
 * update sync.
 */
using System;
using BRARITOR;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 078_BRARITORSample: look-ups from a sample to its trust and from there to the check class,
    /// on rows of T_CK_CheckCommonInfo and T_CK_CheckClass.
    /// </summary>
    public class BRARITORSampleTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// The FC value of every seeded row; each look-up is given it alongside the ZRCode.
        /// </summary>
        private const string FC = "ZR001ZR";

        public BRARITORSampleTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            var db = Runtime.SQLObbeVik;
            // Guarded on the check class row, which is inserted last, so the seed runs once per
            // database even though each test gets a new instance.
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM T_CK_CheckClass WHERE ZRCode='ZR078A'")) > 0) return;
            // WT-1 holds YP-1 (amount 20.5) and YP-2 (no amount), and WT-2 holds YP-3 (amount 7).
            // WT-3 has two rows with different TrustGuid values, and the only row of WT-9 is
            // marked deleted next.
            db.ExecuteSql("INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,TrustGuid,SampleID,SampleGuid,Amount,CheckClassify) VALUES " +
                "('ZR001ZR','ZR078A','WT-1','G-WT1','YP-1','G-YP1','20.5',1),('ZR001ZR','ZR078A','WT-1','G-WT1','YP-2','G-YP2',NULL,1)," +
                "('ZR001ZR','ZR078A','WT-2','G-WT2','YP-3','G-YP3','7',1),('ZR001ZR','ZR078A','WT-3','G-A','YP-4','G-YP4',NULL,1)," +
                "('ZR001ZR','ZR078A','WT-3','G-B','YP-5','G-YP5',NULL,1),('ZR001ZR','ZR078A','WT-9','G-WT9','YP-9','G-YP9',NULL,1)");
            db.ExecuteSql("UPDATE T_CK_CheckCommonInfo SET IsDel=1 WHERE SampleID='YP-9'");
            // ZR078A is a classify 1 class with a bare dll name and a comma list of tables. ZR078B
            // is a classify 0 class whose name already ends in .DLL and which has no tables.
            db.ExecuteSql("INSERT INTO T_CK_CheckClass(FC,ZRCode,DllFileName,TableNames,CheckClassify) VALUES ('ZR001ZR','ZR078A','CHK_Currency','T_CK_A,T_CK_B',1),('ZR001ZR','ZR078B','CHK_Cement.DLL',NULL,0)");
        }

        [Fact]
        public void SampleLeadsToItsTrustAndTheTrustToItsCheckClass()
        {
            string trustID = "YP-2".SampleID2TrustID("ZR078A", FC);
            Assert.Equal("WT-1", trustID);
            Assert.Equal(new[] { "YP-1", "YP-2" }, trustID.TrustID2SampleIDArray("ZR078A", FC));
            Assert.Equal("G-WT1", trustID.GetTrustGuid("ZR078A", FC));
            Assert.Equal("G-WT1", "YP-1".GetTrustGuidBySampleID("ZR078A", FC));
            // Counts the two samples of WT-1.
            Assert.Equal(2, trustID.GetTrustCount("ZR078A", FC));
            // The seeded CheckClassify of 1 is read back as Attachment.
            Assert.Equal(CheckClassifyEnum.Attachment, trustID.TrustID2CheckClassify("ZR078A", FC));

            // WT-1 gives 20.5, since the NULL amount on YP-2 adds nothing. WT-9 has only a deleted
            // row, so it is left out and the dictionary holds two keys.
            var amounts = BRARITOR.Sample.Helpers.Trust.GetTrustAmount(new[] { "WT-1", "WT-2", "WT-9" }, FC);
            Assert.Equal(20.5m, amounts["WT-1"]);
            Assert.Equal(7m, amounts["WT-2"]);
            Assert.Equal(2, amounts.Count);

            Assert.True("ZR078A".IsCommon(FC));
            // A name without an extension gets .dll appended; ZR078B below shows that an existing
            // .DLL is kept as written.
            Assert.Equal("CHK_Currency.dll", "ZR078A".DllName(FC));
            // The TableNames column is split at its commas.
            Assert.Equal(new[] { "T_CK_A", "T_CK_B" }, "ZR078A".TableNamesArray(FC));
            // A developed (not common) class keeps its dll name and has no table list.
            Assert.False("ZR078B".IsCommon(FC));
            Assert.Equal("CHK_Cement.DLL", "ZR078B".DllName(FC));
            Assert.Null("ZR078B".TableNames(FC));
        }

        [Fact]
        public void UpdateKeepsALongSampleListCappedAsInsertWroteIt()
        {
            var db = Runtime.SQLObbeVik;
            string folder = ApplicationData.StartupPath;
            // T_CK_TrustCommonInfo and p_getSampleIDs, as the upgrade steps at sign-in make them.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // The upgrade runs only when the table does not exist yet, with StartupPath set to the
            // test binary folder; the fixture folder is put back afterwards.
            if (db.GetSingle("SELECT 1 FROM sysobjects WHERE name='T_CK_TrustCommonInfo'") == null)
                Assert.True(new TalriDex.Helper<TalriDex.IUp>().Up());
            ApplicationData.StartupPath = folder;
            ApplicationData.FC1 = FC;
            // {i:D4} pads to four digits, so the IDs run from YP-2026-0001 to YP-2026-0040 at 12
            // characters each. That is 480 characters before any separator, so the joined list
            // passes 500 and the stored value is expected at exactly 500.
            for (int i = 1; i <= 40; i++)
                db.ExecuteSql($"INSERT INTO T_CK_CheckCommonInfo(FC,ZRCode,TrustID,SampleID,IsDel) VALUES ('{FC}','ZR078C','WT-40','YP-2026-{i:D4}',0)");
            BRARITOR.Sample.TrustCommonInfo.Sync.ByInsert("ZR078C", "WT-40", "YP-2026-0040", FC);
            string sql = "SELECT SampleIDs FROM T_CK_TrustCommonInfo WHERE TrustID='WT-40' AND ZRCode='ZR078C' AND IsDel=0";
            string stored = db.GetSingle(sql).ToString();
            Assert.Equal(500, stored.Length);
            // Updating the same trust must leave the capped value unchanged, character for
            // character.
            BRARITOR.Sample.TrustCommonInfo.Sync.ByUpdate("ZR078C", "WT-40", "YP-2026-0040", FC);
            Assert.Equal(stored, db.GetSingle(sql).ToString());
        }

        [Fact]
        public void TrustGuidLookUpsRefuseMissingAndAmbiguousTrusts()
        {
            // WT-9 has only a deleted row, WT-3 has two different GUIDs, and the third ID is
            // empty. Each case throws a plain Exception, since Assert.Throws matches the exact
            // type.
            Assert.Equal("没有数据 GetTrustGuid", Assert.Throws<Exception>(() => "WT-9".GetTrustGuid("ZR078A", FC)).Message);
            Assert.Equal("数据异常 GetTrustGuid", Assert.Throws<Exception>(() => "WT-3".GetTrustGuid("ZR078A", FC)).Message);
            Assert.Equal("参数不能为空 GetTrustGuid", Assert.Throws<Exception>(() => "".GetTrustGuid("ZR078A", FC)).Message);
        }
    }
}
