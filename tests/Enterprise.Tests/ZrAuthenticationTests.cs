using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrAuthentication;

namespace Enterprise.Tests
{
    /// <summary>
    /// 020_ZrAuthentication: the authorisation cards (FormMain, opened from its menu row) and their
    /// edit dialog (FormEdit), against the stand-in.
    /// </summary>
    public class ZrAuthenticationTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Hands each modal form that opens to the next step; a null step answers a message box with
        /// OK and keeps its text. A form no step expects is cancelled and noted. The dialogs are
        /// disposed at the end (the screens leave them to the finalizer, which fails under Mono).
        /// </summary>
        internal sealed class Modals : IDisposable
        {
            private readonly Timer timer = new Timer { Interval = 150 };
            private readonly HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            private readonly Queue<Action<Form>> steps;
            private readonly List<Form> handled = new List<Form>();
            public readonly List<string> Messages = new List<string>();

            public Modals(params Action<Form>[] steps)
            {
                this.steps = new Queue<Action<Form>>(steps);
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
                    {
                        handled.Add(f);
                        Action<Form> step = this.steps.Count == 0 ? (x => { Messages.Add("unexpected " + x.Text); x.DialogResult = DialogResult.Cancel; }) : this.steps.Dequeue();
                        if (step == null)
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                            f.DialogResult = DialogResult.OK;
                        }
                        else f.BeginInvoke(step, f);
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
                handled.ForEach(f => f.Dispose());
            }
        }

        internal static T Get<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        internal static void Click(Control form, string button) => Get<ToolStrip>(form, "toolStripOperate").Items[button].PerformClick();

        internal static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        public ZrAuthenticationTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
        }

        private static Action<Form> Edit(string no, DateTime end, string title) => f =>
        {
            Get<TextBox>(f, "txbAuthNo").Text = no;
            Get<DateTimePicker>(f, "dtpAuthDateStart").Value = new DateTime(2024, 3, 1);
            Get<DateTimePicker>(f, "dtpAuthDateEnd").Value = end;
            Get<TextBox>(f, "txbAuthTitle").Text = title;
            Click(f, "btnSave");
        };

        private static void DoubleClick(Form form, string card) =>
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<UCAuth>(form, card), new object[] { EventArgs.Empty });

        [Fact]
        public void CardsAreEditedAndReadBack()
        {
            DataRow m = Runtime.SQLObbeVik.QueryTable("SELECT DllName,FrmNameSapce,FrmName FROM T_SYS_Menu WHERE MenuCode='020001'").Rows[0];
            var form = (Form)new ZrSystemManage.BLL.BllMenu().loadForm((string)m[0], (string)m[1], (string)m[2], "");
            form.Show();
            Pump();
            // A new card shows the default image until a row is saved.
            Assert.NotNull(Get<UCAuth>(form, "authCMA").AuthImage);
            using (var d = new Modals(Edit("  CMA-0158 ", new DateTime(2030, 2, 28), "资质认定"), Edit("L12345", new DateTime(2029, 5, 31), "认可"),
                Edit("", new DateTime(2026, 12, 31), "计量认证"), Edit("CMA-0159", new DateTime(2030, 2, 28), "资质认定")))
            {
                DoubleClick(form, "authCMA");
                DoubleClick(form, "authCNAS");
                // The number is not required: an empty one is stored as it is.
                DoubleClick(form, "authCAL");
                // A second save of CMA updates its row.
                DoubleClick(form, "authCMA");
                Assert.Empty(d.Messages);
            }
            Assert.Equal("CMA-0159", Get<UCAuth>(form, "authCMA").AuthNO);
            form.Close();

            DataTable rows = Runtime.SQLObbeVik.QueryTable("SELECT AuthClassify,AuthNO,AuthTitle FROM T_SYS_Auth WHERE IsDel=0 AND FC='ZR001ZR' ORDER BY RowID");
            Assert.Equal(new[] { "CMA CMA-0159 资质认定", "CNAS L12345 认可", "CAL  计量认证" }, rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));

            // The main window's tasks (074's DeleteFiles among them) work in the program's folder
            // 20 s later: the stand-in's, not the tests' own.
            ApplicationData.StartupPath = Runtime.StartUp;
            var again = new FormMain();
            again.Show();
            Pump();
            UCAuth cnas = Get<UCAuth>(again, "authCNAS");
            Assert.Equal(new object[] { "L12345", new DateTime(2024, 3, 1), new DateTime(2029, 5, 31), "认可" }, new object[] { cnas.AuthNO, cnas.AuthDateStart, cnas.AuthDateEnd, cnas.AuthTitle });
            Assert.Equal("", Get<UCAuth>(again, "authCAL").AuthNO);
            Assert.Equal("", Get<UCAuth>(again, "authOther").AuthNO);
            again.Close();
        }

        [Fact]
        public void UnifiedSealsOpenWithTheirColumnsWhenNoneIsSaved()
        {
            // T_SYS_Auth_Unify is made by the upgrade steps at sign-in.
            Assert.True(new TalriDex.Helper<TalriDex.IUp>().Up());
            ApplicationData.StartupPath = Runtime.StartUp;
            using (var form = new FormMain())
            {
                form.Show();
                Click(form, "btnAuthUnify");
                Pump();
                using (var unify = Application.OpenForms.OfType<FormUnifyMain>().Single())
                {
                    var grid = unify.Controls.OfType<DataGridView>().Single();
                    Assert.Equal(new[] { "书签", "摘要", "认证开始", "认证结束", "使用开始", "使用结束" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                    Assert.Equal(0, grid.Rows.Count);
                }
            }
        }
    }
}
