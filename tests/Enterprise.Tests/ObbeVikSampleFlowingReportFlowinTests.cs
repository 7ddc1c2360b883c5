/*
 * Passes two 校核 samples on to 审核 with a chosen assignee and then back, through
 * StepNextGetAssignPersonInfo and PassBack, against the database of the fixture's folder. The
 * constructor seeds once, guarded by the SN01 check class: a user u01, a check class with
 * IsAssignAuditPerson set, and S001 and S002 at step 校核. Each sample takes the same path.
 * ModalSteps drives the assignee dialog, the chosen key is checked, and then Pass and Back run.
 * S002 has no report number at first, so its first Pass is refused until one is set.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using BRARITOR.Model;
using ObbeVik.OBVIVAN.Declare.Model;
using ObbeVik.SampleFlowingReport.Flowing;
using TalriDex;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 003_ObbeVikSampleFlowingReportFlowin: a sample passed on with the next step's assignee and
    /// passed back, through the stand-in's /Api/ApiObbeVik routes.
    /// </summary>
    public class ObbeVikSampleFlowingReportFlowinTests : IClassFixture<StandInFixture>
    {
        private static void x(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);

        public ObbeVikSampleFlowingReportFlowinTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.FC1 = "ZR001ZR";
            // These are global values set on every test instance: admin acts, and trial-task
            // assignment is on.
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.IsUsingAssignTrialTasks = true;
            // Any SN01 check class row means seeding already ran, so the samples keep the state
            // earlier runs left.
            if (Runtime.SQLObbeVik.QueryTable("SELECT 1 FROM T_CK_CheckClass WHERE ZRCode='SN01'").Rows.Count > 0) return;
            // The step settings and columns that 060_TalriDex's steps add (T_CM_CheckStepSet.ZRCode, T_CK_CheckClass.IsAssignAuditPerson...).
            Assert.True(new Helper<IUp>().Up());
            x("INSERT INTO T_SYS_UserInfo(UserCode,UserName,Status,IsDel,IsFilterZrCode,RoleGuid,FC) VALUES('u01',N'张三',1,0,0,'0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87','ZR001ZR')");
            x("INSERT INTO T_CK_CheckClass(IsDel,FC,ZRCode,IsAssignAuditPerson) VALUES(0,'ZR001ZR','SN01',1)");
            foreach (var id in new[] { "S001", "S002" })
            {
                x($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,ReportID) VALUES(0,'ZR001ZR','SN01','WT-{id}','{id}','BG-{id}')");
                x($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,CurrentFlow,AllFlow,CurrentStep) VALUES(0,'ZR001ZR','SN01','{id}','7','7',N'校核')");
            }
        }

        [Fact]
        public void SamplesArePassedOnWithTheNextAssigneeAndPassedBack()
        {
            foreach (var id in new[] { "S001", "S002" })
            {
                var flowing = new SampleFlowing
                {
                    FC = "ZR001ZR",
                    SampleKeyInfo = new SampleKeyInfo { ZRCode = "SN01", SampleID = id, TrustID = "WT-" + id, ReportID = id == "S002" ? "" : "BG-" + id },
                    SampleFlowInfo = new SampleFlowInfo { Step = "校核", NowAgeDay = "7" },
                    NextStep = "审核",
                    NextAgeDay = "7"
                };
                // SetBaseModel runs on the model before IsOpen and the assignment dialog use it.
                Helper.SetBaseModel(flowing);
                var next = new StepNextGetAssignPersonInfo();
                Assert.True(next.IsOpen(flowing));
                // S001 picks u01 and S002 picks admin, so both accounts must appear as rows in the
                // candidate grid.
                string user = id == "S001" ? "u01" : "admin";
                // The handler answers the dialog that SetFlowingAssignInfo opens. The first save,
                // with nothing ticked, produces the one recorded message, and the second save,
                // with one row ticked, completes it.
                using (var d = new ModalSteps(f =>
                {
                    // Nobody chosen: refused; then one of the 审核 candidates.
                    ModalSteps.Click(f, "btnSave");
                    ModalSteps.Get<DataGridView>(f, "dgvData").Rows.Cast<DataGridViewRow>().First(r => r.Cells["账号"].Value.ToString() == user).Cells["选择"].Value = true;
                    ModalSteps.Click(f, "btnSave");
                }, null))
                {
                    // A null return means the assignment went through; the chosen account is then
                    // the single key of AssignUserInfo.
                    Assert.Null(next.SetFlowingAssignInfo(flowing));
                    Assert.Equal(new[] { "没有选择任务分配的人员。" }, d.Messages);
                }
                Assert.Equal(user, flowing.AssignUserInfo.Keys.Single());
                // PassBack is built with true, and with it Pass demands a report number, as S002's
                // refusal shows.
                var pb = new PassBack(true);
                // A remote pass needs the report number first.
                if (id == "S002")
                {
                    Assert.Equal("使用远程通过必须要先生成报告编号。", pb.Pass(flowing));
                    flowing.SampleKeyInfo.ReportID = "BG-S002";
                }
                Assert.Null(pb.Pass(flowing));
                // Back gets a previous step, its age and a reason, sending the sample back to 试验.
                flowing.PrevStep = "试验";
                flowing.PrevAgeDay = "7";
                flowing.Reason = "数据有误";
                Assert.Null(pb.Back(flowing, null));
            }
        }
    }
}
