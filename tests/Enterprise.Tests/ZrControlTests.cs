/*
 * Exercises two ZrControl pieces with no database: the property wrappers a designer grid shows for
 * a ZrDynamicTextBox, and a check box column whose header ticks or clears every row. The first
 * test checks that a wrapper reports an edit as an event instead of applying it, and that
 * SetProperty does apply one. The second test fakes a header click through the grid's protected
 * handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Elephant.FormUtils;
using Xunit;
using ZrControl;

namespace Enterprise.Tests
{
    public class ZrControlTests
    {
        [Fact]
        public void PropertyGridShowsFieldSettingsAndAppliesEdits()
        {
            var box = new ZrDynamicTextBox { Name = "txtSampleName" };
            ((IZrControl)box).SetZrControlExternalInfo(new ZrControlExternalInfo
            {
                ZrTable = "T_CK_Sample",
                ZrField = "SampleName",
                ZrFieldLength = 50,
                ZrIsNotNull = true,
            });

            // ZrTextBoxProperty reads the external info set on the box just above.
            var row = new ZrTextBoxProperty(box);
            Assert.Equal("T_CK_Sample", row.ZrTable);
            Assert.Equal("SampleName", row.ZrField);
            Assert.True(row.ZrIsNotNull);

            // The wrapper shown in the grid reports an edit; the form applies it with SetProperty.
            var props = new GetTextBoxProperty(box);
            string edited = null;
            object editedValue = null;
            props.SetPropertyBatchEvent += (s, name, value) => { edited = name; editedValue = value; };
            // Setting MaxLength on the wrapper raises SetPropertyBatchEvent with the name and
            // value, and leaves the box's own MaxLength alone.
            props.MaxLength = 20;
            Assert.Equal("MaxLength", edited);
            Assert.NotEqual(20, box.MaxLength);
            // SetProperty takes a lower-case name here and changes the box at once.
            props.SetProperty("width", 180);
            Assert.Equal(180, box.Width);

            // The grid lists the property under its Chinese caption.
            PropertyDescriptor maxLength = null;
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(props))
            {
                if (p.Name == "MaxLength") maxLength = p;
            }
            Assert.Equal("最大长度", maxLength.DisplayName);

            using (var form = new Form())
            {
                var grid = new ZrPropertyGrid();
                form.Controls.Add(grid);
                grid.Add(box);
                // SelectedForm puts the wrapper into the inner PropertyGrid.
                grid.SelectedForm = props;
                Assert.Same(props, grid.PropertyGrid.SelectedObject);
            }
        }

        [Fact]
        public void CheckAllHeaderTicksAndClearsEveryDataRow()
        {
            using (var form = new Form { Size = new Size(300, 200) })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill };
                var column = new DataGridViewCheckBoxAllColumn { Name = "colCheck" };
                grid.Columns.Add(column);
                form.Controls.Add(grid);
                // Three data rows plus the new-row line make four rows, so the loop below checks
                // indexes 0 to 2.
                grid.Rows.Add(3);
                form.Show();
                Application.DoEvents();
                // Show, DoEvents and Refresh lay the grid out, so the header rectangle below has a
                // size.
                grid.Refresh();

                // A left click in the middle of the header, where the box is drawn.
                Rectangle header = grid.GetCellDisplayRectangle(0, -1, false);
                // The cell args carry the point relative to the header cell, and the mouse args
                // carry the same point in grid coordinates.
                var click = new DataGridViewCellMouseEventArgs(0, -1, header.Width / 2, header.Height / 2,
                    new MouseEventArgs(MouseButtons.Left, 1, header.X + header.Width / 2, header.Y + header.Height / 2, 0));
                // The protected OnColumnHeaderMouseClick is called directly, which raises
                // ColumnHeaderMouseClick as a real click would.
                MethodInfo raise = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);

                raise.Invoke(grid, new object[] { click });
                for (int i = 0; i < grid.Rows.Count - 1; i++)
                {
                    Assert.Equal(true, grid.Rows[i].Cells["colCheck"].Value);
                }
                // The new-row line is left alone.
                Assert.Null(grid.Rows[grid.Rows.Count - 1].Cells["colCheck"].Value);

                // A second click on the same spot clears the rows again.
                raise.Invoke(grid, new object[] { click });
                Assert.Equal(false, grid.Rows[0].Cells["colCheck"].Value);
                form.Close();
            }
        }
    }
}
