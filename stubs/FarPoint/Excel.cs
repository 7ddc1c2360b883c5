// Stand-in for FarPoint Spread's Excel export (not served here): SaveExcel writes the sheets to an
// xls or xlsx workbook with NPOI: values, notes, fonts, alignment, wrapping, borders, fills, sizes
// and spans. The stand-in holds no formulas, so every save is of values.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using FarPoint.Excel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;
using VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment;

namespace FarPoint.Excel
{
    /// <summary>
    /// How SaveExcel writes the workbook.
    /// </summary>
    [Flags]
    public enum ExcelSaveFlags
    {
        NoFlagsSet = 0,
        /// <summary>
        /// Formula cells are written as their values.
        /// </summary>
        NoFormulas = 1,
        /// <summary>
        /// An xlsx (Office Open XML) workbook instead of an xls one.
        /// </summary>
        UseOOXMLFormat = 2
    }
}

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        /// <summary>
        /// Whether the tab strip offers a tab that adds a new sheet; the stand-in has no such tab.
        /// </summary>
        public bool TabStripInsertTab { get; set; } = true;

        /// <summary>
        /// Writes an xls workbook.
        /// </summary>
        public bool SaveExcel(string fileName)
        {
            return SaveExcel(fileName, ExcelSaveFlags.NoFlagsSet);
        }

        public bool SaveExcel(string fileName, ExcelSaveFlags saveFlags)
        {
            IWorkbook book = (saveFlags & ExcelSaveFlags.UseOOXMLFormat) == ExcelSaveFlags.UseOOXMLFormat
                ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            Dictionary<string, IFont> fonts = new Dictionary<string, IFont>();
            foreach (SheetView view in sheets)
            {
                writeSheet(book, view, styles, fonts);
            }
            int active = sheets.IndexOf(activeSheet);
            if (active >= 0)
            {
                book.SetActiveSheet(active);
                book.SetSelectedTab(active);
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream, false);
            }
            return true;
        }

        private static void writeSheet(IWorkbook book, SheetView view, Dictionary<string, ICellStyle> styles, Dictionary<string, IFont> fonts)
        {
            ISheet sheet = book.CreateSheet(view.SheetName);
            IDrawing drawing = null;
            ICreationHelper helper = book.GetCreationHelper();
            foreach (KeyValuePair<long, CellData> item in view.Data)
            {
                int r = (int)(item.Key >> 32);
                int c = (int)(uint)item.Key;
                CellData data = item.Value;
                IRow row = sheet.GetRow(r) ?? sheet.CreateRow(r);
                ICell cell = row.CreateCell(c);
                setValue(cell, data.Value);
                cell.CellStyle = style(book, data, styles, fonts);
                if (!string.IsNullOrEmpty(data.Note))
                {
                    if (drawing == null)
                    {
                        drawing = sheet.CreateDrawingPatriarch();
                    }
                    IClientAnchor anchor = helper.CreateClientAnchor();
                    anchor.Col1 = c + 1;
                    anchor.Col2 = c + 4;
                    anchor.Row1 = r;
                    anchor.Row2 = r + 3;
                    IComment comment = drawing.CreateCellComment(anchor);
                    comment.String = helper.CreateRichTextString(data.Note);
                    cell.CellComment = comment;
                }
            }
            foreach (KeyValuePair<int, float> height in view.RowHeights)
            {
                IRow row = sheet.GetRow(height.Key) ?? sheet.CreateRow(height.Key);
                if (height.Value <= 0)
                {
                    row.ZeroHeight = true;
                }
                else
                {
                    // Pixels at 96 dpi to points.
                    row.HeightInPoints = height.Value * 72 / 96;
                }
            }
            foreach (KeyValuePair<int, float> width in view.ColumnWidths)
            {
                if (width.Value <= 0)
                {
                    sheet.SetColumnHidden(width.Key, true);
                }
                else
                {
                    // Pixels to 1/256 of a character width (7 pixels a character).
                    sheet.SetColumnWidth(width.Key, Math.Min(255 * 256, (int)(width.Value * 256 / 7)));
                }
            }
            foreach (CellRange span in view.Spans)
            {
                if (span.RowCount > 1 || span.ColumnCount > 1)
                {
                    sheet.AddMergedRegion(new CellRangeAddress(span.Row, span.Row + span.RowCount - 1, span.Column, span.Column + span.ColumnCount - 1));
                }
            }
        }

        private static void setValue(ICell cell, object value)
        {
            if (value == null)
            {
                return;
            }
            if (value is string)
            {
                cell.SetCellValue((string)value);
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
            }
            else if (value is double || value is float || value is int || value is long || value is short || value is decimal)
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                cell.SetCellValue(Convert.ToString(value));
            }
        }

        private static ICellStyle style(IWorkbook book, CellData data, Dictionary<string, ICellStyle> styles, Dictionary<string, IFont> fonts)
        {
            string format = data.Value is DateTime && string.IsNullOrEmpty(data.NumberFormat) ? "yyyy-MM-dd" : data.NumberFormat;
            bool wrap = data.CellType is TextCellType && ((TextCellType)data.CellType).WordWrap;
            LineBorder border = data.Border;
            string key = string.Join("|", data.Font == null ? "" : data.Font.Name + "/" + data.Font.SizeInPoints + "/" + data.Font.Bold,
                data.HorizontalAlignment, data.VerticalAlignment, wrap, format,
                border == null ? "" : border.Left + "/" + border.Top + "/" + border.Right + "/" + border.Bottom,
                data.BackColor.IsEmpty ? "" : data.BackColor.ToArgb().ToString());
            ICellStyle result;
            if (styles.TryGetValue(key, out result))
            {
                return result;
            }
            result = book.CreateCellStyle();
            if (data.Font != null)
            {
                string fontKey = data.Font.Name + "/" + data.Font.SizeInPoints + "/" + data.Font.Bold;
                IFont font;
                if (!fonts.TryGetValue(fontKey, out font))
                {
                    font = book.CreateFont();
                    font.FontName = data.Font.Name;
                    font.FontHeightInPoints = data.Font.SizeInPoints;
                    font.IsBold = data.Font.Bold;
                    fonts.Add(fontKey, font);
                }
                result.SetFont(font);
            }
            result.Alignment = data.HorizontalAlignment == CellHorizontalAlignment.Left ? HorizontalAlignment.Left
                : data.HorizontalAlignment == CellHorizontalAlignment.Center ? HorizontalAlignment.Center
                : data.HorizontalAlignment == CellHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.General;
            result.VerticalAlignment = data.VerticalAlignment == CellVerticalAlignment.Top ? VerticalAlignment.Top
                : data.VerticalAlignment == CellVerticalAlignment.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Center;
            result.WrapText = wrap;
            if (!string.IsNullOrEmpty(format) && format != "General")
            {
                result.DataFormat = book.CreateDataFormat().GetFormat(format);
            }
            if (border != null)
            {
                result.BorderLeft = border.Left ? BorderStyle.Thin : BorderStyle.None;
                result.BorderTop = border.Top ? BorderStyle.Thin : BorderStyle.None;
                result.BorderRight = border.Right ? BorderStyle.Thin : BorderStyle.None;
                result.BorderBottom = border.Bottom ? BorderStyle.Thin : BorderStyle.None;
            }
            if (!data.BackColor.IsEmpty)
            {
                result.FillPattern = FillPattern.SolidForeground;
                if (result is XSSFCellStyle)
                {
                    ((XSSFCellStyle)result).SetFillForegroundColor(new XSSFColor(new byte[] { data.BackColor.R, data.BackColor.G, data.BackColor.B }));
                }
                else
                {
                    NPOI.HSSF.Util.HSSFColor similar = ((HSSFWorkbook)book).GetCustomPalette().FindSimilarColor(data.BackColor.R, data.BackColor.G, data.BackColor.B);
                    result.FillForegroundColor = similar.Indexed;
                }
            }
            styles.Add(key, result);
            return result;
        }
    }
}
