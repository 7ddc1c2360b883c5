// Stand-in for Aspose.Cells.Worksheet and WorksheetCollection (paid licence, not used here): the
// sheets of an NPOI workbook.
using System;
using System.Collections;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
    public partial class WorksheetCollection : IEnumerable
    {
        private readonly Workbook workbook;
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal WorksheetCollection(Workbook workbook)
        {
            this.workbook = workbook;
            for (int i = 0; i < workbook.Book.NumberOfSheets; i++)
            {
                sheets.Add(new Worksheet(workbook, workbook.Book.GetSheetAt(i)));
            }
        }

        public int Count
        {
            get { return sheets.Count; }
        }

        public Worksheet this[int index]
        {
            get { return sheets[index]; }
        }

        /// <summary>
        /// Adds an empty sheet at the end under the given name.
        /// </summary>
        public Worksheet Add(string sheetName)
        {
            Worksheet sheet = new Worksheet(workbook, workbook.Book.CreateSheet(sheetName));
            sheets.Add(sheet);
            return sheet;
        }

        public IEnumerator GetEnumerator()
        {
            return sheets.GetEnumerator();
        }
    }

    public partial class Worksheet
    {
        internal readonly Workbook Workbook;
        internal readonly ISheet Sheet;
        private readonly Cells cells;

        internal Worksheet(Workbook workbook, ISheet sheet)
        {
            Workbook = workbook;
            Sheet = sheet;
            cells = new Cells(this);
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Workbook.Book.SetSheetName(Workbook.Book.GetSheetIndex(Sheet), value); }
        }

        public Cells Cells
        {
            get { return cells; }
        }

        /// <summary>
        /// The sheet's cell comments, top to bottom and left to right.
        /// </summary>
        public CommentCollection Comments
        {
            get { return new CommentCollection(Sheet); }
        }

        /// <summary>
        /// Sets the column wide enough for the longest text in the given rows (Chinese characters
        /// count double). Cells merged across columns are left out, as is an empty column.
        /// </summary>
        public void AutoFitColumn(int columnIndex, int firstRow, int lastRow)
        {
            int longest = 0;
            for (int r = firstRow; r <= lastRow; r++)
            {
                IRow row = Sheet.GetRow(r);
                ICell cell = row == null ? null : row.GetCell(columnIndex);
                if (cell == null || inWideMerge(r, columnIndex))
                {
                    continue;
                }
                foreach (string line in CellText.Display(cell).Split('\n'))
                {
                    int length = 0;
                    foreach (char ch in line)
                    {
                        length += ch > 0x2E80 ? 2 : 1;
                    }
                    longest = Math.Max(longest, length);
                }
            }
            if (longest > 0)
            {
                Sheet.SetColumnWidth(columnIndex, Math.Min(255, longest + 2) * 256);
            }
        }

        /// <summary>
        /// Freezes freezedRows rows and freezedColumns columns; row and column are the first row
        /// and column shown below and right of the split.
        /// </summary>
        public void FreezePanes(int row, int column, int freezedRows, int freezedColumns)
        {
            Sheet.CreateFreezePane(freezedColumns, freezedRows, column, row);
        }

        private bool inWideMerge(int row, int column)
        {
            for (int i = 0; i < Sheet.NumMergedRegions; i++)
            {
                CellRangeAddress region = Sheet.GetMergedRegion(i);
                if (region.FirstColumn != region.LastColumn && region.IsInRange(row, column))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class CommentCollection
    {
        private readonly List<Comment> comments = new List<Comment>();

        internal CommentCollection(ISheet sheet)
        {
            foreach (KeyValuePair<CellAddress, IComment> item in sheet.GetCellComments())
            {
                comments.Add(new Comment(item.Key.Row, item.Key.Column, item.Value));
            }
            comments.Sort((a, b) => a.Row != b.Row ? a.Row.CompareTo(b.Row) : a.Column.CompareTo(b.Column));
        }

        public int Count
        {
            get { return comments.Count; }
        }

        public Comment this[int index]
        {
            get { return comments[index]; }
        }
    }

    /// <summary>
    /// A cell comment: its text and the cell it belongs to.
    /// </summary>
    public class Comment
    {
        private readonly IComment comment;

        internal Comment(int row, int column, IComment comment)
        {
            Row = row;
            Column = column;
            this.comment = comment;
        }

        public int Row { get; private set; }

        public int Column { get; private set; }

        public string Note
        {
            get { return comment.String == null ? "" : comment.String.String; }
        }
    }
}
