using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BRARITOR;
using TalriDex;
using Xunit;
using ZrApplicationMap;

namespace Enterprise.Tests
{
    /// <summary>
    /// 074_ZrTask: the background tasks the main window starts after sign-in
    /// (AfterLogin: ZrTask.Helper.DoTask), run against the stand-in, and stopped when the user
    /// switches (InitSwitchUser: Disposed).
    /// </summary>
    public class ZrTaskTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture standIn;

        public ZrTaskTests(StandInFixture standIn)
        {
            this.standIn = standIn;
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            // The tasks are found in ZrTask.dll beside the program and work in its folder (they
            // delete old files there): here the stand-in's folder with a copy of ZrTask.dll.
            File.Copy(typeof(ZrTask.Helper).Assembly.Location, Path.Combine(standIn.Folder, "ZrTask.dll"), true);
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            // The upgrade steps before sign-in (TalriDex.dll beside the tests).
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Assert.True(new Helper<IUp>().Up());
            ApplicationData.StartupPath = standIn.Folder;
            // What the sign-in and the after-sign-in settings give the tasks.
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = "管理员";
            ApplicationData.IsAdmin = true;
            ApplicationData.IsSuperAdmin = false;
            ApplicationData.EnterpriseCode = "ZR001";
            ApplicationData.EnterpriseName = "中润";
            ApplicationData.URL_ZrOPM = standIn.BaseAddress;
            ApplicationData.StartUpDateTime = Runtime.SQLObbeVik.GetServerDateTime();
        }

        /// <summary>
        /// Requests the program's web-service client has sent so far, and whether one is still
        /// waiting for its answer (BRARITOR.DB.HttpClientFactory lends each a client, busy till then).
        /// </summary>
        private static Tuple<int, bool> Requests()
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            lock (typeof(BRARITOR.DB.HttpClientFactory).GetField("lock", flags).GetValue(null))
            {
                var clients = ((Dictionary<int, BRARITOR.DB.HttpClientFactory.Status>)typeof(BRARITOR.DB.HttpClientFactory).GetField("dictHttpClientStatus", flags).GetValue(null)).Values;
                return Tuple.Create(clients.Sum(c => c.CallCount), clients.Any(c => c.Busy));
            }
        }

        private static int Count(string where) =>
            Runtime.SQLObbeVik.QueryTable("SELECT ID FROM T_SYS_Notice WHERE " + where).Rows.Count;

        [Fact]
        public void TasksDoTheirWorkAfterSignInAndStopWhenDisposed()
        {
            var db = Runtime.SQLObbeVik;
            const string insert = "INSERT INTO T_SYS_Notice(FC,ID,FromUserCode,FromUserName,ToUserCode,ToUserName,Title,Body,CreateDateTime) VALUES('ZR001ZR',";
            db.ExecuteSql(insert + "'n-old','admin',N'管理员','','',N'旧消息',N'半年前','2020-01-01')");
            db.ExecuteSql(insert + "'n-new','admin',N'管理员','','',N'新消息',N'今天',GETDATE())");
            string obsolete = Path.Combine(standIn.Folder, "FarPoint.old");
            File.WriteAllText(obsolete, "x");

            var helper = new ZrTask.Helper();
            helper.DoTask(1);
            for (int i = 0; i < 300 && (Count("ID='n-old'") != 0 || File.Exists(obsolete)); i++) Thread.Sleep(100);

            // ClearOperateLog: notices older than 180 days go, the day's stay; DeleteFiles: the
            // retired components' files leave the program's folder.
            Assert.Equal(0, Count("ID='n-old'"));
            Assert.Equal(1, Count("ID='n-new'"));
            Assert.False(File.Exists(obsolete));

            // Switching user disposes the helper: its repeating tasks stop.
            var timers = (List<System.Timers.Timer>)typeof(ZrTask.Helper).GetField("listTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(helper);
            Assert.Contains(timers, t => t.Enabled);
            helper.Disposed();
            Assert.DoesNotContain(timers, t => t.Enabled);

            // The one-shot tasks run on threads of their own, which Disposed leaves alone, and
            // several query the stand-in (ScriptUpdateNotice's query, sent after the stand-in had
            // closed, showed the client's retry box on its thread and a later class's window hung
            // the whole run): the test waits until none is waiting for an answer and none has been
            // sent for 2 s.
            int quiet = 0;
            var last = Requests();
            for (int i = 0; i < 1500 && quiet < 20; i++)
            {
                Thread.Sleep(100);
                var now = Requests();
                quiet = now.Item2 || now.Item1 != last.Item1 ? 0 : quiet + 1;
                last = now;
            }
            Assert.Equal(20, quiet);
        }
    }
}
