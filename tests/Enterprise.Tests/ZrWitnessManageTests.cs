using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrWitnessManage;

namespace Enterprise.Tests
{
    /// <summary>
    /// Hands each modal form that opens to the next step, in order; a null step answers a message
    /// box with OK and keeps its text. A form no step expects is cancelled and noted.
    /// </summary>
    internal sealed class ModalSteps : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 150 };
        private readonly HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        private readonly Queue<Action<Form>> steps;
        private readonly List<Form> handled = new List<Form>();
        public readonly List<string> Messages = new List<string>();

        public ModalSteps(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            timer.Tick += (s, e) =>
            {
                // A dialog of another thread (067's start splash) is not the code's step.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired && seen.Add(f)).ToList())
                {
                    handled.Add(f);
                    if (this.steps.Count == 0 || this.steps.Peek() == null)
                    {
                        if (this.steps.Count == 0) Messages.Add("unexpected: " + f.Text);
                        else this.steps.Dequeue();
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                        f.DialogResult = DialogResult.OK;
                        continue;
                    }
                    Action<Form> step = this.steps.Dequeue();
                    // A step that fails closes its dialog, so the test fails instead of waiting.
                    f.BeginInvoke((Action)(() =>
                    {
                        try { step(f); }
                        catch (Exception ex) { Messages.Add("step failed: " + ex.Message); f.DialogResult = DialogResult.Cancel; }
                    }));
                }
            };
            timer.Start();
        }

        public static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static void Set(Control form, string name, string text) => Get<Control>(form, name).Text = text;

        public static void Click(Control form, string button) => Get<ToolStrip>(form, "toolStripOperate").Items[button].PerformClick();

        /// <summary>
        /// A mouse click on a grid cell as Mono's grid raises it: the cell made current, CellClick
        /// (on the button's press), then CellContentClick. A disabled grid takes no click.
        /// </summary>
        public static void ClickCell(DataGridView grid, int row, string column)
        {
            Assert.True(grid.Enabled, "the grid is disabled");
            grid.CurrentCell = grid.Rows[row].Cells[column];
            foreach (string raise in new[] { "OnCellClick", "OnCellContentClick" })
                typeof(DataGridView).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns[column].Index, row) });
        }

        /// <summary>
        /// Also disposes the dialogs, which the code leaves to the finalizer (under Mono that one
        /// lays out their disposed owner and fails).
        /// </summary>
        public void Dispose()
        {
            timer.Dispose();
            handled.ForEach(f => f.Dispose());
        }
    }

    /// <summary>
    /// 019_ZrWitnessManage: the register of witnesses (add, edit, list) and the pick list of
    /// same-named witnesses, against the stand-in.
    /// </summary>
    public class ZrWitnessManageTests : IClassFixture<StandInFixture>
    {
        public ZrWitnessManageTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            // The types setting, as the sign-in step V20180612 seeds it.
            if (Runtime.SQLObbeVik.GetSingle("SELECT 1 FROM T_SYS_SystemConfig WHERE ConfigKey='辅助人员类型'") == null)
                Runtime.SQLObbeVik.ExecuteSql("insert into T_SYS_SystemConfig(IsDel,CreateDateTime,ConfigKey,ConfigValue,Tag,Classify,FC) values('0',getdate(),'辅助人员类型','见证人员,取样人员','业务','1','ZR001ZR')");
        }

        private static void Add(string type, string no, string name, string unit)
        {
            Assert.True(new BllWitness().AddWitness(new T_SYS_Witness { UserType = type, WitnessNO = no, WitnessName = name, WitnessUnit = unit, FC = "ZR001ZR" }));
        }

        [Fact]
        public void WitnessesAreAddedEditedAndListed()
        {
            ApplicationData.DicWitnessSet["见证人员"] = WitnessSettingState.LoadByName;
            using (var list = new FormWitnessManage())
            {
                list.Show();
                Application.DoEvents();
                using (var d = new ModalSteps(f =>
                {
                    // 按姓名搜人员: the name is required, so the first save is refused.
                    ModalSteps.Set(f, "txbWitnessNO", "JZ001");
                    ModalSteps.Set(f, "txbWitnessUnit", "市监理公司");
                    ModalSteps.Click(f, "btnSave");
                    ModalSteps.Set(f, "txbWitnessName", "王五");
                    ModalSteps.Click(f, "btnSave");
                }, null, f =>
                {
                    ModalSteps.Set(f, "txbWitnessNO", "JZ002");
                    ModalSteps.Set(f, "txbWitnessName", "赵六");
                    ModalSteps.Set(f, "txbWitnessUnit", "区质监站");
                    ModalSteps.Click(f, "btnSave");
                }))
                {
                    ModalSteps.Click(list, "btnAdd");
                    ModalSteps.Click(list, "btnAdd");
                    Assert.Equal(new[] { "请输入见证人员姓名" }, d.Messages);
                }
                DataGridView grid = ModalSteps.Get<DataGridView>(list, "dgvData");
                Assert.Equal(new[] { "JZ002", "JZ001" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["WitnessNO"].Value.ToString()));

                // Edit 王五: the type is locked, the unit changes in the grid and the database.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                using (new ModalSteps(f =>
                {
                    Assert.False(ModalSteps.Get<ComboBox>(f, "cmbUserType").Enabled);
                    ModalSteps.Set(f, "txbWitnessUnit", "市监理公司二部");
                    ModalSteps.Click(f, "btnSave");
                }))
                {
                    ModalSteps.Click(list, "btnEdit");
                }
                Assert.Equal("市监理公司二部", grid.Rows[1].Cells["WitnessUnit"].Value.ToString());
                Assert.Equal("市监理公司二部|见证人员|ZR001ZR", Convert.ToString(Runtime.SQLObbeVik.GetSingle(
                    "SELECT WitnessUnit+'|'+UserType+'|'+FC FROM T_SYS_Witness WHERE WitnessNO='JZ001' AND IsDel=0")));
            }
        }

        [Fact]
        public void AWitnessEnteredTwiceIsPickedFromTheRepeatList()
        {
            Add("取样人员", "QY1", "孙七", "一公司");
            Add("取样人员", "QY1", "孙七", "二公司");
            // As the settings screen stores them and the program's start reads them.
            foreach (var kv in new[] { "WitnessSetting|取样人员,见证人员", "取样人员联动|编号搜人员", "见证人员联动|姓名搜人员" })
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_SYS_SystemConfig(IsDel,ConfigKey,ConfigValue,Tag,Classify,FC) VALUES(0,'{kv.Split('|')[0]}','{kv.Split('|')[1]}',N'业务',1,'ZR001ZR')");
            ApplicationData.DicWitnessSet.Clear();
            new PelraNo.Initialize.InitSystemConfig();
            Assert.Equal(new[] { "取样人员=LoadByNO", "见证人员=LoadByName" }, ApplicationData.DicWitnessSet.Select(p => p.Key + "=" + p.Value));
            using (var host = new Form())
            {
                var no = new TextBox();
                var name = new TextBox();
                var unit = new ComboBox();
                host.Controls.AddRange(new Control[] { no, name, unit });
                host.Show();
                new Helper().SetWitnessLink("取样人员", no, name, unit);
                no.Text = " QY1 ";
                using (new ModalSteps(f =>
                {
                    DataGridView g = ModalSteps.Get<DataGridView>(f, "dgvData");
                    Assert.Equal(2, g.Rows.Count);
                    g.ClearSelection();
                    g.Rows[1].Selected = true;
                    ModalSteps.Click(f, "btnSelected");
                }))
                {
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(no, new object[] { new KeyEventArgs(Keys.Enter) });
                }
                Assert.Equal("QY1|孙七|二公司", no.Text + "|" + name.Text + "|" + unit.Text);
            }
        }

        [Fact]
        public void NumberIsTakenOnlyByLiveRowsOfTheSameType()
        {
            var bll = new BllWitness();
            Add("见证人员", "N-1", "周八", "三公司");
            Assert.True(bll.ExistWitnessNO("见证人员", "N-1", "ZR001ZR"));
            Assert.False(bll.ExistWitnessNO("取样人员", "N-1", "ZR001ZR"));
            var model = new T_SYS_Witness { RowID = Convert.ToInt32(Runtime.SQLObbeVik.GetSingle("SELECT RowID FROM T_SYS_Witness WHERE WitnessNO='N-1'")) };
            Assert.True(bll.DeleteWitness(model));
            Assert.False(bll.ExistWitnessNO("见证人员", "N-1", "ZR001ZR"));
        }
    }
}
