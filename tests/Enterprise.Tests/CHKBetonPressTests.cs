/*
 * Loads the concrete press plug-in through its check class row for sample YP-001, enters two sets
 * of loads, and checks the strengths, representative value, design percentage and conclusion it
 * works out. The sample control and the process control are both saved through GetCheckSampleSql
 * and executed together. A new process control then reads the saved representative value back.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using static Enterprise.Tests.ZrCHKCommonFromTests;

namespace Enterprise.Tests
{
    /// <summary>
    /// 002_CHKBetonPress: the concrete press plug-in, loaded by the name its check class row gives,
    /// works out strengths from the entered loads, and its fields are saved and read back.
    /// </summary>
    public class CHKBetonPressTests : IClassFixture<StandInFixture>
    {
        public CHKBetonPressTests(StandInFixture standIn) => Setup(standIn);

        [Fact]
        public void StrengthsComeFromTheLoadsAndAreSavedAndReadBack()
        {
            // The plug-in is chosen from data, so the assembly name confirms which dll was loaded.
            var cc = CheckClassGetInstance.GetCheckClassUIInstance(Zr, FC, "YP-001");
            Assert.Equal("CHK_BetonPress", cc.GetType().Assembly.GetName().Name);
            var si = cc.GetSampleInfoControl(); var pi = cc.GetProcessInfoControl();
            var dt = Data("YP-001");
            using (Host(si, pi))
            {
                si.DataInitial(CHKFromTypeEnum.CheckSampleInfo, Zr, "", "YP-001", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Trial, dt);
                pi.NowAgeDay = "28d";
                pi.DataInitial(CHKFromTypeEnum.CheckResult, Zr, "", "YP-001", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Trial, dt);
                Join(si, pi);
                pi.AllDataInitialAddtionAfter();
                // Calculation is switched on before any load is entered, so the load changes below
                // recalculate.
                pi.IsCalculateOpen = true;
                C(si, "cmb养护方法").Text = "标准养护";
                pi.NoticeValueChange();
                // The required strength of 40 is what the design percentage and the conclusion are
                // measured against.
                C(pi, "txb指标要求").Text = "40";
                // Sets txb破坏荷载1 to txb破坏荷载3 from the three loads, in order.
                void loads(params string[] kn) { for (int i = 0; i < 3; i++) C(pi, "txb破坏荷载" + (i + 1)).Text = kn[i]; }
                // Both outer strengths more than 15% from the middle one: no representative value.
                loads("810", "600", "1000");
                // The expected strengths fit load/22.5: 36.0, 26.7 and 44.4. The outer two are
                // about 26% below and 23% above the middle value.
                Assert.Equal("0.0", C(pi, "txb代表值").Text);
                Assert.True(C(pi, "lbl代表值无效").Visible);
                loads("810", "790", "805");
                // Loads of 810, 790 and 805 give 36.0, 35.1 and 35.8 (load/22.5, one decimal).
                // Their mean of 35.6 is 89% of 40, so the conclusion is below the strength grade.
                Assert.Equal("36.0|35.1|35.8|35.6|89|低于强度等级", string.Join("|", new[] { "txb抗压强度1", "txb抗压强度2", "txb抗压强度3", "txb代表值", "txb达到设计百分比", "cmb检测结论" }.Select(n => C(pi, n).Text)));
                var sqls = new List<string>(); var ps = new List<List<SqlParameter>>();
                // Each control supplies its own SQL and parameters. Both sets are gathered and run
                // together once both controls have saved.
                foreach (var f in new CHKFormBase[] { si, pi })
                {
                    Assert.True(f.SaveData(out Dictionary<string, StringBuilder> front, out _, out Dictionary<string, List<SqlParameter>> p, out _));
                    sqls.AddRange(new BllCheckClassData().GetCheckSampleSql(Zr, front, ref p, "YP-001", FC)); ps.AddRange(p.Values);
                }
                Exec(sqls, ps);
            }
            Assert.Equal("标准养护|36.0|35.6|低于强度等级", Q("SELECT 养护方法,抗压强度1,代表值,检测结论 FROM T_CHK_BetonPress WHERE SampleID='YP-001'"));
            // A fresh process control reads from the database, not from the edited controls.
            var again = cc.GetProcessInfoControl();
            using (Host(again))
            {
                again.DataInitial(CHKFromTypeEnum.CheckResult, Zr, "", "YP-001", "28d", SaveTypeEnum.QuerySavedData, OperationTypeEnum.Trial, Data("YP-001"));
                Assert.Equal("35.6", C(again, "txb代表值").Text);
            }
        }
    }
}
