using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Elephant.FormUtils
{
    /// <summary>
    /// Column header cell that draws a check box in its middle. A click on the box flips its state
    /// and raises OnCheckBoxClicked with the new state; a click elsewhere in the header does not.
    /// </summary>
    public class DatagridviewCheckboxHeaderCell : DataGridViewColumnHeaderCell
    {
        private Point checkBoxLocation;
        private Size checkBoxSize;
        private Point cellLocation = new Point();
        private bool _checked = false;
        /// <summary>
        /// Grid whose ColumnHeaderMouseClick is listened to. Clicks are taken from that grid event
        /// rather than from the cell's own OnMouseClick, because Mono's grid does not pass header
        /// clicks on to the header cell.
        /// </summary>
        private DataGridView hookedGrid = null;

        public event DatagridviewcheckboxHeaderEventHander OnCheckBoxClicked;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            HookGrid();
            // The box is centred in the cell; its place is kept to hit-test later clicks.
            Size s = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            cellLocation = cellBounds.Location;
            checkBoxLocation = new Point(cellBounds.X + (cellBounds.Width - s.Width) / 2, cellBounds.Y + (cellBounds.Height - s.Height) / 2);
            checkBoxSize = s;
            CheckBoxRenderer.DrawCheckBox(graphics, checkBoxLocation, _checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        /// <summary>
        /// The box can only be clicked once it has been painted, so the grid is hooked from Paint.
        /// </summary>
        private void HookGrid()
        {
            if (hookedGrid != this.DataGridView)
            {
                if (hookedGrid != null)
                {
                    hookedGrid.ColumnHeaderMouseClick -= grid_ColumnHeaderMouseClick;
                }
                hookedGrid = this.DataGridView;
                if (hookedGrid != null)
                {
                    hookedGrid.ColumnHeaderMouseClick += grid_ColumnHeaderMouseClick;
                }
            }
        }

        /// <summary>
        /// e.X and e.Y are relative to the cell, so they are moved to the grid's coordinates before
        /// the test against the box drawn by Paint.
        /// </summary>
        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.OwningColumn == null || e.ColumnIndex != this.OwningColumn.Index || e.Button != MouseButtons.Left)
            {
                return;
            }
            Point p = new Point(e.X + cellLocation.X, e.Y + cellLocation.Y);
            if (p.X >= checkBoxLocation.X && p.X <= checkBoxLocation.X + checkBoxSize.Width
                && p.Y >= checkBoxLocation.Y && p.Y <= checkBoxLocation.Y + checkBoxSize.Height)
            {
                _checked = !_checked;
                DatagridviewCheckboxHeaderEventArgs args = new DatagridviewCheckboxHeaderEventArgs();
                args.CheckedState = _checked;
                if (OnCheckBoxClicked != null)
                {
                    OnCheckBoxClicked(this, args);
                }
                hookedGrid.InvalidateCell(this);
            }
        }
    }
}
