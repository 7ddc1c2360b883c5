// Stand-in for FarPoint.Win.Spread.SheetView and its cells, rows and columns (not served here):
// one sheet's data held in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// One sheet: cell values and formats, row heights and column widths in pixels, merged
    /// (spanned) blocks, the selection and the active cell.
    /// </summary>
    public class SheetView
    {
        internal const float DefaultRowHeight = 20;
        internal const float DefaultColumnWidth = 60;

        internal readonly Dictionary<long, CellData> Data = new Dictionary<long, CellData>();
        internal readonly Dictionary<int, float> RowHeights = new Dictionary<int, float>();
        internal readonly Dictionary<int, float> ColumnWidths = new Dictionary<int, float>();
        internal readonly List<CellRange> Spans = new List<CellRange>();
        internal readonly List<CellRange> Selections = new List<CellRange>();
        internal FpSpread Owner;
        internal int ActiveRowIndex;
        internal int ActiveColumnIndex;
        private readonly Cells cells;
        private readonly Rows rows;
        private readonly Columns columns;

        /// <summary>
        /// A new sheet, to be added to a spread with Sheets.Add.
        /// </summary>
        public SheetView()
            : this("Sheet1")
        {
        }

        internal SheetView(string name)
        {
            SheetName = name;
            RowCount = 500;
            ColumnCount = 26;
            cells = new Cells(this);
            rows = new Rows(this);
            columns = new Columns(this);
        }

        public string SheetName { get; set; }

        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        /// <summary>
        /// What the caller keeps with the sheet; a sheet opened from a file has none.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Whether locked cells are kept from editing (a cell is locked unless unlocked).
        /// </summary>
        public bool Protect { get; set; }

        public PrintInfo PrintInfo { get; set; } = new PrintInfo();

        /// <summary>
        /// Rows up to the last one holding a value or a note.
        /// </summary>
        public int NonEmptyRowCount
        {
            get { return nonEmptyCount(true); }
        }

        /// <summary>
        /// Columns up to the last one holding a value or a note.
        /// </summary>
        public int NonEmptyColumnCount
        {
            get { return nonEmptyCount(false); }
        }

        private int nonEmptyCount(bool rows)
        {
            int count = 0;
            foreach (KeyValuePair<long, CellData> item in Data)
            {
                if (item.Value.Value == null && string.IsNullOrEmpty(item.Value.Note))
                {
                    continue;
                }
                int index = rows ? (int)(item.Key >> 32) : (int)(uint)item.Key;
                count = Math.Max(count, index + 1);
            }
            return count;
        }

        public Cells Cells
        {
            get { return cells; }
        }

        public Rows Rows
        {
            get { return rows; }
        }

        public Columns Columns
        {
            get { return columns; }
        }

        /// <summary>
        /// The cell with the focus; the top-left cell until the user picks another.
        /// </summary>
        public Cell ActiveCell
        {
            get { return cells[ActiveRowIndex, ActiveColumnIndex]; }
        }

        /// <summary>
        /// The selected blocks; empty when nothing is selected.
        /// </summary>
        public CellRange[] GetSelections()
        {
            return Selections.ToArray();
        }

        /// <summary>
        /// Merges a block into one cell shown at its top-left; a span already starting there is replaced.
        /// </summary>
        public void AddSpanCell(int row, int column, int rowCount, int columnCount)
        {
            Spans.RemoveAll(s => s.Row == row && s.Column == column);
            Spans.Add(new CellRange(row, column, rowCount, columnCount));
            invalidate();
        }

        /// <summary>
        /// Removes the span that starts at the cell, if any.
        /// </summary>
        public void RemoveSpanCell(int row, int column)
        {
            Spans.RemoveAll(s => s.Row == row && s.Column == column);
            invalidate();
        }

        internal static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }

        internal CellData Get(int row, int column)
        {
            CellData data;
            Data.TryGetValue(Key(row, column), out data);
            return data;
        }

        internal CellData GetOrAdd(int row, int column)
        {
            long key = Key(row, column);
            CellData data;
            if (!Data.TryGetValue(key, out data))
            {
                data = new CellData();
                Data.Add(key, data);
            }
            return data;
        }

        internal CellRange SpanAt(int row, int column)
        {
            foreach (CellRange span in Spans)
            {
                if (span.Contains(row, column))
                {
                    return span;
                }
            }
            return null;
        }

        internal float RowHeight(int row)
        {
            float height;
            return RowHeights.TryGetValue(row, out height) ? height : DefaultRowHeight;
        }

        internal float ColumnWidth(int column)
        {
            float width;
            return ColumnWidths.TryGetValue(column, out width) ? width : DefaultColumnWidth;
        }

        internal Font DefaultFont
        {
            get { return Owner != null ? Owner.Font : Control.DefaultFont; }
        }

        internal void invalidate()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    /// <summary>
    /// What a cell holds; cells never written have none.
    /// </summary>
    internal sealed class CellData
    {
        public object Value;
        /// <summary>
        /// Number format of a value read from a workbook, used to show it.
        /// </summary>
        public string NumberFormat;
        public string Note;
        public Font Font;
        public CellHorizontalAlignment HorizontalAlignment;
        public CellVerticalAlignment VerticalAlignment;
        public LineBorder Border;
        public ICellType CellType;
        public Color BackColor;
        public bool Unlocked;
        public object Tag;
    }

    public class Cells
    {
        private readonly SheetView sheet;

        internal Cells(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Cell this[int row, int column]
        {
            get { return new Cell(sheet, row, column); }
        }

        /// <summary>
        /// A cell by its address, such as "B5" (a sheet name before it, "Sheet1!B5", is passed over).
        /// </summary>
        public Cell this[string address]
        {
            get
            {
                Match match = Regex.Match(address ?? "", @"([A-Za-z]+)(\d+)$");
                if (!match.Success)
                {
                    throw new ArgumentException("Not a cell address: " + address);
                }
                int column = 0;
                foreach (char ch in match.Groups[1].Value.ToUpperInvariant())
                {
                    column = column * 26 + (ch - 'A' + 1);
                }
                return new Cell(sheet, int.Parse(match.Groups[2].Value) - 1, column - 1);
            }
        }
    }

    /// <summary>
    /// One cell of a sheet; reading an unwritten cell gives the sheet's defaults.
    /// </summary>
    public class Cell
    {
        private readonly SheetView sheet;
        private readonly int row;
        private readonly int column;

        internal Cell(SheetView sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        private CellData data
        {
            get { return sheet.Get(row, column); }
        }

        private CellData write()
        {
            sheet.invalidate();
            return sheet.GetOrAdd(row, column);
        }

        public object Value
        {
            get { return data == null ? null : data.Value; }
            set { write().Value = value; }
        }

        /// <summary>
        /// The cell's note (comment) text; "" when it has none.
        /// </summary>
        public string Note
        {
            get { return data == null || data.Note == null ? "" : data.Note; }
            set { write().Note = value; }
        }

        public Font Font
        {
            get { return data == null || data.Font == null ? sheet.DefaultFont : data.Font; }
            set { write().Font = value; }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return data == null ? CellHorizontalAlignment.General : data.HorizontalAlignment; }
            set { write().HorizontalAlignment = value; }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return data == null ? CellVerticalAlignment.General : data.VerticalAlignment; }
            set { write().VerticalAlignment = value; }
        }

        /// <summary>
        /// The cell's border; null for none.
        /// </summary>
        public LineBorder Border
        {
            get { return data == null ? null : data.Border; }
            set { write().Border = value; }
        }

        public ICellType CellType
        {
            get { return data == null ? null : data.CellType; }
            set { write().CellType = value; }
        }

        /// <summary>
        /// The fill colour; Color.Empty when the cell has none.
        /// </summary>
        public Color BackColor
        {
            get { return data == null ? Color.Empty : data.BackColor; }
            set { write().BackColor = value; }
        }

        /// <summary>
        /// Cells are locked unless unlocked; the lock counts only on a protected sheet.
        /// </summary>
        public bool Locked
        {
            get { return data == null || !data.Unlocked; }
            set { write().Unlocked = !value; }
        }

        /// <summary>
        /// What the caller keeps with the cell.
        /// </summary>
        public object Tag
        {
            get { return data == null ? null : data.Tag; }
            set { write().Tag = value; }
        }

        public Row Row
        {
            get { return sheet.Rows[row]; }
        }

        public Column Column
        {
            get { return sheet.Columns[column]; }
        }
    }

    public class Rows
    {
        private readonly SheetView sheet;

        internal Rows(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Row this[int index]
        {
            get { return new Row(sheet, index); }
        }
    }

    public class Row
    {
        private readonly SheetView sheet;

        internal Row(SheetView sheet, int index)
        {
            this.sheet = sheet;
            Index = index;
        }

        public int Index { get; private set; }

        private LineBorder border;

        /// <summary>
        /// Gives every cell of the row (up to the sheet's column count) this border.
        /// </summary>
        public LineBorder Border
        {
            get { return border; }
            set
            {
                border = value;
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    sheet.GetOrAdd(Index, c).Border = value;
                }
                sheet.invalidate();
            }
        }

        /// <summary>
        /// Height in pixels.
        /// </summary>
        public float Height
        {
            get { return sheet.RowHeight(Index); }
            set
            {
                sheet.RowHeights[Index] = value;
                sheet.invalidate();
            }
        }
    }

    public class Columns
    {
        private readonly SheetView sheet;

        internal Columns(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public Column this[int index]
        {
            get { return new Column(sheet, index); }
        }
    }

    public class Column
    {
        private readonly SheetView sheet;

        internal Column(SheetView sheet, int index)
        {
            this.sheet = sheet;
            Index = index;
        }

        public int Index { get; private set; }

        /// <summary>
        /// Width in pixels.
        /// </summary>
        public float Width
        {
            get { return sheet.ColumnWidth(Index); }
            set
            {
                sheet.ColumnWidths[Index] = value;
                sheet.invalidate();
            }
        }
    }

    /// <summary>
    /// The sheets of a spread, in tab order.
    /// </summary>
    public class SheetViewCollection : IEnumerable
    {
        private readonly List<SheetView> sheets = new List<SheetView>();

        internal SheetViewCollection()
        {
        }

        public int Count
        {
            get { return sheets.Count; }
        }

        public SheetView this[int index]
        {
            get { return sheets[index]; }
        }

        internal FpSpread Spread;

        /// <summary>
        /// Adds a sheet at the end of the tabs.
        /// </summary>
        public void Add(SheetView sheet)
        {
            if (Spread != null)
            {
                sheet.Owner = Spread;
            }
            sheets.Add(sheet);
            sheet.invalidate();
        }

        /// <summary>
        /// Removes the sheet at that tab; when it was the one shown, the next (or the last) is shown.
        /// </summary>
        public void RemoveAt(int index)
        {
            SheetView removed = sheets[index];
            sheets.RemoveAt(index);
            if (Spread != null && Spread.ActiveSheet == removed && sheets.Count > 0)
            {
                Spread.ActiveSheet = sheets[Math.Min(index, sheets.Count - 1)];
            }
            else if (Spread != null)
            {
                Spread.Invalidate();
            }
        }

        internal void Clear()
        {
            sheets.Clear();
        }

        internal int IndexOf(SheetView sheet)
        {
            return sheets.IndexOf(sheet);
        }

        public IEnumerator GetEnumerator()
        {
            return sheets.GetEnumerator();
        }
    }
}
