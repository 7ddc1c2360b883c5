/*
 * Checks the counts of samples waiting in a step. The constructor starts logging and the runtime,
 * signs in through Helper<IUp> and, once per database, seeds check class T069 for FC ZR001ZR with
 * two samples in 试验 and one in 校核. The tests then read those counts as the administrator and as a
 * user who has no test codes.
 */
using System;
using BRARITOR;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrTipsCount;

namespace Enterprise.Tests
{
    /// <summary>
    /// 069_ZrTipsCount: the counts the main window draws on its toolbar buttons (samples waiting
    /// in a step), against the stand-in.
    /// </summary>
    public class ZrTipsCountTests : IClassFixture<StandInFixture>
    {
        public ZrTipsCountTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            // StartupPath points at the build output while Init and the sign-in run, and moves to
            // the fixture's folder only after Up has succeeded.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            Assert.True(new Helper<IUp>().Up());
            ApplicationData.StartupPath = standIn.Folder;
            var db = Runtime.SQLObbeVik;
            // xUnit runs this constructor before every test, so the T069 tree row guards the seed
            // and keeps the flow rows at three: Test counts 2 and Prove counts 1.
            if (db.GetSingle("SELECT 1 FROM T_BASE_JCTreeForUser WHERE ZRCode='T069'") != null) return;
            db.ExecuteSql("INSERT INTO T_BASE_JCTreeForUser(Code,ZRCode,Name,CustomName,IsDel,FC,IsCheckClass) VALUES('T069','T069',N'砂浆','',0,'ZR001ZR',1)");
            foreach (string step in new[] { "试验", "试验", "校核" })
                db.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,CurrentStep) VALUES(0,'ZR001ZR','T069','YP-{Guid.NewGuid():N}',N'{step}')");
        }

        [Fact]
        public void TheAdministratorSeesTheSamplesWaitingInEachStep()
        {
            ApplicationData.IsAdmin = true;
            ITipsCount test = new ZrTipsCount.Items.Test();
            ITipsCount prove = new ZrTipsCount.Items.Prove();
            Assert.Equal("试验", test.GetTipsName());
            Assert.Equal(2, test.GetTipsCount("admin", "ZR001ZR"));
            Assert.Equal(1, prove.GetTipsCount("admin", "ZR001ZR"));
        }

        [Fact]
        public void AUserLimitedToNoTestCodesGetsNoCount()
        {
            // Both flags are static and the other test sets IsAdmin, so both are cleared here.
            ApplicationData.IsAdmin = ApplicationData.IsSuperAdmin = false;
            if (Runtime.SQLObbeVik.GetSingle("SELECT 1 FROM T_SYS_UserInfo WHERE UserCode='u069'") == null)
                Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_UserInfo(UserCode,UserName,PassWord,Status,IsDel,IsFilterZrCode,FC) VALUES('u069',N'张三','x',1,0,1,'ZR001ZR')");
            ITipsCount test = new ZrTipsCount.Items.Test();
            // u069 has IsFilterZrCode 1 and no codes are inserted for it, so the count comes back
            // -1 rather than 0.
            Assert.Equal(-1, test.GetTipsCount("u069", "ZR001ZR"));
        }
    }
}
