// Stand-in for more of Aspose.Cells (paid licence, not used here): a new sheet added under the next
// free "SheetN" name, a sheet's visibility as a flag, and row heights and column widths set through
// Cells.Rows and Cells.Columns.
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    public partial class WorksheetCollection
    {
        /// <summary>
        /// Adds an empty sheet at the end, named "SheetN" with the first N not taken; returns its index.
        /// </summary>
        public int Add()
        {
            int n = sheets.Count + 1;
            while (workbook.Book.GetSheet("Sheet" + n) != null)
            {
                n++;
            }
            Add("Sheet" + n);
            return sheets.Count - 1;
        }
    }

    public partial class Worksheet
    {
        /// <summary>
        /// False for a hidden or very hidden sheet; setting it shows or hides the sheet.
        /// </summary>
        public bool IsVisible
        {
            get { return VisibilityType == VisibilityType.Visible; }
            set { VisibilityType = value ? VisibilityType.Visible : VisibilityType.Hidden; }
        }
    }

    public partial class Cells
    {
        public RowCollection Rows
        {
            get { return new RowCollection(worksheet.Sheet); }
        }

        public ColumnCollection Columns
        {
            get { return new ColumnCollection(worksheet.Sheet); }
        }
    }

    public class RowCollection
    {
        private readonly ISheet sheet;

        internal RowCollection(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public Row this[int rowIndex]
        {
            get { return new Row(sheet, rowIndex); }
        }
    }

    public class Row
    {
        private readonly ISheet sheet;
        private readonly int index;

        internal Row(ISheet sheet, int index)
        {
            this.sheet = sheet;
            this.index = index;
        }

        /// <summary>
        /// Height in points.
        /// </summary>
        public double Height
        {
            get
            {
                IRow row = sheet.GetRow(index);
                return row == null ? sheet.DefaultRowHeightInPoints : row.HeightInPoints;
            }
            set
            {
                IRow row = sheet.GetRow(index) ?? sheet.CreateRow(index);
                row.HeightInPoints = (float)value;
            }
        }
    }

    public class ColumnCollection
    {
        private readonly ISheet sheet;

        internal ColumnCollection(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public Column this[int columnIndex]
        {
            get { return new Column(sheet, columnIndex); }
        }
    }

    public class Column
    {
        private readonly ISheet sheet;
        private readonly int index;

        internal Column(ISheet sheet, int index)
        {
            this.sheet = sheet;
            this.index = index;
        }

        /// <summary>
        /// Width in characters.
        /// </summary>
        public double Width
        {
            get { return sheet.GetColumnWidth(index) / 256.0; }
            set { sheet.SetColumnWidth(index, (int)System.Math.Min(255 * 256, System.Math.Round(value * 256))); }
        }
    }
}
