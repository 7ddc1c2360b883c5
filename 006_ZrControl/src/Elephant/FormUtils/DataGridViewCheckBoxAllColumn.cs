/*
 * Adds a check box column whose header check box ticks or clears that column in every data row,
 * and a cell that lets 1/0 values act as check boxes. The column installs a
 * DatagridviewCheckboxHeaderCell and subscribes to its click event. It also uses
 * DataGridViewCheckBoxSelectCell as the template from which new cells of the column are built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace Elephant.FormUtils
{
    public class DataGridViewCheckBoxAllColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxAllColumn()
            : base()
        {
            DatagridviewCheckboxHeaderCell ch = new DatagridviewCheckboxHeaderCell();
            ch.OnCheckBoxClicked += new DatagridviewcheckboxHeaderEventHander(ch_OnCheckBoxClicked);
            HeaderCell = ch;
            // Clears the header caption, so the header cell holds no text.
            HeaderCell.Value = string.Empty;
            HeaderText = "";
            CellTemplate = new DataGridViewCheckBoxSelectCell();
        }

        /// <summary>
        /// Writes e.CheckedState into this column's cell of each data row, looking cells up by this
        /// column's Name, so that Name must match the column as the grid knows it.
        /// </summary>
        private void ch_OnCheckBoxClicked(object sender, DatagridviewCheckboxHeaderEventArgs e)
        {
            int count = DataGridView.Rows.Count;
            // With AllowUserToAddRows the last row is the new-row placeholder and is skipped; with
            // 5 rows shown that way, rows 0 to 3 are set.
            if (DataGridView.AllowUserToAddRows)
            {
                count -= 1;
            }
            for (int i = 0; i < count; i++)
            {
                DataGridViewRow dgvr = DataGridView.Rows[i];
                if (e.CheckedState)
                {
                    dgvr.Cells[Name].Value = true;
                }
                else
                {
                    dgvr.Cells[Name].Value = false;
                }
            }
            // If the current cell is in this column, Tab moves it to the next cell, so the current
            // cell leaves this column after the bulk change.
            if (DataGridView.CurrentCell != null && DataGridView.CurrentCell.OwningColumn.Name == Name)
            {
                SendKeys.Send("{TAB}");
            }
        }
    }

    /// <summary>
    /// Check box cell of the lists' 选择 columns, which the code fills with 1/0 and reads as
    /// (bool)EditedFormattedValue or, after a click, (bool)Value. .NET's cell formats 1/0 as bool,
    /// paints it and commits a click through CurrentCellDirtyStateChanged; Mono's hands 1/0 on
    /// unformatted, paints it unticked and never raises that event, so this does it under Mono.
    /// Mono's CommitEdit also commits a cell not in edit mode: the 1/0 stays 1/0 for the code that
    /// toggles it.
    /// </summary>
    public class DataGridViewCheckBoxSelectCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// Evaluated once per process; the Mono.Runtime type resolves only when running on Mono.
        /// </summary>
        static readonly bool mono = Type.GetType("Mono.Runtime") != null;

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object formatted = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            // An int from base formatting becomes a bool: 1 gives true, 0 gives false, and any
            // other nonzero value also gives true.
            return formatted is int ? (object)((int)formatted != 0) : formatted;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object parsed = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            // Under Mono, a cell whose Value is an int gets the parsed bool back as an int, true
            // as 1 and false as 0, so the stored value keeps its type.
            return mono && Value is int ? (object)Convert.ToInt32(parsed) : parsed;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Draws a checked 13-pixel box centred over the base painting; for a cell 40 wide at X
            // 100 the box starts at 100 + (40 - 13) / 2 = 113.
            if (mono && value is int && (int)value != 0)
                CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2), CheckBoxState.CheckedNormal);
        }

        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);
            // Read-only cells are not committed.
            if (mono && !ReadOnly)
                DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
