// Stand-in for Aspose.Cells.Cells and Cell (paid licence, not used here): cells of an NPOI sheet,
// created when first written.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
    public partial class Cells
    {
        private readonly Worksheet worksheet;

        internal Cells(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        private ISheet sheet
        {
            get { return worksheet.Sheet; }
        }

        public Cell this[int row, int column]
        {
            get { return new Cell(worksheet, row, column); }
        }

        /// <summary>
        /// A cell by its name, such as "C12".
        /// </summary>
        public Cell this[string cellName]
        {
            get
            {
                CellReference reference = new CellReference(cellName);
                return new Cell(worksheet, reference.Row, reference.Col);
            }
        }

        /// <summary>
        /// Default row height in points.
        /// </summary>
        public double StandardHeight
        {
            get { return sheet.DefaultRowHeightInPoints; }
            set { sheet.DefaultRowHeightInPoints = (float)value; }
        }

        /// <summary>
        /// Default column width in characters.
        /// </summary>
        public double StandardWidth
        {
            get { return sheet.DefaultColumnWidth; }
            set { sheet.DefaultColumnWidth = (int)Math.Round(value); }
        }

        /// <summary>
        /// Index of the last row that has a value in some cell; -1 when the sheet has none.
        /// </summary>
        public int MaxDataRow
        {
            get
            {
                for (int r = sheet.LastRowNum; r >= 0; r--)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    foreach (ICell cell in row.Cells)
                    {
                        if (cell.CellType != CellType.Blank)
                        {
                            return r;
                        }
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Index of the last row that holds cells (formatted or with a value); -1 when none.
        /// </summary>
        public int MaxRow
        {
            get { return sheet.PhysicalNumberOfRows == 0 ? -1 : sheet.LastRowNum; }
        }

        /// <summary>
        /// Index of the last column that holds a cell in any row; -1 when none.
        /// </summary>
        public int MaxColumn
        {
            get
            {
                int max = -1;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row != null && row.LastCellNum > 0)
                    {
                        max = Math.Max(max, row.LastCellNum - 1);
                    }
                }
                return max;
            }
        }

        /// <summary>
        /// Copies a block of cells into a new table, columns named Column1, Column2, ... A column
        /// whose values are all of one type (number, date, bool, text) takes that type.
        /// </summary>
        public DataTable ExportDataTable(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            object[,] values = new object[Math.Max(totalRows, 0), Math.Max(totalColumns, 0)];
            Type[] types = new Type[Math.Max(totalColumns, 0)];
            for (int r = 0; r < totalRows; r++)
            {
                for (int c = 0; c < totalColumns; c++)
                {
                    object value = this[firstRow + r, firstColumn + c].Value;
                    values[r, c] = value;
                    if (value == null)
                    {
                        continue;
                    }
                    if (types[c] == null)
                    {
                        types[c] = value.GetType();
                    }
                    else if (types[c] != value.GetType())
                    {
                        types[c] = typeof(object);
                    }
                }
            }
            DataTable table = new DataTable();
            for (int c = 0; c < totalColumns; c++)
            {
                table.Columns.Add("Column" + (c + 1), types[c] ?? typeof(object));
            }
            for (int r = 0; r < totalRows; r++)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < totalColumns; c++)
                {
                    row[c] = values[r, c] ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        public int GetColumnWidthPixel(int column)
        {
            return (int)Math.Round(sheet.GetColumnWidthInPixels(column));
        }

        public void HideColumn(int column)
        {
            sheet.SetColumnHidden(column, true);
        }

        public void SetColumnWidthPixel(int column, int pixels)
        {
            sheet.SetColumnWidth(column, Math.Min(255 * 256, (int)(pixels * 256 / 7.0017)));
        }

        /// <summary>
        /// Merges a block given by its first cell and its size.
        /// </summary>
        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            sheet.AddMergedRegion(new CellRangeAddress(firstRow, firstRow + totalRows - 1, firstColumn, firstColumn + totalColumns - 1));
        }

        /// <summary>
        /// Removes a column: the cells right of it move one column left, with their styles, and
        /// merged blocks follow them; a block lying wholly in the column is dropped.
        /// </summary>
        public void DeleteColumn(int columnIndex)
        {
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null || row.LastCellNum <= columnIndex) continue;
                int last = row.LastCellNum - 1;
                for (int c = columnIndex; c < last; c++)
                {
                    ICell from = row.GetCell(c + 1);
                    ICell to = row.GetCell(c);
                    if (from == null)
                    {
                        if (to != null) row.RemoveCell(to);
                        continue;
                    }
                    if (to == null) to = row.CreateCell(c);
                    to.CellStyle = from.CellStyle;
                    new Cell(worksheet, r, c).Value = CellText.Value(from);
                }
                ICell end = row.GetCell(last);
                if (end != null) row.RemoveCell(end);
            }
            for (int i = sheet.NumMergedRegions - 1; i >= 0; i--)
            {
                CellRangeAddress region = sheet.GetMergedRegion(i);
                if (region.LastColumn < columnIndex) continue;
                sheet.RemoveMergedRegion(i);
                if (region.FirstColumn == columnIndex && region.LastColumn == columnIndex) continue;
                int first = region.FirstColumn > columnIndex ? region.FirstColumn - 1 : region.FirstColumn;
                sheet.AddMergedRegion(new CellRangeAddress(region.FirstRow, region.LastRow, first, region.LastColumn - 1));
            }
        }

        /// <summary>
        /// Height in points.
        /// </summary>
        public void SetRowHeight(int row, double height)
        {
            IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
            r.HeightInPoints = (float)height;
        }
    }

    public partial class Cell
    {
        private readonly Worksheet worksheet;
        private readonly int row;
        private readonly int column;

        internal Cell(Worksheet worksheet, int row, int column)
        {
            this.worksheet = worksheet;
            this.row = row;
            this.column = column;
        }

        private ICell find()
        {
            IRow r = worksheet.Sheet.GetRow(row);
            return r == null ? null : r.GetCell(column);
        }

        private ICell findOrCreate()
        {
            IRow r = worksheet.Sheet.GetRow(row) ?? worksheet.Sheet.CreateRow(row);
            return r.GetCell(column) ?? r.CreateCell(column);
        }

        /// <summary>
        /// Text, a number (double), a date (DateTime) or a bool; null for an empty cell. A formula
        /// cell gives its last calculated result.
        /// </summary>
        public object Value
        {
            get { return CellText.Value(find()); }
            set
            {
                ICell cell = findOrCreate();
                if (value == null || value is DBNull)
                {
                    cell.SetBlank();
                }
                else if (value is string)
                {
                    cell.SetCellValue((string)value);
                }
                else if (value is bool)
                {
                    cell.SetCellValue((bool)value);
                }
                else if (value is DateTime)
                {
                    DateTime date = (DateTime)value;
                    cell.SetCellValue(date);
                    // An unformatted cell would show the date's serial number.
                    if (!DateUtil.IsCellDateFormatted(cell))
                    {
                        Style style = GetStyle();
                        style.Custom = date.TimeOfDay == TimeSpan.Zero ? "yyyy-mm-dd" : "yyyy-mm-dd hh:mm:ss";
                        SetStyle(style);
                    }
                }
                else if (value is IConvertible && isNumber(value))
                {
                    cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                }
                else
                {
                    cell.SetCellValue(value.ToString());
                }
            }
        }

        private static bool isNumber(object value)
        {
            return value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal;
        }

        /// <summary>
        /// The value as shown in the sheet (number formats applied); "" for an empty cell.
        /// </summary>
        public string StringValue
        {
            get
            {
                ICell cell = find();
                return cell == null ? "" : CellText.Display(cell);
            }
        }

        /// <summary>
        /// A formula such as "=SUM(A1:A3)"; the leading "=" may be left out when setting.
        /// </summary>
        public string Formula
        {
            get
            {
                ICell cell = find();
                return cell != null && cell.CellType == CellType.Formula ? "=" + cell.CellFormula : null;
            }
            set
            {
                ICell cell = findOrCreate();
                string formula = (value ?? "").Trim();
                if (formula.StartsWith("="))
                {
                    formula = formula.Substring(1);
                }
                cell.SetCellFormula(formula);
            }
        }

        /// <summary>
        /// A copy of the cell's style; changes apply only when given back with SetStyle.
        /// </summary>
        public Style GetStyle()
        {
            ICell cell = find();
            return Style.From(worksheet.Workbook, cell == null ? null : cell.CellStyle);
        }

        public void SetStyle(Style style)
        {
            findOrCreate().CellStyle = worksheet.Workbook.GetCellStyle(style);
        }
    }

    /// <summary>
    /// Values and shown text of NPOI cells, shared by the cell members and the PDF output.
    /// </summary>
    internal static class CellText
    {
        private static readonly DataFormatter formatter = new DataFormatter(CultureInfo.CurrentCulture);

        public static object Value(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue;
                    }
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Error:
                    return FormulaError.ForInt(cell.ErrorCellValue).String;
                default:
                    return null;
            }
        }

        public static string Display(ICell cell)
        {
            if (cell.CellType != CellType.Formula)
            {
                return formatter.FormatCellValue(cell);
            }
            switch (cell.CachedFormulaResultType)
            {
                case CellType.Numeric:
                    ICellStyle style = cell.CellStyle;
                    return formatter.FormatRawCellContents(cell.NumericCellValue, style.DataFormat, style.GetDataFormatString());
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Error:
                    return FormulaError.ForInt(cell.ErrorCellValue).String;
                default:
                    return "";
            }
        }
    }
}
