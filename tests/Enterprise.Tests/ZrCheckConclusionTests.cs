/*
 * Drives the conclusion-format and conclusion-mode screens of a check class through scripted
 * dialog steps. It checks both what the forms show and what ZrCheckConclusionFactory reads back.
 * The constructor runs SelviLiaTests.Setup with the shared fixture before any form is built. The
 * format test adds two formats, edits the first and lists them in FormConclusionFormatSet. It then
 * adds one more for another class, where the process form opens beside the edit form. The mode
 * test saves once with nothing picked and once after marking the class automatic, then checks the
 * stored mode and that exactly one row exists.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrCheckConclusion;

namespace Enterprise.Tests
{
    /// <summary>
    /// 030_ZrCheckConclusion: conclusion formats added, edited and listed per check class, and the
    /// conclusion mode of a check class set, against the stand-in.
    /// </summary>
    public class ZrCheckConclusionTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Shares the class code with SelviLiaTests, so rows written here are queried under the
        /// same ZrCode.
        /// </summary>
        private const string Code = SelviLiaTests.Code;

        /// <summary>
        /// Kept so the format test can hand the same fixture to ZrProcessTests, which is built only
        /// for the setup its constructor performs.
        /// </summary>
        private readonly StandInFixture standIn;

        /// <summary>
        /// The assignment inside the call stores the fixture and passes it on in one expression.
        /// </summary>
        public ZrCheckConclusionTests(StandInFixture standIn) => SelviLiaTests.Setup(this.standIn = standIn);

        private static T_CK_CheckConclusionFormatSet edit(FormConclusionFormatEdit form, params Action<Form>[] more)
        {
            using (form)
            using (new ModalSteps(more))
                return form.MyShowDialog();
        }

        [Fact]
        public void FormatsAreAddedEditedAndListed()
        {
            // The slots line up with the windows that open in turn: the first edit dialog, the
            // message box from its refused save, then the second edit dialog. A successful save
            // shows no message here, so Messages ends with one entry.
            using (var d = new ModalSteps(f =>
            {
                // A format without a conclusion name is refused.
                ModalSteps.Get<ComboBox>(f, "cmbResultWhere").SelectedIndex = 0;
                // The name is still empty, so the save below is refused; the second save, after
                // naming, closes the dialog.
                ModalSteps.Set(f, "txbResultFormat", "[抗压强度]符合要求");
                ModalSteps.Click(f, "btnSave");
                ModalSteps.Set(f, "txbResultName", "合格结论");
                ZrCheckFlowTests.Shot(f, "030_FormConclusionFormatEdit");
                ModalSteps.Click(f, "btnSave");
            }, null, f =>
            {
                ModalSteps.Set(f, "txbResultName", "不合格结论");
                // Index 1 here against 0 in the first dialog, so the two stored formats differ in
                // condition as well as text.
                ModalSteps.Get<ComboBox>(f, "cmbResultWhere").SelectedIndex = 1;
                ModalSteps.Set(f, "txbResultFormat", "不符合'GB 175'要求");
                ModalSteps.Click(f, "btnSave");
            }))
            {
                // A non-null result shows that the save closed the dialog with a format; the third
                // argument differs between the two opens.
                Assert.NotNull(new FormConclusionFormatEdit(Code, "水泥", 1).MyShowDialog());
                Assert.NotNull(new FormConclusionFormatEdit(Code, "水泥", 2).MyShowDialog());
                Assert.Equal(new[] { "请输入结论名称!" }, d.Messages);
            }
            // Both formats are read back for ZR001ZR in the order they were added.
            var saved = ZrCheckConclusionFactory.CreateInstace().GetCheckConclusionFormat(Code, "ZR001ZR");
            Assert.Equal("合格结论|[抗压强度]符合要求,不合格结论|不符合'GB 175'要求", string.Join(",", saved.Select(m => m.ResultName + "|" + m.ResultFormat)));
            // Editing keeps the row and changes its text.
            using (var d = new ModalSteps(f =>
            {
                // Opening with an existing format fills the fields from it, so the name is already
                // present before anything is typed.
                Assert.Equal("合格结论", ModalSteps.Get<Control>(f, "txbResultName").Text);
                ModalSteps.Set(f, "txbResultFormat", "[抗压强度]满足要求");
                ModalSteps.Click(f, "btnSave");
            }))
                Assert.NotNull(new FormConclusionFormatEdit(Code, "水泥", saved[0]).MyShowDialog());
            using (var form = new FormConclusionFormatSet())
            {
                form.Show();
                SelviLiaTests.PickClass(form, "lorvoVel1_CKTreeClickEvent");
                var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                // The grid must show the edited text in the first row and the untouched second
                // row, in the order the factory returned them.
                Assert.Equal("合格结论|[抗压强度]满足要求,不合格结论|不符合'GB 175'要求", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ResultName"].Value + "|" + r.Cells["ResultFormat"].Value)));
                ZrCheckFlowTests.Shot(form, "030_FormConclusionFormatSet");
                // 增加 on a class with its plug-in opens the edit form beside the process form
                // (018, without a sample, for dragging fields into the format).
                new ZrProcessTests(standIn);
                // Invokes the private tree handler directly with the class
                // ZrCHKCommonFromTests.Zr, switching the form to that class before 增加 is pressed.
                form.GetType().GetMethod("lorvoVel1_CKTreeClickEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new LorvoVel.ClassTreeOut { IsCheckClass = true, ZrCode = ZrCHKCommonFromTests.Zr, Name = "混凝土抗压" } });
                ModalSteps.Click(form, "btnAdd");
                // Single() fails the test if the add opened no process form or more than one.
                var process = Application.OpenForms.OfType<ZrProcess.FormProcess>().Single();
                var edit = Application.OpenForms.OfType<FormConclusionFormatEdit>().Single();
                ZrCheckFlowTests.Shot(process, "018_FormProcess_ModelView");
                // A field pressed to drag it keeps the focus until the process form closes.
                ModalSteps.Get<TabControl>(process, "tabControl1").SelectedTab = (TabPage)process.Controls.Find("tabPageCheckInfo", true).Single();
                // The field must accept focus while the edit form is open beside it.
                Assert.True(ModalSteps.Get<Control>(process, "txb代表值").Focus());
                ModalSteps.Set(edit, "txbResultName", "合格");
                ModalSteps.Get<ComboBox>(edit, "cmbResultWhere").SelectedIndex = 0;
                ModalSteps.Set(edit, "txbResultFormat", "[强度等级]符合要求");
                ModalSteps.Click(edit, "btnSave");
                // Saving the edit form must also dispose the process form that was opened with it.
                Assert.True(process.IsDisposed);
                // The grid now lists the newly picked class: a format it already had, followed by
                // the one just saved.
                Assert.Equal("低于,合格", string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ResultName"].Value)));
            }
        }

        [Fact]
        public void ModeOfACheckClassIsSet()
        {
            using (var form = new FormConclusionModeSet())
            {
                form.Show();
                // One null slot: only the second save raises a message box, and Messages must hold
                // exactly one entry by the end.
                using (var d = new ModalSteps((Action<Form>)null))
                {
                    // With no check class picked, saving writes nothing.
                    ModalSteps.Click(form, "btnSave");
                    SelviLiaTests.PickClass(form, "lorvoVel1_CKTreeClickEvent");
                    var grid = ModalSteps.Get<DataGridView>(form, "dgvData");
                    // The picked class shows a single row, named 水泥.
                    Assert.Equal("水泥", grid.Rows.Cast<DataGridViewRow>().Single().Cells["CustomName"].Value);
                    // Ticking IsAuto on that row is what the second save stores.
                    grid.Rows[0].Cells["IsAuto"].Value = true;
                    ModalSteps.Click(form, "btnSave");
                    // Pumps pending window messages so the save's message box is recorded before
                    // Messages is counted.
                    Application.DoEvents();
                    Assert.Single(d.Messages);
                }
                ZrCheckFlowTests.Shot(form, "030_FormConclusionModeSet");
            }
            // The factory must now report the automatic mode for ZR001ZR.
            Assert.True(ZrCheckConclusionFactory.CreateInstace().GetCheckConclusionMode(Code, "ZR001ZR"));
            // Exactly one row for the class shows that the empty first save wrote nothing.
            Assert.Equal("1", SelviLiaTests.Q($"SELECT COUNT(*) FROM T_CK_CheckConclusionModeSet WHERE ZrCode='{Code}'"));
        }
    }
}
