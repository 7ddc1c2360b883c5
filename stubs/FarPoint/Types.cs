// Stand-in for small FarPoint Spread types (not served here): alignment and behaviour enums, the
// cell range, the selection event, the line border, the print settings and the text, combo box and
// regular-expression cell types.
using System;
using System.Drawing;

namespace FarPoint.Win
{
    /// <summary>
    /// A solid border on the chosen sides of a cell.
    /// </summary>
    public class LineBorder
    {
        public LineBorder(Color color, int thickness, bool left, bool top, bool right, bool bottom)
        {
            Color = color;
            Thickness = thickness;
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        internal Color Color { get; private set; }

        internal int Thickness { get; private set; }

        internal bool Left { get; private set; }

        internal bool Top { get; private set; }

        internal bool Right { get; private set; }

        internal bool Bottom { get; private set; }
    }
}

namespace FarPoint.Win
{
    /// <summary>
    /// How a combo box cell finds an item from typed characters.
    /// </summary>
    public enum AutoSearch
    {
        None = 0,
        SingleCharacter = 1,
        MultipleCharacters = 2
    }
}

namespace FarPoint.Win.Spread
{
    public enum PrintHeader
    {
        Inherit = 0,
        Show = 1,
        Hide = 2
    }

    /// <summary>
    /// How a sheet is printed: headers, border and the first row and column printed.
    /// </summary>
    public class PrintInfo
    {
        public PrintHeader ShowRowHeader { get; set; }

        public PrintHeader ShowColumnHeader { get; set; }

        public bool ShowBorder { get; set; } = true;

        public int ColStart { get; set; }

        public int RowStart { get; set; }
    }

    public enum LegacyBehaviors
    {
        None = 0
    }

    public enum CellHorizontalAlignment
    {
        General = 0,
        Left = 1,
        Center = 2,
        Right = 3
    }

    public enum CellVerticalAlignment
    {
        General = 0,
        Top = 1,
        Center = 2,
        Bottom = 3
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        internal SelectionChangedEventArgs(SheetView view, Model.CellRange range)
        {
            View = view;
            Range = range;
        }

        public SheetView View { get; private set; }

        public Model.CellRange Range { get; private set; }
    }
}

namespace FarPoint.Win.Spread.Model
{
    /// <summary>
    /// A block of cells. A whole-column selection has Row and RowCount -1, a whole-row selection
    /// Column and ColumnCount -1.
    /// </summary>
    public class CellRange
    {
        public readonly int Row;
        public readonly int Column;
        public readonly int RowCount;
        public readonly int ColumnCount;

        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        internal bool Contains(int row, int column)
        {
            bool inRows = Row < 0 || (row >= Row && row < Row + RowCount);
            bool inColumns = Column < 0 || (column >= Column && column < Column + ColumnCount);
            return inRows && inColumns;
        }
    }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// How a cell shows and edits its value.
    /// </summary>
    public interface ICellType
    {
    }

    public class TextCellType : ICellType
    {
        /// <summary>
        /// Long text breaks onto more lines inside the cell.
        /// </summary>
        public bool WordWrap { get; set; }
    }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// A cell edited by picking from (or, when Editable, typing over) a list of items.
    /// </summary>
    public class ComboBoxCellType : ICellType
    {
        public string[] Items { get; set; } = new string[0];

        public FarPoint.Win.AutoSearch AutoSearch { get; set; }

        public bool Editable { get; set; }

        /// <summary>
        /// Items shown in the drop-down before it scrolls.
        /// </summary>
        public int MaxDrop { get; set; } = 8;

        public override string ToString()
        {
            return "ComboBoxCellType";
        }
    }

    /// <summary>
    /// A text cell whose input must match a regular expression.
    /// </summary>
    public class RegularExpressionCellType : ICellType
    {
        public string RegularExpression { get; set; }

        public override string ToString()
        {
            return "RegularExpressionCellType";
        }
    }
}
