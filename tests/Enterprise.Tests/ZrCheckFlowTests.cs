/*
 * Sets up the check flow in FormFlowSet by replacing its grid rows and saving. It then checks what
 * reached T_CM_CheckStepSet and T_CM_CheckFlowNextStep and the back step the BLL reports. The
 * constructor points Runtime at the fixture folder, sets the start-up path, FC1 and the step
 * lookup flag, and runs the schema upgrade only when the ZRCode column is absent. Shot is shared
 * with the other test classes. One test saves a valid flow after two refused attempts; the other
 * checks that a step with no name is refused.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrCheckFlow;
using ZrCheckFlow.BLL;

namespace Enterprise.Tests
{
    /// <summary>
    /// 035_ZrCheckFlow: the check flow (steps, back steps, the first step of the next age day)
    /// set up and saved in FormFlowSet, against the stand-in.
    /// </summary>
    public class ZrCheckFlowTests : IClassFixture<StandInFixture>
    {
        public ZrCheckFlowTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // Runtime.Init runs after StartUp is set, so it starts from the fixture's folder.
            Runtime.StartUp = standIn.Folder;
            Runtime.Init();
            // TalriDex.dll is found in the start-up folder, as installed beside the program.
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // CreateDirectory leaves an existing Temp folder in place, so repeated runs do not
            // fail here.
            Directory.CreateDirectory(Path.Combine(ApplicationData.StartupPath, "Temp"));
            // Saved steps are filed under this code, matched by the FC='ZR001ZR' queries below.
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.SampleStepByZRCode = false;
            // The columns that 060_TalriDex's steps add at sign-in.
            if (Runtime.SQLObbeVik.GetSingle("SELECT 1 FROM syscolumns WHERE id=object_id('T_CM_CheckStepSet') AND name='ZRCode'") == null)
                Assert.True(new Helper<IUp>().Up());
        }

        /// <summary>
        /// Does nothing unless ZR_SHOTS names a folder; otherwise it copies the form's screen area
        /// into a PNG named after the screen.
        /// </summary>
        internal static void Shot(Form f, string name)
        {
            string dir = Environment.GetEnvironmentVariable("ZR_SHOTS");
            if (dir == null) return;
            // Lets the form paint before the screen is copied, so the image does not catch it half
            // drawn.
            Application.DoEvents();
            using (var bmp = new Bitmap(f.Width, f.Height))
            {
                // Copies from the screen at the form's location, so any window overlapping the
                // form is captured too.
                using (var g = Graphics.FromImage(bmp)) g.CopyFromScreen(f.Location, Point.Empty, f.Size);
                bmp.Save(Path.Combine(dir, name + ".png"));
            }
        }

        [Fact]
        public void FlowIsSetUpAndSaved()
        {
            using (var form = new FormFlowSet())
            {
                form.Show();
                Application.DoEvents();
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                var table = (DataTable)grid.DataSource;
                // The loaded rows are cleared so that the saved flow is exactly these three:
                // order, step, back step and a fourth value of 1.
                table.Rows.Clear();
                table.Rows.Add(1, "试验", "", 1);
                table.Rows.Add(2, "校核", "试验", 1);
                table.Rows.Add(3, "审核", "试验", 1);
                Shot(form, "035_FormFlowSet");
                // Three null slots, one for the message box each of the three saves shows.
                using (var d = new ModalSteps(null, null, null))
                {
                    // The next day's first step must be one of the steps; an empty order is refused.
                    ModalSteps.Set(form, "txbNextStep", "批准");
                    // 批准 is not one of the grid's steps, so this save is refused.
                    ModalSteps.Click(form, "btnSave");
                    ModalSteps.Set(form, "txbNextStep", "试验");
                    // Clearing an order value makes the second save fail on the order check
                    // instead.
                    grid.Rows[1].Cells["序号"].Value = DBNull.Value;
                    ModalSteps.Click(form, "btnSave");
                    // A string is accepted into the order cell, and the third save succeeds.
                    grid.Rows[1].Cells["序号"].Value = "2";
                    ModalSteps.Click(form, "btnSave");
                    Application.DoEvents();
                    Assert.Equal(new[] { "下一个天数第一个检测阶段应包含在系统流程列表中，请重新输入", "请输入正确的序号", "操作成功！" }, d.Messages);
                }
            }
            // Joins the first column of every row with commas, so one assert compares a whole
            // result set.
            Func<string, string> q = sql => string.Join(",", Runtime.SQLObbeVik.QueryTable(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            // Steps are stored under ZRCode 'All' and come back in StepOrder.
            Assert.Equal("试验,校核,审核", q("SELECT StepType FROM T_CM_CheckStepSet WHERE IsDel=0 AND ZRCode='All' AND FC='ZR001ZR' ORDER BY StepOrder"));
            Assert.Equal("试验", q("SELECT StepType FROM T_CM_CheckFlowNextStep WHERE IsDel=0 AND ZRCode='All' AND FC='ZR001ZR'"));
            // 审核's back step was entered as 试验 in the third row.
            Assert.Equal("试验", new bllCheckItemFlowSet().GetBackStep("All", "审核", "ZR001ZR"));
        }

        [Fact]
        public void AStepWithoutItsNameIsRefusedNotCutOff()
        {
            using (var form = new FormFlowSet())
            {
                form.Show();
                Application.DoEvents();
                var table = (DataTable)ModalSteps.Get<DataGridView>(form, "dgvData").DataSource;
                table.Rows.Clear();
                table.Rows.Add(1, "试验", "", 1);
                // The middle row has an empty step name while the rows around it are valid.
                table.Rows.Add(2, "", "试验", 1);
                table.Rows.Add(3, "审核", "试验", 1);
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    ModalSteps.Set(form, "txbNextStep", "试验");
                    ModalSteps.Click(form, "btnSave");
                    Application.DoEvents();
                    // Only the name message appears, so the nameless row fails the whole save
                    // rather than the flow being saved up to it.
                    Assert.Equal(new[] { "请输入正确的流程名称" }, d.Messages);
                }
            }
        }
    }
}
