/*
 * Tests how the lorvoVo attribute and helper map plain view-model classes to SQL field lists and
 * to Windows Forms controls. Each control test builds a Panel whose controls are named by a type
 * prefix (txt, chk, cmb, dtp) plus a property name and passes it in a parent list. A lorvoVoHelper
 * for the model type writes a model into the controls with SetModel and reads it back into a new
 * instance with GetModel. Both calls return a list of messages, which is empty when every property
 * it looks up finds a control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lorvoVo;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// TableName is what both field-list methods return as the table: Item1 alone, and Item1 of the
    /// page tuple followed by the alias.
    /// </summary>
    [lorvoVo(TableName = "T_CK_Sample")]
    public class SampleVo
    {
        /// <summary>
        /// RowID and Remark carry no attribute, so neither appears in the field lists asserted
        /// below.
        /// </summary>
        public int RowID { get; set; }

        /// <summary>
        /// Only IsSelect properties are listed, and HeaderText follows the field after a space as
        /// its column alias, giving "SampleName 样品名称".
        /// </summary>
        [lorvoVo(IsSelect = true, HeaderText = "样品名称")]
        public string SampleName { get; set; }

        /// <summary>
        /// Without HeaderText the field is still listed, but it keeps a trailing space in Item2
        /// ("IsPass ").
        /// </summary>
        [lorvoVo(IsSelect = true)]
        public bool IsPass { get; set; }

        public string Remark { get; set; }
    }

    /// <summary>
    /// These classes have no attribute at all and are used only for the control mapping.
    /// </summary>
    public class StrengthVo
    {
        public int Age { get; set; }

        public decimal Strength { get; set; }
    }

    public class SlumpVo
    {
        public decimal? Slump { get; set; }
    }

    public class SettingVo
    {
        public DateTime? CheckDate { get; set; }

        public bool? IsChecked { get; set; }

        public DayOfWeek Day { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// SampleName ends with Name, and the test checks that txtName and txtSampleName each
        /// receive only their own property.
        /// </summary>
        public string SampleName { get; set; }
    }

    public class LorvoVoTests
    {
        [Fact]
        public void FieldListsComeFromTheAttributes()
        {
            var fields = lorvoVoBase.GetTableFields<SampleVo>();
            Assert.Equal("T_CK_Sample", fields.Item1);
            Assert.Equal("SampleName 样品名称,IsPass ", fields.Item2);

            // With alias "s", Item3 prefixes each selected field with "s." and leaves out the
            // header text, joining the fields with commas and no spaces.
            var page = lorvoVoBase.GetTableFieldsForPage<SampleVo>("s");
            Assert.Equal("T_CK_Sample s", page.Item1);
            Assert.Equal("s.SampleName,s.IsPass", page.Item3);
        }

        [Fact]
        public void ModelGoesToControlsAndBack()
        {
            var panel = new Panel();
            var name = new TextBox { Name = "txtSampleName" };
            var pass = new CheckBox { Name = "chkIsPass" };
            panel.Controls.Add(name);
            panel.Controls.Add(pass);
            var parents = new List<Control> { panel };
            var helper = new lorvoVoHelper<SampleVo>();

            // The third argument lists properties to skip, so Remark, which has no control, causes
            // no message here.
            var errors = helper.SetModel(new SampleVo { SampleName = "水泥", IsPass = true }, parents, new List<string> { "Remark" });
            Assert.Empty(errors);
            Assert.Equal("水泥", name.Text);
            Assert.True(pass.Checked);

            name.Text = "砂";
            var back = new SampleVo();
            // With null in place of a skip list, Remark is looked up and reported as the only
            // property without a value.
            errors = helper.GetModel(back, parents, null);
            Assert.Equal("砂", back.SampleName);
            Assert.True(back.IsPass);
            // Remark has no control, so it is the one property reported.
            Assert.Equal(new[] { "Remark 没有找到值" }, errors);
        }

        [Fact]
        public void NumbersGoToTextAndComboBoxesAndBack()
        {
            var panel = new Panel();
            var age = new TextBox { Name = "txtAge" };
            var strength = new ComboBox { Name = "cmbStrength" };
            panel.Controls.Add(age);
            panel.Controls.Add(strength);
            var parents = new List<Control> { panel };
            var helper = new lorvoVoHelper<StrengthVo>();

            // The decimal 36.5m appears as "36.5" in the ComboBox's Text and is parsed back from
            // it.
            Assert.Empty(helper.SetModel(new StrengthVo { Age = 28, Strength = 36.5m }, parents));
            Assert.Equal("28", age.Text);
            Assert.Equal("36.5", strength.Text);

            age.Text = "7";
            var back = new StrengthVo();
            Assert.Empty(helper.GetModel(back, parents));
            Assert.Equal(7, back.Age);
            Assert.Equal(36.5m, back.Strength);
        }

        [Fact]
        public void EmptyTextGivesNullForAnOptionalNumber()
        {
            var panel = new Panel();
            panel.Controls.Add(new TextBox { Name = "txtSlump" });
            var back = new SlumpVo { Slump = 180m };
            // GetModel replaces the preset 180 with null because the box is empty, and it reports
            // nothing because the control exists.
            Assert.Empty(new lorvoVoHelper<SlumpVo>().GetModel(back, new List<Control> { panel }));
            Assert.Null(back.Slump);
        }

        [Fact]
        public void OptionalDateAndFlagEnumAndLikeNamedBoxesGoToControlsAndBack()
        {
            var panel = new Panel();
            var date = new DateTimePicker { Name = "dtpCheckDate" };
            var flag = new CheckBox { Name = "chkIsChecked", Checked = true };
            var day = new ComboBox { Name = "cmbDay" };
            var name = new TextBox { Name = "txtName" };
            var sampleName = new TextBox { Name = "txtSampleName" };
            panel.Controls.AddRange(new Control[] { date, flag, day, name, sampleName });
            var parents = new List<Control> { panel };
            var helper = new lorvoVoHelper<SettingVo>();

            // A null flag leaves its box unchecked; Name and SampleName each fill their own box.
            Assert.Empty(helper.SetModel(new SettingVo { Day = DayOfWeek.Friday, Name = "甲", SampleName = "水泥" }, parents));
            Assert.False(flag.Checked);
            // The enum is written to the combo box as its member name and parsed back to
            // DayOfWeek.Friday.
            Assert.Equal("Friday", day.Text);
            Assert.Equal("甲", name.Text);
            Assert.Equal("水泥", sampleName.Text);

            // Only the date part is compared on read-back, so the picker's time of day does not
            // matter.
            date.Value = new DateTime(2024, 5, 6);
            flag.Checked = true;
            var back = new SettingVo();
            Assert.Empty(helper.GetModel(back, parents));
            Assert.Equal(new DateTime(2024, 5, 6), back.CheckDate.Value.Date);
            Assert.True(back.IsChecked);
            Assert.Equal(DayOfWeek.Friday, back.Day);
            Assert.Equal("甲", back.Name);
            Assert.Equal("水泥", back.SampleName);
        }
    }
}
