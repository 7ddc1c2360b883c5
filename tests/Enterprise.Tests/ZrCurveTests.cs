/*
 * Tests the ZrCurve list and curve window against two curves seeded for sample YP021-1. The modal
 * windows these calls open are handled by answer, which polls from a timer while the call blocks.
 * It closes result windows after recording what they show, and types passwords into FormPassword.
 * The deletion test depends on the password hash the constructor stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZedGraph;
using ZrApplicationMap;
using ZrCurve;

namespace Enterprise.Tests
{
    /// <summary>
    /// 021_ZrCurve: the curves a machine collected for a sample, listed, drawn and deleted behind
    /// the special-operation password.
    /// </summary>
    public class ZrCurveTests : IClassFixture<StandInFixture>
    {
        private const string FC = "ZR001ZR";

        public ZrCurveTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = FC;
            ApplicationData.CurrentUserCode = ApplicationData.CurrentUserName = "admin";
            var db = Runtime.SQLObbeVik;
            // Seeds only once per database, so every test instance sees the same rows.
            if (Convert.ToInt32(db.GetSingle("SELECT COUNT(*) FROM T_LineData")) > 0) return;
            // The special-operation password is stored as the lower-case SHA-256 hex of 8642, the
            // password the deletion test answers with.
            db.ExecuteSql($"INSERT INTO T_SYS_SystemConfig(ConfigKey,ConfigValue,FC) VALUES ('试验采集数据特殊操作密码','{BitConverter.ToString(System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("8642"))).Replace("-", "").ToLower()}','{FC}')");
            // Curve 1 is spread over Data1 to Data3, while curve 2 has five values in Data1 alone.
            db.ExecuteSql($"INSERT INTO T_LineData(SampleID,SerialNo,Data1,Data2,Data3,FC) VALUES ('YP021-1',1,'0 20.5 41 61.5','80',' 97.5 30','{FC}'),('YP021-1',2,'0 30 60 90 45','','','{FC}')");
            // The stored maximum of each curve: 97.5 for curve 1 and 90 for curve 2.
            db.ExecuteSql($"INSERT INTO T_TempData(SampleID,SerialNo,DestoryValue,FC) VALUES ('YP021-1',1,97.5,'{FC}'),('YP021-1',2,90,'{FC}')");
        }

        /// <summary>
        /// Answers the dialogs a call opens: a password form gets the next password, any other
        /// modal form is closed after its texts are kept.
        /// </summary>
        private static List<string> answer(Action call, params string[] passwords)
        {
            var seen = new List<string>();
            var queue = new Queue<string>(passwords);
            bool busy = false;
            // A WinForms timer ticks on the UI thread, so it keeps running inside the modal loops
            // that call starts.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only modal, visible forms count, and a result or message window is handled
                    // before any password form.
                    var open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
                    var other = open.FirstOrDefault(f => !(f is FormPassword));
                    if (other != null)
                    {
                        var zed = other.Controls.OfType<ZedGraphControl>().FirstOrDefault();
                        var text = other.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // A chart window is summed up by its first curve's point count and its
                        // first label, a message window by its msgbox_text field, and any other
                        // window by its title.
                        seen.Add(zed != null ? zed.GraphPane.CurveList[0].Points.Count + " points, " + other.Controls.OfType<System.Windows.Forms.Label>().First().Text
                            : text != null ? (string)text.GetValue(other) : other.Text);
                        other.Close();
                    }
                    else if (open.Count > 0 && !busy)
                    {
                        busy = true;
                        // Dequeue throws if more password prompts appear than passwords were
                        // given.
                        open[0].Controls.OfType<TextBox>().First().Text = queue.Dequeue();
                        var ok = open[0].AcceptButton as Button;
                        // The click is posted so it runs after this tick returns, and the timer
                        // keeps ticking if the click opens another dialog; busy stops the box from
                        // being filled again before the click has run.
                        open[0].BeginInvoke(new Action(() => { ok.PerformClick(); busy = false; }));
                    }
                };
                timer.Start();
                // call runs on this thread and returns once its dialogs are closed; the timer is
                // disposed right after.
                call();
            }
            return seen;
        }

        [Fact]
        public void CurvesOfASampleAreListedAndDrawn()
        {
            // A sample without curves gives false and opens nothing.
            Assert.False(ZrCurveFactory.ShowFormCurveList("YP021-9", "ZE01001"));
            using (var list = new FormCurveList("YP021-1", CurveTypeEnum.荷载与时间KN, "ZE01001"))
            {
                Assert.True(list.InitialList());
                var grid = list.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SerialNo"].Value.ToString()));
            }
            // Data1..Data3 are joined by spaces into one series, 0.1 s apart.
            var seen = answer(() => Assert.Equal("0", ZrCurveFactory.ShowFormCurve("YP021-1", "1", CurveTypeEnum.荷载与时间N, "ZE01001")));
            // Seven points: four from Data1, one from Data2, and two from ' 97.5 30', whose
            // leading space adds none; 97.5 is the largest value.
            Assert.Equal(new[] { "7 points, 负荷与时间     最大值:97.5N" }, seen);
        }

        [Fact]
        public void DeletingACurveAsksForThePasswordUntilItIsRight()
        {
            using (var list = new FormCurveList("YP021-1", CurveTypeEnum.荷载与时间KN, "ZE01001"))
            {
                list.InitialList();
                list.Show();
                var grid = list.Controls.OfType<DataGridView>().Single();
                // Index 1 is the curve with SerialNo 2.
                grid.Rows[1].Selected = true;
                var delete = typeof(FormCurveList).GetMethod("删除该试验采集数据ToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // The empty password is refused with a message, which is recorded and closed, and
                // then 8642 is accepted.
                var seen = answer(() => delete.Invoke(list, new object[] { null, EventArgs.Empty }), "", "8642");
                Assert.Contains("密码错误。", seen);
                // The list reloads showing curve 1 only.
                Assert.Equal(1, grid.Rows.Count);
            }
            var db = Runtime.SQLObbeVik;
            Assert.Equal("1", string.Join(",", db.QueryTable("SELECT SerialNo FROM T_LineData").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            // The deleted curve held the stored maximum, so its collection result went with it.
            Assert.Equal("1", string.Join(",", db.QueryTable("SELECT SerialNo FROM T_TempData").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            // The deletion is logged at Level_1 with the sample and the serial number.
            Assert.Equal("删除单条试验采集数据:YP021-1,2", db.GetSingle("SELECT OperationContent FROM T_Log_Operate WHERE OperationType='Level_1'"));
        }
    }
}
