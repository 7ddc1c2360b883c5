/*
 * Draws cells in the chosen columns as one merged block where neighbouring rows hold the same
 * value. For each cell in a merge column, OnCellPainting asks sameAsRow about the row above and
 * the row below. A cell matching neither neighbour is painted normally. Otherwise the cell is
 * painted by hand: the text only on the first row of the group and a bottom line only on its last
 * row. Merge column headers get their own back colour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NorleVia
{
    /// <summary>
    /// 合并单元格的表格：MergeColumnNames 中的列，相邻行值相同的单元格合并显示为一格（只在第一行显示文字）。
    /// </summary>
    public class RowMergeView : DataGridView
    {
        private List<string> mergeColumnNames = new List<string>();

        /// <summary>
        /// 需要合并的列名。设计器从资源读取的列表不随代码提供（null），此时保留已有的空列表。
        /// </summary>
        public List<string> MergeColumnNames
        {
            get { return mergeColumnNames; }
            // A null value is ignored so the list is never null.
            set { if (value != null) mergeColumnNames = value; }
        }

        /// <summary>
        /// 合并列标题的背景色
        /// </summary>
        public Color MergeColumnHeaderBackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// 为 true 时，从第一列起连续的合并列中，只有左侧各列也相同的行才合并。
        /// </summary>
        public bool MergeColumnNamesFromFirst { get; set; }

        bool isMergeCell(int columnIndex)
        {
            // Header column index -1 is never a merge column.
            return columnIndex >= 0 && mergeColumnNames.Contains(Columns[columnIndex].Name);
        }

        bool sameAsRow(int row, int otherRow, int columnIndex)
        {
            // A neighbour outside the grid never matches, so the first and last rows close their
            // groups.
            if (otherRow < 0 || otherRow >= Rows.Count) return false;
            // With MergeColumnNamesFromFirst, cells in column C (merge) of a grid with columns A
            // (merge), B and C merge only when A and C both match, skipping B; otherwise only C is
            // compared.
            int first = MergeColumnNamesFromFirst ? 0 : columnIndex;
            for (int c = first; c <= columnIndex; c++)
            {
                if (MergeColumnNamesFromFirst && !isMergeCell(c)) continue;
                // Values are compared as strings, and two null cells count as equal.
                if (!Equals(Rows[row].Cells[c].Value?.ToString(), Rows[otherRow].Cells[c].Value?.ToString())) return false;
            }
            return true;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && isMergeCell(e.ColumnIndex))
            {
                bool sameAbove = sameAsRow(e.RowIndex, e.RowIndex - 1, e.ColumnIndex);
                bool sameBelow = sameAsRow(e.RowIndex, e.RowIndex + 1, e.ColumnIndex);
                // A cell matching neither neighbour falls through to normal painting.
                if (sameAbove || sameBelow)
                {
                    // The background is painted first, and the borders and fill are then drawn
                    // over it.
                    e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                    using (var pen = new Pen(GridColor))
                    {
                        // Right border always; bottom border only where the merged group ends.
                        e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                        if (!sameBelow)
                            e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    }
                    using (var background = new SolidBrush(e.CellStyle.BackColor))
                        e.Graphics.FillRectangle(background, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Width - 1, e.CellBounds.Height - (sameBelow ? 0 : 1));
                    // Text is drawn in the first cell of the group only, within that cell's bounds
                    // rather than across the group.
                    if (!sameAbove && e.Value != null)
                        TextRenderer.DrawText(e.Graphics, e.FormattedValue?.ToString(), e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    // Handled stops the grid's default painting from drawing over the merged look.
                    e.Handled = true;
                    return;
                }
            }
            // Only header cells of merge columns get the special colour before normal painting.
            if (e.RowIndex == -1 && isMergeCell(e.ColumnIndex))
                e.CellStyle.BackColor = MergeColumnHeaderBackColor;
            base.OnCellPainting(e);
        }
    }
}
