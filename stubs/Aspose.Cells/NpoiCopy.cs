// Stand-in for Aspose.Cells' saving in another format (paid licence, not used here): copies an NPOI
// workbook into one of the other kind (xls <-> xlsx) with values, formulas, styles, sizes and merges.
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    internal static class NpoiCopy
    {
        /// <summary>
        /// Only these are copied: cell values and formulas, the style settings in copyStyle, row
        /// heights, the widths and hiding of the used columns, the default row height and column
        /// width, landscape, and merges. Pictures, shapes, comments, validation and sheet hiding
        /// are lost, whereas saving in Aspose.Cells keeps the whole workbook.
        /// </summary>
        public static IWorkbook Copy(IWorkbook source, IWorkbook target)
        {
            Dictionary<short, ICellStyle> styles = new Dictionary<short, ICellStyle>();
            for (int i = 0; i < source.NumberOfSheets; i++)
            {
                ISheet from = source.GetSheetAt(i);
                ISheet to = target.CreateSheet(from.SheetName);
                to.DefaultRowHeightInPoints = from.DefaultRowHeightInPoints;
                to.DefaultColumnWidth = from.DefaultColumnWidth;
                to.PrintSetup.Landscape = from.PrintSetup.Landscape;
                int columns = 0;
                for (int r = from.FirstRowNum; r <= from.LastRowNum; r++)
                {
                    IRow row = from.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    IRow newRow = to.CreateRow(r);
                    if (row.Height != from.DefaultRowHeight)
                    {
                        newRow.Height = row.Height;
                    }
                    foreach (ICell cell in row.Cells)
                    {
                        ICell newCell = newRow.CreateCell(cell.ColumnIndex);
                        copyValue(cell, newCell);
                        ICellStyle style;
                        if (!styles.TryGetValue(cell.CellStyle.Index, out style))
                        {
                            style = copyStyle(source, cell.CellStyle, target);
                            styles.Add(cell.CellStyle.Index, style);
                        }
                        newCell.CellStyle = style;
                    }
                    columns = System.Math.Max(columns, row.LastCellNum);
                }
                for (int c = 0; c < columns; c++)
                {
                    to.SetColumnWidth(c, from.GetColumnWidth(c));
                    to.SetColumnHidden(c, from.IsColumnHidden(c));
                }
                for (int m = 0; m < from.NumMergedRegions; m++)
                {
                    to.AddMergedRegion(from.GetMergedRegion(m));
                }
            }
            return target;
        }

        private static void copyValue(ICell from, ICell to)
        {
            switch (from.CellType)
            {
                case CellType.Numeric:
                    to.SetCellValue(from.NumericCellValue);
                    break;
                case CellType.String:
                    to.SetCellValue(from.StringCellValue);
                    break;
                case CellType.Boolean:
                    to.SetCellValue(from.BooleanCellValue);
                    break;
                case CellType.Error:
                    to.SetCellErrorValue(from.ErrorCellValue);
                    break;
                case CellType.Formula:
                    try
                    {
                        to.SetCellFormula(from.CellFormula);
                    }
                    catch (System.Exception)
                    {
                        // A formula the other format cannot hold keeps its last result.
                        object value = CellText.Value(from);
                        if (value is double)
                        {
                            to.SetCellValue((double)value);
                        }
                        else if (value != null)
                        {
                            to.SetCellValue(value.ToString());
                        }
                    }
                    break;
            }
        }

        private static ICellStyle copyStyle(IWorkbook source, ICellStyle from, IWorkbook target)
        {
            ICellStyle to = target.CreateCellStyle();
            to.Alignment = from.Alignment;
            to.VerticalAlignment = from.VerticalAlignment;
            to.WrapText = from.WrapText;
            to.BorderLeft = from.BorderLeft;
            to.BorderRight = from.BorderRight;
            to.BorderTop = from.BorderTop;
            to.BorderBottom = from.BorderBottom;
            to.DataFormat = target.CreateDataFormat().GetFormat(from.GetDataFormatString());
            to.FillPattern = from.FillPattern;
            setColor(target, to, Style.toColor(from.FillForegroundColorColor));

            IFont font = from.GetFont(source);
            IFont newFont = target.CreateFont();
            newFont.FontName = font.FontName;
            newFont.FontHeight = font.FontHeight;
            newFont.IsBold = font.IsBold;
            newFont.IsItalic = font.IsItalic;
            newFont.Underline = font.Underline;
            System.Drawing.Color fontColor = font is XSSFFont ? Style.toColor(((XSSFFont)font).GetXSSFColor())
                : Style.toColor(((HSSFFont)font).GetHSSFColor((HSSFWorkbook)source));
            if (!fontColor.IsEmpty)
            {
                if (newFont is XSSFFont)
                {
                    ((XSSFFont)newFont).SetColor(new XSSFColor(new byte[] { fontColor.R, fontColor.G, fontColor.B }));
                }
                else
                {
                    newFont.Color = ((HSSFWorkbook)target).GetCustomPalette().FindSimilarColor(fontColor.R, fontColor.G, fontColor.B).Indexed;
                }
            }
            to.SetFont(newFont);
            return to;
        }

        private static void setColor(IWorkbook target, ICellStyle style, System.Drawing.Color color)
        {
            if (color.IsEmpty)
            {
                return;
            }
            if (style is XSSFCellStyle)
            {
                ((XSSFCellStyle)style).SetFillForegroundColor(new XSSFColor(new byte[] { color.R, color.G, color.B }));
            }
            else
            {
                style.FillForegroundColor = ((HSSFWorkbook)target).GetCustomPalette().FindSimilarColor(color.R, color.G, color.B).Indexed;
            }
        }
    }
}
