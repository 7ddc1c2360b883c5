// Stand-in for Aspose.Cells' PDF output (paid licence, not used here): each sheet's used cells as a
// plain table, with column widths, row heights, merges, fonts, alignment and borders of the sheet.
using System;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using Aspose.StandIn;

namespace Aspose.Cells
{
    internal static class PdfExport
    {
        public static void Save(Workbook workbook, string fileName)
        {
            PdfLayout layout = new PdfLayout();
            for (int i = 0; i < workbook.Book.NumberOfSheets; i++)
            {
                ISheet sheet = workbook.Book.GetSheetAt(i);
                if (workbook.Book.IsSheetHidden(i))
                {
                    continue;
                }
                // Pictures, shapes, print area, margins, headers and page breaks are not used.
                // Aspose.Cells lays out the pages from each sheet's page setup and draws its
                // drawings.
                PdfTable table = toTable(sheet);
                // Every sheet starts on a page of its own.
                layout.NewPage(table.Landscape);
                layout.AddTable(table);
            }
            layout.Save(fileName);
        }

        private static PdfTable toTable(ISheet sheet)
        {
            // The used block: the last row and column holding text, or covered by a merge.
            int lastRow = -1;
            int lastColumn = -1;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                foreach (ICell cell in row.Cells)
                {
                    if (CellText.Display(cell).Length > 0)
                    {
                        lastRow = Math.Max(lastRow, r);
                        lastColumn = Math.Max(lastColumn, cell.ColumnIndex);
                    }
                }
            }
            for (int m = 0; m < sheet.NumMergedRegions; m++)
            {
                CellRangeAddress region = sheet.GetMergedRegion(m);
                if (region.FirstRow <= lastRow && region.FirstColumn <= lastColumn)
                {
                    lastRow = Math.Max(lastRow, region.LastRow);
                    lastColumn = Math.Max(lastColumn, region.LastColumn);
                }
            }

            PdfTable table = new PdfTable();
            table.Grid = true;
            table.Landscape = sheet.PrintSetup.Landscape;
            for (int c = 0; c <= lastColumn; c++)
            {
                // Pixels at 96 dpi to points; a hidden column takes no room.
                table.ColumnWidths.Add(sheet.IsColumnHidden(c) ? 0 : sheet.GetColumnWidthInPixels(c) * 0.75);
            }
            for (int r = 0; r <= lastRow; r++)
            {
                IRow row = sheet.GetRow(r);
                PdfTableRow tableRow = new PdfTableRow();
                tableRow.Height = row == null ? sheet.DefaultRowHeightInPoints : row.ZeroHeight ? 0 : row.HeightInPoints;
                tableRow.Cells = new PdfTableCell[lastColumn + 1];
                for (int c = 0; c <= lastColumn; c++)
                {
                    ICell cell = row == null ? null : row.GetCell(c);
                    PdfTableCell tableCell = new PdfTableCell();
                    if (cell != null)
                    {
                        // Only the font size and boldness reach the PDF. The font name, italics,
                        // text colours and cell fills are dropped, while Aspose.Cells renders
                        // them.
                        IFont font = cell.CellStyle.GetFont(sheet.Workbook);
                        tableCell.Text = CellText.Display(cell);
                        tableCell.FontSize = font.FontHeightInPoints;
                        tableCell.Bold = font.IsBold;
                        tableCell.Wrap = cell.CellStyle.WrapText;
                        tableCell.Align = align(cell);
                        tableCell.Border = cell.CellStyle.BorderTop != BorderStyle.None || cell.CellStyle.BorderBottom != BorderStyle.None
                            || cell.CellStyle.BorderLeft != BorderStyle.None || cell.CellStyle.BorderRight != BorderStyle.None;
                    }
                    tableRow.Cells[c] = tableCell;
                }
                table.Rows.Add(tableRow);
            }
            for (int m = 0; m < sheet.NumMergedRegions; m++)
            {
                CellRangeAddress region = sheet.GetMergedRegion(m);
                if (region.FirstRow > lastRow || region.FirstColumn > lastColumn)
                {
                    continue;
                }
                PdfTableCell first = table.Rows[region.FirstRow].Cells[region.FirstColumn];
                int toRow = Math.Min(region.LastRow, lastRow);
                int toColumn = Math.Min(region.LastColumn, lastColumn);
                first.RowSpan = toRow - region.FirstRow + 1;
                first.ColSpan = toColumn - region.FirstColumn + 1;
                for (int r = region.FirstRow; r <= toRow; r++)
                {
                    for (int c = region.FirstColumn; c <= toColumn; c++)
                    {
                        if (r != region.FirstRow || c != region.FirstColumn)
                        {
                            table.Rows[r].Cells[c] = null;
                        }
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// General alignment puts numbers right and text left, as Excel shows them.
        /// </summary>
        private static int align(ICell cell)
        {
            switch (cell.CellStyle.Alignment)
            {
                case HorizontalAlignment.Center:
                case HorizontalAlignment.CenterSelection:
                    return 1;
                case HorizontalAlignment.Right:
                    return 2;
                case HorizontalAlignment.General:
                    CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                    return type == CellType.Numeric ? 2 : 0;
                default:
                    return 0;
            }
        }
    }
}
