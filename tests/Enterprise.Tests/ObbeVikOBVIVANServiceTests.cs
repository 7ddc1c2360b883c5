/*
 * Drives the OBVIVAN Helper's step handlers through the ISampleFlowingReport interface against the
 * database of the fixture's folder, then reads the affected rows back as strings. The constructor
 * seeds four samples once (A1 and A2 at 校核, B1 at 审核, C1 at 批准) plus the extra rows each test
 * needs. It skips seeding when SN66 flow rows already exist. run collects statements and
 * parameters from StepNext or StepBack and executes them only when the handler returned no
 * message. Each test then asserts on table contents through q.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using BRARITOR;
using BRARITOR.Model;
using ObbeVik.OBVIVAN.Declare;
using ObbeVik.OBVIVAN.Declare.Model;
using TalriDex;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 066_ObbeVikOBVIVANService: a sample's step handlers (next, back, after approval) and report
    /// steps, run as 003/018 run them: StepNext/StepBack, then the SQL in one transaction.
    /// </summary>
    public class ObbeVikOBVIVANServiceTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// One Helper instance serves every test, and the tests reach it only through the
        /// ISampleFlowingReport interface.
        /// </summary>
        private static readonly ISampleFlowingReport sfr = new ObbeVik.OBVIVAN.Service.Helper();
        private static void x(string sql) => Runtime.SQLObbeVik.ExecuteSql(sql);
        // All cells, '|' between columns and ',' between rows.
        private static string q(string sql) => string.Join(",", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));

        /// <summary>
        /// xUnit builds a new instance for each test, so the logging, Runtime and ApplicationData
        /// setup repeats every time, while the seed rows are written only on the first run.
        /// </summary>
        public ObbeVikOBVIVANServiceTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // Temp under the startup path is created up front; CreateDirectory does nothing when
            // it already exists.
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            ApplicationData.FC1 = "ZR001ZR";
            // The count comes back as the string "0" only when no SN66 flow row exists. Any other
            // value means an earlier instance seeded already, so the rows stay as earlier tests
            // left them.
            if (q("SELECT COUNT(*) FROM T_CK_CheckFlowInfo WHERE ZRCode='SN66'") != "0") return;
            // Seeding stops here if Up reports failure.
            Assert.True(new Helper<IUp>().Up());
            foreach (var id in new[] { "A1", "A2", "B1", "C1" })
            {
                // The first letter picks the current step, and the same value becomes the Tag on
                // both of the sample's open tasks.
                string step = id[0] == 'A' ? "校核" : id[0] == 'B' ? "审核" : "批准";
                x($"INSERT INTO T_CK_CheckCommonInfo(IsDel,FC,ZRCode,TrustID,SampleID,ReportID) VALUES(0,'ZR001ZR','SN66','WT-{id}','{id}','BG-{id}')");
                x($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,CurrentFlow,AllFlow,CurrentStep,ProvePersonID7d,ProvePerson7d) VALUES(0,'ZR001ZR','SN66','{id}','7d','7d',N'{step}','u09',N'李四')");
                // Two open tasks per sample, for admin and u02, let the tests see which task is
                // ended and which is cancelled when the step moves.
                x($"INSERT INTO T_CK_TaskList(IsDel,FC,ZRCode,SampleID,ToUserCode,ToUserName,AgeDay,Tag,IsEnd,IsCancelled) VALUES(0,'ZR001ZR','SN66','{id}','admin',N'管理员','7d',N'{step}',0,0)");
                x($"INSERT INTO T_CK_TaskList(IsDel,FC,ZRCode,SampleID,ToUserCode,ToUserName,AgeDay,Tag,IsEnd,IsCancelled) VALUES(0,'ZR001ZR','SN66','{id}','u02',N'王五','7d',N'{step}',0,0)");
            }
            // A2's end date is two days after today, which is what makes its next step refuse.
            x("UPDATE T_CK_CheckFlowInfo SET CheckDateEnd7d=DATEADD(day,2,GETDATE()) WHERE SampleID='A2'");
            // A1 gets fixed check dates and a checker name, so its next step passes the date check
            // and has a checker for the machine use records.
            x("UPDATE T_CK_CheckFlowInfo SET CheckDateStart='2026-01-05',CheckDateEnd7d='2026-01-12',CheckPersonName7d=N'李四' WHERE SampleID='A1'");
            // Two machines, with IDs 5 and 6, become the two use records expected for A1.
            x("INSERT INTO T_CK_CheckMachineInfo(IsDel,FC,SampleID,CurrentFlow,MachineCount,MachineID1,MachineID2) VALUES(0,'ZR001ZR','A1','7d',2,5,6)");
            // Setting this key to 是 is the config switch behind the machine-record assertion in
            // the next-step test.
            x("INSERT INTO T_SYS_SystemConfig(IsDel,FC,ConfigKey,ConfigValue) VALUES(0,'ZR001ZR',N'设备使用记录增加校核人',N'是')");
            // B1 gets an ended 校核 task, which the back step is expected to reopen.
            x("INSERT INTO T_CK_TaskList(IsDel,FC,ZRCode,SampleID,ToUserCode,ToUserName,AgeDay,Tag,IsEnd,IsCancelled,DoneDate) VALUES(0,'ZR001ZR','SN66','B1','u09',N'李四','7d',N'校核',1,0,GETDATE())");
            // This is B1's report file row, which the back step marks deleted.
            x("INSERT INTO T_RP_TrustReportData(IsDel,FC,ZRCode,TrustID,ReportType,Days,ReportFile) VALUES(0,'ZR001ZR','SN66','WT-B1',N'报告','7d','r.pdf')");
            // C1 gets an apply row with Status 3, which reads 4 after approval.
            x("INSERT INTO T_RP_ReportModify_Apply(ApplyGuid,IsDel,FC,ZRCode,TrustID,ReportID,Status) VALUES('6f1e0c1a-2b3c-4d5e-8f90-a1b2c3d4e5f6',0,'ZR001ZR','SN66','WT-C1','BG-C1',3)");
        }

        /// <summary>
        /// Builds the model for a seeded sample. The trust and report IDs follow the WT- and BG-
        /// prefixes of the seed rows, admin acts, task assignment is on, and only the 7d age is in
        /// play.
        /// </summary>
        private static SampleFlowing flowing(string id, string step) => new SampleFlowing
        {
            FC = "ZR001ZR",
            UserCode = "admin",
            UserName = "管理员",
            IsUsingAssignTask = true,
            SampleKeyInfo = new SampleKeyInfo { ZRCode = "SN66", SampleID = id, TrustID = "WT-" + id, ReportID = "BG-" + id },
            SampleFlowInfo = new SampleFlowInfo { Step = step, NowAgeDay = "7d", AllAgeDay = new[] { "7d" } },
        };

        /// <summary>
        /// Returns null when the handler gave no message and the transaction reported a positive
        /// count. Otherwise it returns the message plus the number of statements collected, for
        /// example a refusal before any statement yields the message followed by "|0".
        /// </summary>
        private static string run(SampleFlowing f, bool next)
        {
            var sql = new List<string>();
            var para = new List<List<SqlParameter>>();
            string msg = next ? sfr.StepNext(f, sql, para) : sfr.StepBack(f, sql, para);
            if (msg != null) return msg + "|" + sql.Count;
            // The assertion fails unless ExecuteSqlTran reports a count above zero for the
            // collected statements.
            Assert.True(Runtime.SQLObbeVik.ExecuteSqlTran(sql, para) > 0);
            return null;
        }

        [Fact]
        public void NextStepSignsMovesAssignsAndEndsTasks()
        {
            // A1 moves from 校核 to 审核, with u01 assigned and a three-byte signature image.
            var f = flowing("A1", "校核");
            f.NextStep = "审核";
            f.NextAgeDay = "7d";
            f.AssignUserInfo = new Dictionary<string, string> { { "u01", "张三" } };
            f.SignImage = Convert.ToBase64String(new byte[] { 1, 2, 3 });
            Assert.Null(run(f, true));
            // The flow row shows the new step, admin as the 7d signer, and IsBack 0.
            Assert.Equal("审核|admin|0", q("SELECT CurrentStep,ProvePersonID7d,IsBack FROM T_CK_CheckFlowInfo WHERE SampleID='A1'"));
            // Both 校核 tasks are ended, but only u02's, the one not held by the acting admin, is
            // also cancelled.
            Assert.Equal("admin|True|False,u02|True|True", q("SELECT ToUserCode,IsEnd,IsCancelled FROM T_CK_TaskList WHERE SampleID='A1' AND Tag='校核' ORDER BY ToUserCode"));
            // Exactly one open 审核 task exists, for u01; a second row would make q join two values
            // with a comma.
            Assert.Equal("u01", q("SELECT ToUserCode FROM T_CK_TaskList WHERE SampleID='A1' AND Tag='审核' AND IsEnd=0"));
            // The signature is stored once, under the 校核 classify.
            Assert.Equal("1", q("SELECT COUNT(*) FROM T_RP_AppSignImage WHERE SampleID='A1' AND Classify='校核'"));
            Assert.Equal("10", q("SELECT StepGoType FROM T_IFC_Interconnection WHERE SampleID='A1'"));
            // 设备使用记录增加校核人: one use record per machine of the sample, with its checker.
            Assert.Equal("5|李四|管理员,6|李四|管理员", q("SELECT MachineID,UsePerson,ProvePerson FROM T_RD_Machine WHERE SampleID='A1' ORDER BY MachineID"));
            // A test dated after today stops the step before any statement is taken.
            var late = flowing("A2", "校核");
            late.NextStep = "审核";
            // run appends the statement count, so "|0" confirms the list stayed empty.
            Assert.Equal("试验日期不能大于当前日期|0", run(late, true));
        }

        [Fact]
        public void BackReturnsClearsSignersReportsAndTasks()
        {
            // B1 goes back from 审核 to 校核 with a reason.
            var f = flowing("B1", "审核");
            f.PrevStep = "校核";
            f.PrevAgeDay = "7d";
            f.Reason = "数据有误";
            Assert.Null(run(f, false));
            // IsBack turns 1, the reason is kept, and the 7d signer reads 0 instead of the seeded
            // u09.
            Assert.Equal("校核|1|数据有误|0", q("SELECT CurrentStep,IsBack,BackReason,ProvePersonID7d FROM T_CK_CheckFlowInfo WHERE SampleID='B1'"));
            Assert.Equal("True", q("SELECT IsDel FROM T_RP_TrustReportData WHERE TrustID='WT-B1'"));
            // Both of B1's open 审核 tasks, for admin and u02, are cancelled with the reason 被退回.
            Assert.Equal("2", q("SELECT COUNT(*) FROM T_CK_TaskList WHERE SampleID='B1' AND Tag='审核' AND IsCancelled=1 AND CancelledReason='被退回'"));
            // Only the one 校核 task seeded as ended is expected, and it is open again.
            Assert.Equal("False", q("SELECT IsEnd FROM T_CK_TaskList WHERE SampleID='B1' AND Tag='校核'"));
            // The back step writes StepGoType 12 where the next step in the other test wrote 10.
            Assert.Equal("12", q("SELECT StepGoType FROM T_IFC_Interconnection WHERE SampleID='B1'"));
        }

        [Fact]
        public void AfterApprovalFinishesTheReportChange()
        {
            // C1 moves from 批准 to 报告, which moves the apply row seeded with Status 3 to 4 and
            // records admin as approver.
            var f = flowing("C1", "批准");
            f.NextStep = "报告";
            Assert.Null(run(f, true));
            Assert.Equal("4", q("SELECT Status FROM T_RP_ReportModify_Apply WHERE TrustID='WT-C1'"));
            Assert.Equal("报告|admin", q("SELECT CurrentStep,ApprovePersonID7d FROM T_CK_CheckFlowInfo WHERE SampleID='C1'"));
        }

        [Fact]
        public void ReportStepsRunAndMissingFilesAreTold()
        {
            // A null return from ReportProcess means no message was raised for C1.
            Assert.Null(sfr.ReportProcess(flowing("C1", "批准")));
            // No file was uploaded for C1, so the first item of the returned tuple carries the
            // message text checked below.
            var file = sfr.GetSampleFile(new SampleFile { FC = "ZR001ZR", ReportType = "报告", SampleKeyInfo = new SampleKeyInfo { ZRCode = "SN66", SampleID = "C1", TrustID = "WT-C1", ReportID = "BG-C1" }, SampleFlowInfo = new SampleFlowInfo { NowAgeDay = "7d" } });
            Assert.Equal("没有获取到相应的文件，可能是没有上传文件或者没有配置模版", file.Item1);
        }
    }
}
