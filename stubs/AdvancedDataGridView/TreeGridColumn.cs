// Stand-in for AdvancedDataGridView.TreeGridColumn / TreeGridCell (not served here): the column
// that draws each node indented by its level, with its expand box and image before the text.
// Clicking the box expands or collapses the node.
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public TreeGridColumn()
        {
            CellTemplate = new TreeGridCell();
        }
    }

    public class TreeGridCell : DataGridViewTextBoxCell
    {
        private const int Indent = 16;
        private const int GlyphSize = 9;

        /// <summary>
        /// Left edge of the expand box, from the cell's left edge.
        /// </summary>
        private static int glyphLeft(TreeGridNode node) => (node.Level - 1) * Indent + 4;

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TreeGridNode node = OwningRow as TreeGridNode;
            if (node == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            int x = cellBounds.X + glyphLeft(node);
            int midY = cellBounds.Y + cellBounds.Height / 2;
            if (node.Nodes.Count > 0)
            {
                Rectangle box = new Rectangle(x, midY - GlyphSize / 2, GlyphSize - 1, GlyphSize - 1);
                graphics.FillRectangle(Brushes.White, box);
                graphics.DrawRectangle(Pens.Gray, box);
                graphics.DrawLine(Pens.Black, box.Left + 2, midY, box.Right - 2, midY);
                if (!node.IsExpanded) graphics.DrawLine(Pens.Black, box.Left + box.Width / 2, box.Top + 2, box.Left + box.Width / 2, box.Bottom - 2);
            }
            x += Indent;

            ImageList images = (DataGridView as TreeGridView)?.ImageList;
            if (images != null && node.ImageIndex >= 0 && node.ImageIndex < images.Images.Count)
            {
                Image image = images.Images[node.ImageIndex];
                int h = System.Math.Min(image.Height, cellBounds.Height - 2);
                int w = image.Width * h / System.Math.Max(1, image.Height);
                graphics.DrawImage(image, new Rectangle(x, midY - h / 2, w, h));
                x += w + 2;
            }

            if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
            {
                Color color = (cellState & DataGridViewElementStates.Selected) != 0 ? cellStyle.SelectionForeColor : cellStyle.ForeColor;
                Rectangle textBounds = new Rectangle(x, cellBounds.Y, System.Math.Max(0, cellBounds.Right - x), cellBounds.Height);
                TextRenderer.DrawText(graphics, formattedValue?.ToString(), cellStyle.Font, textBounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
            TreeGridNode node = OwningRow as TreeGridNode;
            if (node == null || node.Nodes.Count == 0) return;
            int left = glyphLeft(node);
            if (e.X < left - 2 || e.X > left + GlyphSize + 2) return;
            if (node.IsExpanded) node.Collapse(); else node.Expand();
        }
    }
}
