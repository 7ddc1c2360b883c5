// Stand-in for FarPoint.Win.Spread.FpSpread (not served here): a plain WinForms spreadsheet
// control. It holds its sheets, draws the active one as a grid with headers and sheet tabs, lets
// the mouse pick and select cells and the keyboard move the active cell and type into it, and opens
// (and, in Excel.cs, saves) xls/xlsx workbooks with NPOI.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using NPOI.SS.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using NPOI.SS.Util;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread : Control, ISupportInitialize
    {
        private const int HeaderHeight = 20;
        private const int RowHeaderWidth = 40;
        private const int TabHeight = 22;

        private readonly SheetViewCollection sheets = new SheetViewCollection();
        private SheetView activeSheet;
        private int topRow;
        private int leftColumn;
        private bool selecting;
        private int anchorRow;
        private int anchorColumn;

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
            sheets.Spread = this;
            SheetView sheet = new SheetView("Sheet1");
            sheet.Owner = this;
            sheets.Add(sheet);
            activeSheet = sheet;
        }

        /// <summary>
        /// The designer's form: the behaviours and the saved named styles are not used here.
        /// </summary>
        public FpSpread(LegacyBehaviors legacyBehaviors, object resource)
            : this()
        {
        }

        public event SelectionChangedEventHandler SelectionChanged;

        public SheetViewCollection Sheets
        {
            get { return sheets; }
        }

        /// <summary>
        /// The sheet shown and edited; setting it shows that sheet from its top-left.
        /// </summary>
        public SheetView ActiveSheet
        {
            get { return activeSheet; }
            set
            {
                activeSheet = value;
                topRow = 0;
                leftColumn = 0;
                Invalidate();
            }
        }

        public SheetView GetSheet(int index)
        {
            return sheets[index];
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region 打开Excel文件

        /// <summary>
        /// Replaces the sheets with those of an xls or xlsx workbook: values (a formula gives its
        /// last result), notes, fonts, alignment, wrapping, borders, sizes and merged cells.
        /// </summary>
        public void Open(string fileName)
        {
            // Unlike FarPoint Spread, where Open loads a file in Spread's own XML format and
            // OpenExcel loads Excel workbooks, this stub's Open reads the file as an xls or xlsx
            // workbook with NPOI.
            IWorkbook book;
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(fileName)))
            {
                book = WorkbookFactory.Create(stream);
            }
            Dictionary<string, Font> fonts = new Dictionary<string, Font>();
            sheets.Clear();
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                sheets.Add(readSheet(book, book.GetSheetAt(i), fonts));
            }
            if (sheets.Count == 0)
            {
                SheetView empty = new SheetView("Sheet1");
                empty.Owner = this;
                sheets.Add(empty);
            }
            int active = book.ActiveSheetIndex;
            ActiveSheet = sheets[active >= 0 && active < sheets.Count ? active : 0];
        }

        private SheetView readSheet(IWorkbook book, ISheet sheet, Dictionary<string, Font> fonts)
        {
            SheetView view = new SheetView(sheet.SheetName);
            view.Owner = this;
            int lastColumn = -1;
            int lastRow = sheet.LastRowNum;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                if (row.ZeroHeight)
                {
                    view.RowHeights[r] = 0;
                }
                else if (row.Height != sheet.DefaultRowHeight)
                {
                    // Points to pixels at 96 dpi.
                    view.RowHeights[r] = (float)(row.HeightInPoints * 96 / 72);
                }
                foreach (ICell cell in row.Cells)
                {
                    CellData data = view.GetOrAdd(r, cell.ColumnIndex);
                    data.Value = cellValue(cell);
                    ICellStyle style = cell.CellStyle;
                    data.NumberFormat = style.GetDataFormatString();
                    data.Font = font(fonts, style.GetFont(book));
                    data.HorizontalAlignment = style.Alignment == HorizontalAlignment.Left ? CellHorizontalAlignment.Left
                        : style.Alignment == HorizontalAlignment.Center || style.Alignment == HorizontalAlignment.CenterSelection ? CellHorizontalAlignment.Center
                        : style.Alignment == HorizontalAlignment.Right ? CellHorizontalAlignment.Right : CellHorizontalAlignment.General;
                    data.VerticalAlignment = style.VerticalAlignment == VerticalAlignment.Top ? CellVerticalAlignment.Top
                        : style.VerticalAlignment == VerticalAlignment.Center ? CellVerticalAlignment.Center
                        : style.VerticalAlignment == VerticalAlignment.Bottom ? CellVerticalAlignment.Bottom : CellVerticalAlignment.General;
                    bool left = style.BorderLeft != BorderStyle.None;
                    bool top = style.BorderTop != BorderStyle.None;
                    bool right = style.BorderRight != BorderStyle.None;
                    bool bottom = style.BorderBottom != BorderStyle.None;
                    if (left || top || right || bottom)
                    {
                        data.Border = new LineBorder(Color.Black, 1, left, top, right, bottom);
                    }
                    if (style.WrapText)
                    {
                        data.CellType = new TextCellType { WordWrap = true };
                    }
                    data.BackColor = fillColor(book, style);
                    lastColumn = Math.Max(lastColumn, cell.ColumnIndex);
                }
            }
            foreach (KeyValuePair<CellAddress, IComment> comment in sheet.GetCellComments())
            {
                view.GetOrAdd(comment.Key.Row, comment.Key.Column).Note = comment.Value.String == null ? "" : comment.Value.String.String;
            }
            for (int m = 0; m < sheet.NumMergedRegions; m++)
            {
                CellRangeAddress region = sheet.GetMergedRegion(m);
                view.Spans.Add(new CellRange(region.FirstRow, region.FirstColumn, region.LastRow - region.FirstRow + 1, region.LastColumn - region.FirstColumn + 1));
                lastColumn = Math.Max(lastColumn, region.LastColumn);
                lastRow = Math.Max(lastRow, region.LastRow);
            }
            for (int c = 0; c <= lastColumn; c++)
            {
                view.ColumnWidths[c] = sheet.IsColumnHidden(c) ? 0 : (float)sheet.GetColumnWidthInPixels(c);
            }
            view.RowCount = Math.Max(lastRow + 1, 1);
            view.ColumnCount = Math.Max(lastColumn + 1, 1);
            return view;
        }

        private static object cellValue(ICell cell)
        {
            NPOI.SS.UserModel.CellType type = cell.CellType == NPOI.SS.UserModel.CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case NPOI.SS.UserModel.CellType.String:
                    return cell.StringCellValue;
                case NPOI.SS.UserModel.CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue;
                    }
                    return cell.NumericCellValue;
                case NPOI.SS.UserModel.CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A solid fill's colour; Color.Empty for none.
        /// </summary>
        private static Color fillColor(IWorkbook book, ICellStyle style)
        {
            if (style.FillPattern != FillPattern.SolidForeground)
            {
                return Color.Empty;
            }
            byte[] rgb = null;
            if (style is NPOI.XSSF.UserModel.XSSFCellStyle)
            {
                NPOI.XSSF.UserModel.XSSFColor color = ((NPOI.XSSF.UserModel.XSSFCellStyle)style).FillForegroundXSSFColor;
                rgb = color == null ? null : color.RGB;
            }
            else if (book is NPOI.HSSF.UserModel.HSSFWorkbook)
            {
                NPOI.HSSF.Util.HSSFColor color = ((NPOI.HSSF.UserModel.HSSFWorkbook)book).GetCustomPalette().GetColor(style.FillForegroundColor);
                rgb = color == null ? null : color.RGB;
            }
            return rgb == null || rgb.Length < 3 ? Color.Empty : Color.FromArgb(rgb[0], rgb[1], rgb[2]);
        }

        private static Font font(Dictionary<string, Font> fonts, IFont f)
        {
            string key = f.FontName + "/" + f.FontHeightInPoints + "/" + f.IsBold;
            Font result;
            if (!fonts.TryGetValue(key, out result))
            {
                result = new Font(f.FontName, (float)Math.Max(f.FontHeightInPoints, 1), f.IsBold ? FontStyle.Bold : FontStyle.Regular);
                fonts.Add(key, result);
            }
            return result;
        }

        #endregion

        #region 绘制

        private static string columnName(int column)
        {
            string name = "";
            for (int c = column + 1; c > 0; c = (c - 1) / 26)
            {
                name = (char)('A' + (c - 1) % 26) + name;
            }
            return name;
        }

        private float columnX(int column)
        {
            float x = RowHeaderWidth;
            if (column >= leftColumn)
            {
                for (int c = leftColumn; c < column; c++)
                {
                    x += activeSheet.ColumnWidth(c);
                }
            }
            else
            {
                for (int c = column; c < leftColumn; c++)
                {
                    x -= activeSheet.ColumnWidth(c);
                }
            }
            return x;
        }

        private float rowY(int row)
        {
            float y = HeaderHeight;
            if (row >= topRow)
            {
                for (int r = topRow; r < row; r++)
                {
                    y += activeSheet.RowHeight(r);
                }
            }
            else
            {
                for (int r = row; r < topRow; r++)
                {
                    y -= activeSheet.RowHeight(r);
                }
            }
            return y;
        }

        /// <summary>
        /// A cell's rectangle, or the whole block when it starts a span.
        /// </summary>
        private RectangleF cellBounds(int row, int column, int rowCount, int columnCount)
        {
            float x = columnX(column);
            float y = rowY(row);
            float width = 0;
            float height = 0;
            for (int c = column; c < column + columnCount; c++)
            {
                width += activeSheet.ColumnWidth(c);
            }
            for (int r = row; r < row + rowCount; r++)
            {
                height += activeSheet.RowHeight(r);
            }
            return new RectangleF(x, y, width, height);
        }

        private int lastVisibleRow(float bottom)
        {
            int row = topRow;
            for (float y = HeaderHeight; row < activeSheet.RowCount && y < bottom; row++)
            {
                y += activeSheet.RowHeight(row);
            }
            return Math.Min(row, activeSheet.RowCount) - 1;
        }

        private int lastVisibleColumn()
        {
            int column = leftColumn;
            for (float x = RowHeaderWidth; column < activeSheet.ColumnCount && x < Width; column++)
            {
                x += activeSheet.ColumnWidth(column);
            }
            return Math.Min(column, activeSheet.ColumnCount) - 1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            SheetView sheet = activeSheet;
            float gridBottom = Height - TabHeight;
            int lastRow = lastVisibleRow(gridBottom);
            int lastColumn = lastVisibleColumn();

            g.SetClip(new RectangleF(RowHeaderWidth, HeaderHeight, Width - RowHeaderWidth, gridBottom - HeaderHeight));
            using (Pen grid = new Pen(Color.FromArgb(208, 215, 229)))
            using (SolidBrush selection = new SolidBrush(Color.FromArgb(60, 51, 153, 255)))
            {
                for (int r = topRow; r <= lastRow; r++)
                {
                    for (int c = leftColumn; c <= lastColumn; c++)
                    {
                        RectangleF bounds = cellBounds(r, c, 1, 1);
                        g.DrawRectangle(grid, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    }
                }
                // Spans cover the grid lines inside them.
                foreach (CellRange span in sheet.Spans)
                {
                    if (span.Row > lastRow || span.Column > lastColumn || span.Row + span.RowCount <= topRow || span.Column + span.ColumnCount <= leftColumn)
                    {
                        continue;
                    }
                    RectangleF bounds = cellBounds(span.Row, span.Column, span.RowCount, span.ColumnCount);
                    g.FillRectangle(Brushes.White, bounds);
                    g.DrawRectangle(grid, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    drawCell(g, sheet, span.Row, span.Column, bounds);
                }
                for (int r = topRow; r <= lastRow; r++)
                {
                    for (int c = leftColumn; c <= lastColumn; c++)
                    {
                        if (sheet.SpanAt(r, c) == null)
                        {
                            drawCell(g, sheet, r, c, cellBounds(r, c, 1, 1));
                        }
                    }
                }
                foreach (CellRange range in sheet.Selections)
                {
                    int row = range.Row < 0 ? topRow : range.Row;
                    int column = range.Column < 0 ? leftColumn : range.Column;
                    int rowCount = range.Row < 0 ? lastRow - topRow + 1 : range.RowCount;
                    int columnCount = range.Column < 0 ? lastColumn - leftColumn + 1 : range.ColumnCount;
                    g.FillRectangle(selection, cellBounds(row, column, rowCount, columnCount));
                }
                CellRange active = sheet.SpanAt(sheet.ActiveRowIndex, sheet.ActiveColumnIndex)
                    ?? new CellRange(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, 1, 1);
                RectangleF activeBounds = cellBounds(active.Row, active.Column, active.RowCount, active.ColumnCount);
                using (Pen pen = new Pen(Color.FromArgb(33, 115, 70), 2))
                {
                    g.DrawRectangle(pen, activeBounds.X, activeBounds.Y, activeBounds.Width, activeBounds.Height);
                }
            }
            g.ResetClip();
            drawHeaders(g, sheet, lastRow, lastColumn, gridBottom);
            drawTabs(g, gridBottom);
        }

        private void drawCell(Graphics g, SheetView sheet, int row, int column, RectangleF bounds)
        {
            CellData data = sheet.Get(row, column);
            if (data == null)
            {
                return;
            }
            if (!data.BackColor.IsEmpty)
            {
                using (SolidBrush fill = new SolidBrush(data.BackColor))
                {
                    g.FillRectangle(fill, bounds.X + 1, bounds.Y + 1, bounds.Width - 1, bounds.Height - 1);
                }
            }
            if (data.Border != null)
            {
                using (Pen pen = new Pen(data.Border.Color, data.Border.Thickness))
                {
                    if (data.Border.Left) g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    if (data.Border.Top) g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                    if (data.Border.Right) g.DrawLine(pen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    if (data.Border.Bottom) g.DrawLine(pen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                }
            }
            string text = displayText(data);
            if (text.Length == 0)
            {
                return;
            }
            bool number = data.Value is double || data.Value is int || data.Value is decimal;
            TextCellType textType = data.CellType as TextCellType;
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = data.HorizontalAlignment == CellHorizontalAlignment.Center ? StringAlignment.Center
                    : data.HorizontalAlignment == CellHorizontalAlignment.Right || (data.HorizontalAlignment == CellHorizontalAlignment.General && number) ? StringAlignment.Far
                    : StringAlignment.Near;
                format.LineAlignment = data.VerticalAlignment == CellVerticalAlignment.Top ? StringAlignment.Near
                    : data.VerticalAlignment == CellVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                if (textType == null || !textType.WordWrap)
                {
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                }
                RectangleF inner = RectangleF.Inflate(bounds, -2, -1);
                g.DrawString(text, data.Font ?? sheet.DefaultFont, Brushes.Black, inner, format);
            }
        }

        private static string displayText(CellData data)
        {
            if (data.Value == null)
            {
                return "";
            }
            if (data.Value is DateTime)
            {
                DateTime date = (DateTime)data.Value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToString("yyyy-MM-dd") : date.ToString("yyyy-MM-dd HH:mm:ss");
            }
            if (data.Value is double && !string.IsNullOrEmpty(data.NumberFormat) && data.NumberFormat != "General")
            {
                return new DataFormatter(CultureInfo.CurrentCulture).FormatRawCellContents((double)data.Value, 0, data.NumberFormat);
            }
            return Convert.ToString(data.Value, CultureInfo.CurrentCulture);
        }

        private void drawHeaders(Graphics g, SheetView sheet, int lastRow, int lastColumn, float gridBottom)
        {
            using (SolidBrush header = new SolidBrush(Color.FromArgb(240, 240, 240)))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.FillRectangle(header, 0, 0, Width, HeaderHeight);
                g.FillRectangle(header, 0, 0, RowHeaderWidth, gridBottom);
                g.SetClip(new RectangleF(RowHeaderWidth, 0, Width - RowHeaderWidth, HeaderHeight));
                for (int c = leftColumn; c <= lastColumn; c++)
                {
                    RectangleF bounds = new RectangleF(columnX(c), 0, sheet.ColumnWidth(c), HeaderHeight);
                    g.DrawRectangle(Pens.Silver, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    g.DrawString(columnName(c), Control.DefaultFont, Brushes.Black, bounds, center);
                }
                g.SetClip(new RectangleF(0, HeaderHeight, RowHeaderWidth, gridBottom - HeaderHeight));
                for (int r = topRow; r <= lastRow; r++)
                {
                    RectangleF bounds = new RectangleF(0, rowY(r), RowHeaderWidth, sheet.RowHeight(r));
                    g.DrawRectangle(Pens.Silver, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    g.DrawString((r + 1).ToString(), Control.DefaultFont, Brushes.Black, bounds, center);
                }
                g.ResetClip();
            }
        }

        private List<RectangleF> tabBounds(Graphics g)
        {
            List<RectangleF> result = new List<RectangleF>();
            float x = 4;
            for (int i = 0; i < sheets.Count; i++)
            {
                float width = g.MeasureString(sheets[i].SheetName ?? "", Font).Width + 16;
                result.Add(new RectangleF(x, Height - TabHeight, width, TabHeight - 2));
                x += width;
            }
            return result;
        }

        private void drawTabs(Graphics g, float gridBottom)
        {
            g.FillRectangle(SystemBrushes.Control, 0, gridBottom, Width, TabHeight);
            List<RectangleF> tabs = tabBounds(g);
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                for (int i = 0; i < tabs.Count; i++)
                {
                    bool active = sheets[i] == activeSheet;
                    g.FillRectangle(active ? Brushes.White : SystemBrushes.ControlLight, tabs[i]);
                    g.DrawRectangle(Pens.Gray, tabs[i].X, tabs[i].Y, tabs[i].Width, tabs[i].Height);
                    g.DrawString(sheets[i].SheetName ?? "", Font, Brushes.Black, tabs[i], center);
                }
            }
        }

        #endregion

        #region 鼠标选择

        /// <summary>
        /// The cell under a point of the grid, -1 for a header; false outside the grid.
        /// </summary>
        private bool hitTest(Point point, out int row, out int column)
        {
            row = -1;
            column = -1;
            if (point.Y >= Height - TabHeight)
            {
                return false;
            }
            if (point.X >= RowHeaderWidth)
            {
                float x = RowHeaderWidth;
                for (int c = leftColumn; c < activeSheet.ColumnCount; c++)
                {
                    x += activeSheet.ColumnWidth(c);
                    if (point.X < x)
                    {
                        column = c;
                        break;
                    }
                }
                if (column < 0)
                {
                    return false;
                }
            }
            if (point.Y >= HeaderHeight)
            {
                float y = HeaderHeight;
                for (int r = topRow; r < activeSheet.RowCount; r++)
                {
                    y += activeSheet.RowHeight(r);
                    if (point.Y < y)
                    {
                        row = r;
                        break;
                    }
                }
                if (row < 0)
                {
                    return false;
                }
            }
            return row >= 0 || column >= 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            endEdit(true);
            Focus();
            if (e.Y >= Height - TabHeight)
            {
                using (Graphics g = CreateGraphics())
                {
                    List<RectangleF> tabs = tabBounds(g);
                    for (int i = 0; i < tabs.Count; i++)
                    {
                        if (tabs[i].Contains(e.Location))
                        {
                            ActiveSheet = sheets[i];
                        }
                    }
                }
                return;
            }
            int row;
            int column;
            if (!hitTest(e.Location, out row, out column))
            {
                return;
            }
            SheetView sheet = activeSheet;
            CellRange range;
            if (row < 0)
            {
                // Column header: the whole column.
                range = new CellRange(-1, column, -1, 1);
                row = 0;
            }
            else if (column < 0)
            {
                // Row header: the whole row.
                range = new CellRange(row, -1, 1, -1);
                column = 0;
            }
            else
            {
                range = sheet.SpanAt(row, column) ?? new CellRange(row, column, 1, 1);
                row = range.Row;
                column = range.Column;
                selecting = true;
            }
            anchorRow = row;
            anchorColumn = column;
            sheet.ActiveRowIndex = row;
            sheet.ActiveColumnIndex = column;
            select(range);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int row;
            int column;
            if (!selecting || !hitTest(e.Location, out row, out column) || row < 0 || column < 0)
            {
                return;
            }
            int firstRow = Math.Min(anchorRow, row);
            int firstColumn = Math.Min(anchorColumn, column);
            CellRange range = new CellRange(firstRow, firstColumn, Math.Abs(row - anchorRow) + 1, Math.Abs(column - anchorColumn) + 1);
            CellRange current = activeSheet.Selections.Count == 1 ? activeSheet.Selections[0] : null;
            if (current == null || current.Row != range.Row || current.Column != range.Column
                || current.RowCount != range.RowCount || current.ColumnCount != range.ColumnCount)
            {
                select(range);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            selecting = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            endEdit(true);
            int step = e.Delta > 0 ? -3 : 3;
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                leftColumn = Math.Max(0, Math.Min(activeSheet.ColumnCount - 1, leftColumn + step));
            }
            else
            {
                topRow = Math.Max(0, Math.Min(activeSheet.RowCount - 1, topRow + step));
            }
            Invalidate();
        }

        private void select(CellRange range)
        {
            activeSheet.Selections.Clear();
            activeSheet.Selections.Add(range);
            Invalidate();
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new SelectionChangedEventArgs(activeSheet, range));
            }
        }

        #endregion

        #region 键盘编辑

        private TextBox editor;

        /// <summary>
        /// A character typed on the active cell starts editing it, unless the sheet is protected
        /// and the cell locked.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || (activeSheet.Protect && activeSheet.ActiveCell.Locked))
            {
                return;
            }
            CellRange span = activeSheet.SpanAt(activeSheet.ActiveRowIndex, activeSheet.ActiveColumnIndex)
                ?? new CellRange(activeSheet.ActiveRowIndex, activeSheet.ActiveColumnIndex, 1, 1);
            editor = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Font = activeSheet.ActiveCell.Font, Text = e.KeyChar.ToString() };
            editor.Bounds = Rectangle.Round(RectangleF.Inflate(cellBounds(span.Row, span.Column, span.RowCount, span.ColumnCount), -2, -2));
            editor.LostFocus += (s, a) => endEdit(true);
            Controls.Add(editor);
            editor.Focus();
            editor.SelectionStart = 1;
            e.Handled = true;
        }

        /// <summary>
        /// Arrows, Enter and Tab end the editing and move the active cell; Escape drops the edit.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int rows = keyData == Keys.Up ? -1 : keyData == Keys.Down || keyData == Keys.Enter ? 1 : 0;
            int columns = keyData == Keys.Left ? -1 : keyData == Keys.Right || keyData == Keys.Tab ? 1 : 0;
            if (keyData == Keys.Escape && editor != null)
            {
                endEdit(false);
                return true;
            }
            if (rows == 0 && columns == 0)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            endEdit(true);
            SheetView sheet = activeSheet;
            CellRange span = sheet.SpanAt(sheet.ActiveRowIndex, sheet.ActiveColumnIndex);
            int row = Math.Max(0, Math.Min(sheet.RowCount - 1, sheet.ActiveRowIndex + (rows > 0 && span != null ? span.RowCount : rows)));
            int column = Math.Max(0, Math.Min(sheet.ColumnCount - 1, sheet.ActiveColumnIndex + (columns > 0 && span != null ? span.ColumnCount : columns)));
            CellRange range = sheet.SpanAt(row, column) ?? new CellRange(row, column, 1, 1);
            sheet.ActiveRowIndex = range.Row;
            sheet.ActiveColumnIndex = range.Column;
            topRow = Math.Min(topRow, range.Row);
            leftColumn = Math.Min(leftColumn, range.Column);
            while (topRow < range.Row && rowY(range.Row + 1) > Height - TabHeight)
            {
                topRow++;
            }
            while (leftColumn < range.Column && columnX(range.Column + 1) > Width)
            {
                leftColumn++;
            }
            select(range);
            return true;
        }

        /// <summary>
        /// Ends the editing; kept, the text becomes the cell's value (none when empty) unless the
        /// cell's regular expression refuses it.
        /// </summary>
        private void endEdit(bool keep)
        {
            TextBox box = editor;
            if (box == null)
            {
                return;
            }
            editor = null;
            RegularExpressionCellType pattern = activeSheet.ActiveCell.CellType as RegularExpressionCellType;
            if (keep && (pattern == null || box.Text.Length == 0 || Regex.IsMatch(box.Text, pattern.RegularExpression ?? "")))
            {
                activeSheet.ActiveCell.Value = box.Text.Length == 0 ? null : box.Text;
            }
            Controls.Remove(box);
            box.Dispose();
            Focus();
        }

        #endregion
    }
}
