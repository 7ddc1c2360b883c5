/*
 * Adds two check date arrangements through FormCheckDateArrangementEdit, one triggered by a
 * control and one by middleware. It then reads the stored rows and reopens the first arrangement
 * to see its fields filled. Setup runs through SelviLiaTests with the shared fixture. The first
 * dialog's save is refused until a formula is chosen, and both dialogs must then close with OK.
 */
using System.Windows.Forms;
using BRARITOR;
using Xunit;
using ZrCheckDateArrangementSet;

namespace Enterprise.Tests
{
    /// <summary>
    /// 077_ZrCheckDateArrangementSet: check date arrangements added and read back in their edit
    /// screen, against the stand-in.
    /// </summary>
    public class ZrCheckDateArrangementSetTests : IClassFixture<StandInFixture>
    {
        private const string Code = SelviLiaTests.Code;

        public ZrCheckDateArrangementSetTests(StandInFixture standIn) => SelviLiaTests.Setup(standIn);

        [Fact]
        public void ArrangementsAreSavedAndReadBack()
        {
            using (var d = new ModalSteps(f =>
            {
                ModalSteps.Set(f, "cmbTriggerType", "控件触发");
                ModalSteps.Set(f, "txbTriggerDescription", "28天试验日期");
                ModalSteps.Set(f, "txbTriggerControlOrField", "[成型日期]");
                ModalSteps.Set(f, "txbCalculatedControlOrField", "[试验日期28d]");
                ModalSteps.Get<NumericUpDown>(f, "numTimeValue").Value = 28;
                // An age day is chosen only in this arrangement; the second leaves it unset, and
                // it is stored empty.
                ModalSteps.Get<ComboBox>(f, "cmbAgeDay").SelectedItem = "28d";
                // Without a formula the arrangement is refused.
                ModalSteps.Click(f, "btnSave");
                // Choosing the formula after the refused save lets the second save succeed.
                ModalSteps.Set(f, "cmbCalculationFormula", "被计算控件=触发计算控件+计算天数");
                ZrCheckFlowTests.Shot(f, "077_FormCheckDateArrangementEdit");
                ModalSteps.Click(f, "btnSave");
            }, null, f =>
            {
                ModalSteps.Set(f, "cmbTriggerType", "中间件触发");
                // Fields are qualified by a table name; the stored row's last column carries
                // T_BJ_T005, so the table part is saved separately as well.
                ModalSteps.Set(f, "txbTriggerControlOrField", "T_BJ_T005.[成型日期]");
                ModalSteps.Set(f, "txbCalculatedControlOrField", "T_BJ_T005.[试验日期3d]");
                ModalSteps.Set(f, "cmbCalculationFormula", "被计算控件=触发计算控件+计算天数");
                ModalSteps.Get<NumericUpDown>(f, "numTimeValue").Value = 3;
                ModalSteps.Click(f, "btnSave");
            }))
            {
                // Both opens use the same arguments; only the step each dialog runs makes them
                // differ.
                Assert.Equal(DialogResult.OK, new FormCheckDateArrangementEdit(Code, "水泥", 0, 1).ShowDialog());
                Assert.Equal(DialogResult.OK, new FormCheckDateArrangementEdit(Code, "水泥", 0, 1).ShowDialog());
                Assert.Equal(new[] { "请选择计算公式！" }, d.Messages);
            }
            // Rows are joined by commas and fields by bars, ordered by RowID. The first row ends
            // in an empty trigger-table field, and the empty field between 3 and T_BJ_T005 is the
            // second row's unset age day.
            Assert.Equal("控件触发|[成型日期]|[试验日期28d]|28|28d|,中间件触发|T_BJ_T005.[成型日期]|T_BJ_T005.[试验日期3d]|3||T_BJ_T005",
                SelviLiaTests.Q($"SELECT TriggerType,TriggerControlOrField,CalculatedControlOrField,TimeValue,AgeDay,TriggerScriptTableNames FROM T_CK_CheckDateArrangementConfig WHERE ZrCode='{Code}' AND IsDel=0 ORDER BY RowID"));
            // MIN(RowID) is the first arrangement added, the one with the 28-day values.
            int rowid = System.Convert.ToInt32(Runtime.SQLObbeVik.GetSingle($"SELECT MIN(RowID) FROM T_CK_CheckDateArrangementConfig WHERE ZrCode='{Code}'"));
            // The form is built with a row id but never shown, so the fields must be filled by
            // construction alone.
            using (var form = new FormCheckDateArrangementEdit(Code, "水泥", rowid, 2))
            {
                Assert.Equal("28天试验日期", ModalSteps.Get<Control>(form, "txbTriggerDescription").Text);
                Assert.Equal("28d", ModalSteps.Get<Control>(form, "cmbAgeDay").Text);
                Assert.Equal(28, ModalSteps.Get<NumericUpDown>(form, "numTimeValue").Value);
            }
        }
    }
}
