/*
 * Writes check logs and operation logs through ZrLogFactory and reads them back, both from the
 * database and from the texts of the check-log dialog. The constructor fixes the user code, user
 * name and FC1 that the written rows are checked against. It creates T_Log_CheckLog only when the
 * table is absent.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrLog;

namespace Enterprise.Tests
{
    /// <summary>
    /// 042_ZrLog: operation and check logs written through the stand-in, and the check-log dialog.
    /// </summary>
    public class ZrLogTests : IClassFixture<StandInFixture>
    {
        public ZrLogTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.FC1 = "ZR001ZR";
            // The check-log table as 060's steps V20180131, V20180330 (FC) and V2019080906 leave it.
            Runtime.SQLObbeVik.ExecuteSql("IF(object_id('T_Log_CheckLog','U') IS NULL) CREATE TABLE T_Log_CheckLog([RowID] int PRIMARY KEY NOT NULL IDENTITY(1,1),[ZrCode] varchar(100),[SampleID] varchar(100),[LogTitle] nvarchar(100),[FlowInfo] nvarchar(100),[UserID] varchar(50),[UserName] nvarchar(50),[CreateTime] datetime DEFAULT getdate(),[LogContent] nvarchar(500),[IsDel] bit DEFAULT 0,[FC] varchar(100),[MachineInfo] varchar(50))");
        }

        [Fact]
        public void CheckLogsOfOneSampleAreShownNewestFirst()
        {
            var db = Runtime.SQLObbeVik;
            // GetSaveCheckLog only returns SQL, which the test runs itself. The apostrophe in the
            // content must survive into the dialog. The seventh argument appears before the
            // from-step, as in 登记(7登记->试验), while null adds nothing there.
            db.ExecuteSql(ZrLogFactory.GetSaveCheckLog("S001", "ZR01", "登记", "新建 O'Neil", "登记", "试验", "7", "admin", "管理员", "ZR001ZR"));
            db.ExecuteSql(ZrLogFactory.GetSaveCheckLog("S001", "ZR01", "试验", "试验完成", "试验", "校核", null, "admin", "管理员", "ZR001ZR"));
            db.ExecuteSql(ZrLogFactory.GetSaveCheckLog("S002", "ZR01", "收样", "另一样品", "登记", "试验", null, "admin", "管理员", "ZR001ZR"));

            // Texts[0] is the dialog title and carries the sample's record count. S002's entry is
            // written for the same item but must not be listed.
            using (var closer = new DialogCloser(DialogResult.Cancel))
            {
                ZrLogFactory.ShowCheckLog("S001", "ZR01");
                Assert.Equal("检测日志（共有2条记录）（倒序）", closer.Texts[0]);
                int newest = closer.Texts.IndexOf("试验(试验->校核)");
                // Index 0 is the title, so the newest entry must follow it and come before the
                // older one.
                Assert.True(newest > 0 && newest < closer.Texts.IndexOf("登记(7登记->试验)"));
                Assert.Contains("新建 O'Neil", closer.Texts);
                Assert.DoesNotContain("收样(登记->试验)", closer.Texts);
            }
            using (var closer = new DialogCloser(DialogResult.Cancel))
            {
                // A sample with no logs gets the bare title and a no-data text.
                ZrLogFactory.ShowCheckLog("S999", "ZR01");
                Assert.Equal("检测日志", closer.Texts[0]);
                Assert.Contains("暂无数据", closer.Texts);
            }
        }

        [Fact]
        public void OperationLogsGoToTheLogTableAndTheYearTable()
        {
            // The content holds a quote and runs past 600 characters. The stored text is cut to
            // exactly 500 characters and keeps its start.
            ZrLogFactory.SaveOperationLog(LogTypeEnum.系统参数, "改为 'A' " + new string('x', 600), null);
            DataTable dt = Runtime.SQLObbeVik.QueryTable("SELECT OperationType, OperationContent, FC FROM T_Log_Operate WHERE LoginUserId='admin'");
            Assert.Equal("系统参数", dt.Rows[0]["OperationType"]);
            Assert.Equal(500, dt.Rows[0]["OperationContent"].ToString().Length);
            Assert.StartsWith("改为 'A' ", dt.Rows[0]["OperationContent"].ToString());
            Assert.Equal("ZR001ZR", dt.Rows[0]["FC"]);

            // V2 queues the insert; its worker writes it into this year's table, created on first use.
            V2.Save("打开菜单", LogTypeEnum.菜单模块, "ZR002");
            string table = V2.TableName;
            Assert.Equal("T_Log_Operate" + DateTime.Now.Year, table);
            object fc = null;
            // Polls every 200 ms, at most 50 times (about 10 seconds), and stops as soon as the
            // row's FC is found.
            for (int i = 0; i < 50 && fc == null; i++)
            {
                Thread.Sleep(200);
                fc = Runtime.SQLObbeVik.GetSingle("SELECT FC FROM " + table + " WHERE [Text]='打开菜单' AND [Type]='菜单模块'");
            }
            Assert.Equal("ZR002", fc);
        }
    }
}
