// Stand-in for Aspose.Words.Document (paid licence, not used here): a .docx document held by NPOI
// XWPF; Save writes .docx, or a PDF of its paragraphs and tables.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using Aspose.StandIn;

namespace Aspose.Words
{
    public partial class Document
    {
        private XWPFDocument xwpf;

        /// <summary>
        /// The NPOI document, with any node edits (Nodes.cs) written back first.
        /// </summary>
        private XWPFDocument document
        {
            get { flushXml(); return xwpf; }
            set { xwpf = value; }
        }

        /// <summary>
        /// Opens a .docx file. Word 97-2003 (.doc) files cannot be read here.
        /// </summary>
        public Document(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            if (data.Length >= 4 && data[0] == 0xD0 && data[1] == 0xCF && data[2] == 0x11 && data[3] == 0xE0)
            {
                throw new NotSupportedException("Word 97-2003 (.doc) documents are not supported: " + fileName);
            }
            document = new XWPFDocument(new MemoryStream(data));
        }

        /// <summary>
        /// Saves by the extension: ".pdf" as PDF, ".docx" (or ".docm") as Word. A ".doc" name gets
        /// the .docx content too: the Word 97-2003 format cannot be written here.
        /// </summary>
        public void Save(string fileName)
        {
            string ext = (Path.GetExtension(fileName) ?? "").ToLowerInvariant();
            if (ext == ".pdf")
            {
                savePdf(fileName);
            }
            else if (ext == ".docx" || ext == ".docm" || ext == ".doc")
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    document.Write(ms);
                    File.WriteAllBytes(fileName, ms.ToArray());
                }
            }
            else
            {
                throw new NotSupportedException("Saving as " + ext + " is not supported.");
            }
        }

        /// <summary>
        /// Paragraphs and tables in body order, top to bottom.
        /// </summary>
        private void savePdf(string fileName)
        {
            PdfLayout layout = new PdfLayout();
            foreach (IBodyElement element in document.BodyElements)
            {
                if (element is XWPFParagraph)
                {
                    XWPFParagraph paragraph = (XWPFParagraph)element;
                    double size;
                    bool bold;
                    runFont(paragraph, out size, out bold);
                    layout.AddParagraph(paragraph.Text, size, bold, align(paragraph));
                }
                else if (element is XWPFTable)
                {
                    layout.AddTable(toTable((XWPFTable)element));
                }
            }
            layout.Save(fileName);
        }

        /// <summary>
        /// The paragraph's first run with a size decides size and weight; Word's default body
        /// size 10.5 pt otherwise.
        /// </summary>
        private static void runFont(XWPFParagraph paragraph, out double size, out bool bold)
        {
            size = 10.5;
            bold = false;
            foreach (XWPFRun run in paragraph.Runs)
            {
                if (!string.IsNullOrEmpty(run.Text))
                {
                    if (run.FontSize > 0)
                    {
                        size = run.FontSize;
                    }
                    bold = run.IsBold;
                    return;
                }
            }
        }

        private static int align(XWPFParagraph paragraph)
        {
            switch (paragraph.Alignment)
            {
                case NPOI.XWPF.UserModel.ParagraphAlignment.CENTER:
                    return 1;
                case NPOI.XWPF.UserModel.ParagraphAlignment.RIGHT:
                    return 2;
                default:
                    return 0;
            }
        }

        private static PdfTable toTable(XWPFTable table)
        {
            PdfTable result = new PdfTable();
            CT_TblGrid grid = table.GetCTTbl().tblGrid;
            if (grid != null && grid.gridCol != null)
            {
                foreach (CT_TblGridCol column in grid.gridCol)
                {
                    // Twentieths of a point.
                    result.ColumnWidths.Add(column.w / 20.0);
                }
            }
            int columns = result.ColumnWidths.Count;
            foreach (XWPFTableRow row in table.Rows)
            {
                int count = 0;
                foreach (XWPFTableCell cell in row.GetTableCells())
                {
                    count += span(cell);
                }
                columns = Math.Max(columns, count);
            }
            // Without a usable grid (none, too few columns, or a few twips a column as writers
            // leave it for Word to fit to the text) the columns share the page width evenly.
            double total = 0;
            result.ColumnWidths.ForEach(w => total += w);
            if (result.ColumnWidths.Count < columns || total < 240)
            {
                result.ColumnWidths.Clear();
                for (int c = 0; c < columns; c++)
                {
                    result.ColumnWidths.Add(480.0 / columns);
                }
            }

            // Cells continuing a vertical merge are remembered by row and grid column, and folded
            // into the cell that starts the merge.
            List<bool[]> continues = new List<bool[]>();
            foreach (XWPFTableRow row in table.Rows)
            {
                PdfTableRow tableRow = new PdfTableRow();
                tableRow.Height = row.Height / 20.0;
                tableRow.Cells = new PdfTableCell[columns];
                bool[] continued = new bool[columns];
                int c = 0;
                foreach (XWPFTableCell cell in row.GetTableCells())
                {
                    int width = span(cell);
                    if (c >= columns)
                    {
                        break;
                    }
                    CT_TcPr properties = cell.GetCTTc().tcPr;
                    CT_VMerge vMerge = properties == null ? null : properties.vMerge;
                    if (vMerge != null && !(vMerge.valSpecified && vMerge.val == ST_Merge.restart))
                    {
                        continued[c] = true;
                    }
                    else
                    {
                        PdfTableCell tableCell = new PdfTableCell();
                        tableCell.Text = cellText(cell);
                        tableCell.ColSpan = Math.Min(width, columns - c);
                        tableCell.Wrap = true;
                        tableCell.Border = true;
                        if (cell.Paragraphs.Count > 0)
                        {
                            double size;
                            bool bold;
                            runFont(cell.Paragraphs[0], out size, out bold);
                            tableCell.FontSize = size;
                            tableCell.Bold = bold;
                            tableCell.Align = align(cell.Paragraphs[0]);
                        }
                        tableRow.Cells[c] = tableCell;
                    }
                    c += width;
                }
                result.Rows.Add(tableRow);
                continues.Add(continued);
            }
            for (int r = 0; r < result.Rows.Count; r++)
            {
                for (int c = 0; c < columns; c++)
                {
                    PdfTableCell cell = result.Rows[r].Cells[c];
                    if (cell == null)
                    {
                        continue;
                    }
                    int k = r + 1;
                    while (k < result.Rows.Count && continues[k][c])
                    {
                        k++;
                    }
                    cell.RowSpan = k - r;
                }
            }
            return result;
        }

        private static int span(XWPFTableCell cell)
        {
            CT_TcPr properties = cell.GetCTTc().tcPr;
            int width;
            if (properties != null && properties.gridSpan != null && int.TryParse(properties.gridSpan.val, out width) && width > 1)
            {
                return width;
            }
            return 1;
        }

        private static string cellText(XWPFTableCell cell)
        {
            List<string> lines = new List<string>();
            foreach (XWPFParagraph paragraph in cell.Paragraphs)
            {
                lines.Add(paragraph.Text);
            }
            return string.Join("\n", lines);
        }
    }
}
