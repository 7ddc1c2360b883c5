// Stand-in for the PDF output of Aspose.Cells and Aspose.Words (paid licence, not used here).
// Lays out plain paragraphs and tables with PDFsharp; the Aspose.Words stand-in links this file too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Aspose.StandIn
{
    /// <summary>
    /// One table to lay out: column widths in points and rows top to bottom.
    /// </summary>
    internal sealed class PdfTable
    {
        public List<double> ColumnWidths = new List<double>();
        public List<PdfTableRow> Rows = new List<PdfTableRow>();
        /// <summary>
        /// Draws light grid lines around every cell (sheets); bordered cells are drawn black either way.
        /// </summary>
        public bool Grid { get; set; }
        public bool Landscape { get; set; }
    }

    internal sealed class PdfTableRow
    {
        public double Height;
        /// <summary>
        /// One entry a column; null where a merged cell covers the column.
        /// </summary>
        public PdfTableCell[] Cells;
    }

    internal sealed class PdfTableCell
    {
        public string Text = "";
        public int RowSpan = 1;
        public int ColSpan = 1;
        public double FontSize = 10.5;
        public bool Bold;
        /// <summary>
        /// 0 left, 1 centre, 2 right.
        /// </summary>
        public int Align;
        public bool Wrap;
        public bool Border;
    }

    /// <summary>
    /// Writes blocks of text and tables onto A4 pages, starting a new page when one is full.
    /// </summary>
    internal sealed class PdfLayout
    {
        private const double Margin = 36;
        private readonly PdfDocument document = new PdfDocument();
        private PdfPage page;
        private XGraphics gfx;
        private double y;
        private bool landscape;

        public PdfLayout()
        {
            StandInFontResolver.Register();
        }

        private double ContentWidth
        {
            get { return page.Width.Point - 2 * Margin; }
        }

        private double Bottom
        {
            get { return page.Height.Point - Margin; }
        }

        /// <summary>
        /// Starts a new page; the next table or paragraph begins at its top.
        /// </summary>
        public void NewPage(bool landscapePage)
        {
            if (gfx != null)
            {
                gfx.Dispose();
            }
            landscape = landscapePage;
            page = document.AddPage();
            page.Size = PageSize.A4;
            page.Orientation = landscapePage ? PageOrientation.Landscape : PageOrientation.Portrait;
            gfx = XGraphics.FromPdfPage(page);
            y = Margin;
        }

        private void ensurePage()
        {
            if (page == null)
            {
                NewPage(false);
            }
        }

        private static TextFont font(double size, bool bold)
        {
            return new TextFont(size <= 0 ? 10.5 : size, bold);
        }

        /// <summary>
        /// Writes one paragraph across the page width, wrapped at the right margin. Empty text
        /// leaves one blank line.
        /// </summary>
        public void AddParagraph(string text, double fontSize, bool bold, int align)
        {
            ensurePage();
            TextFont f = font(fontSize, bold);
            double lineHeight = f.Height * 1.15;
            foreach (string line in wrap(text ?? "", f, ContentWidth))
            {
                if (y + lineHeight > Bottom)
                {
                    NewPage(landscape);
                }
                drawLine(line, f, Margin, y, ContentWidth, lineHeight, align);
                y += lineHeight;
            }
        }

        /// <summary>
        /// Writes a table; columns wider than the page are scaled down with their text. Rows that
        /// do not fit go on to the next page.
        /// </summary>
        public void AddTable(PdfTable table)
        {
            if (page == null || landscape != table.Landscape)
            {
                NewPage(table.Landscape);
            }
            int columns = table.ColumnWidths.Count;
            if (columns == 0 || table.Rows.Count == 0)
            {
                return;
            }
            double total = 0;
            foreach (double w in table.ColumnWidths)
            {
                total += w;
            }
            double scale = total > ContentWidth && total > 0 ? ContentWidth / total : 1;
            double[] left = new double[columns + 1];
            left[0] = Margin;
            for (int c = 0; c < columns; c++)
            {
                left[c + 1] = left[c] + table.ColumnWidths[c] * scale;
            }

            // Heights first: a row grows to hold its wrapped text (single-row cells only).
            double[] heights = new double[table.Rows.Count];
            for (int r = 0; r < table.Rows.Count; r++)
            {
                PdfTableRow row = table.Rows[r];
                double h = Math.Max(row.Height * scale, 4);
                for (int c = 0; c < columns && row.Cells != null && c < row.Cells.Length; c++)
                {
                    PdfTableCell cell = row.Cells[c];
                    if (cell == null || cell.RowSpan > 1 || string.IsNullOrEmpty(cell.Text))
                    {
                        continue;
                    }
                    TextFont f = font(cell.FontSize * scale, cell.Bold);
                    double width = left[Math.Min(c + cell.ColSpan, columns)] - left[c] - 4;
                    int lines = cell.Wrap ? wrap(cell.Text, f, width).Count : cell.Text.Split('\n').Length;
                    h = Math.Max(h, lines * f.Height * 1.1 + 4);
                }
                heights[r] = h;
            }

            XPen gridPen = new XPen(XColors.LightGray, 0.5);
            XPen borderPen = new XPen(XColors.Black, 0.75);
            for (int r = 0; r < table.Rows.Count; r++)
            {
                if (y + heights[r] > Bottom && y > Margin)
                {
                    NewPage(table.Landscape);
                }
                PdfTableRow row = table.Rows[r];
                for (int c = 0; c < columns && row.Cells != null && c < row.Cells.Length; c++)
                {
                    PdfTableCell cell = row.Cells[c];
                    if (cell == null)
                    {
                        continue;
                    }
                    double x0 = left[c];
                    double x1 = left[Math.Min(c + cell.ColSpan, columns)];
                    double h = 0;
                    for (int k = r; k < Math.Min(r + cell.RowSpan, table.Rows.Count); k++)
                    {
                        h += heights[k];
                    }
                    // A merged cell that runs past the page foot is cut at the foot.
                    h = Math.Min(h, Bottom - y);
                    if (table.Grid)
                    {
                        gfx.DrawRectangle(gridPen, x0, y, x1 - x0, h);
                    }
                    if (cell.Border)
                    {
                        gfx.DrawRectangle(borderPen, x0, y, x1 - x0, h);
                    }
                    if (string.IsNullOrEmpty(cell.Text))
                    {
                        continue;
                    }
                    TextFont f = font(cell.FontSize * scale, cell.Bold);
                    List<string> lines = cell.Wrap ? wrap(cell.Text, f, x1 - x0 - 4) : new List<string>(cell.Text.Replace("\r", "").Split('\n'));
                    double lineHeight = f.Height * 1.1;
                    double ty = y + Math.Max(2, (h - lines.Count * lineHeight) / 2);
                    gfx.Save();
                    gfx.IntersectClip(new XRect(x0, y, x1 - x0, h));
                    foreach (string line in lines)
                    {
                        drawLine(line, f, x0 + 2, ty, x1 - x0 - 4, lineHeight, cell.Align);
                        ty += lineHeight;
                    }
                    gfx.Restore();
                }
                y += heights[r];
            }
            y += 6;
        }

        private void drawLine(string line, TextFont f, double x, double top, double width, double height, int align)
        {
            if (line.Length == 0)
            {
                return;
            }
            double lineWidth = f.Measure(gfx, line);
            double start = align == 1 ? x + (width - lineWidth) / 2 : align == 2 ? x + width - lineWidth : x;
            f.Draw(gfx, line, start, top);
        }

        /// <summary>
        /// Breaks text into lines that fit the width: at line breaks, then at spaces where the text
        /// has them, else between characters (Chinese text has no spaces).
        /// </summary>
        private List<string> wrap(string text, TextFont f, double width)
        {
            List<string> lines = new List<string>();
            foreach (string part in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                StringBuilder current = new StringBuilder();
                int lastSpace = -1;
                foreach (char ch in part)
                {
                    current.Append(ch);
                    if (ch == ' ')
                    {
                        lastSpace = current.Length - 1;
                    }
                    if (current.Length > 1 && f.Measure(gfx, current.ToString()) > width)
                    {
                        if (lastSpace > 0)
                        {
                            lines.Add(current.ToString(0, lastSpace));
                            current.Remove(0, lastSpace + 1);
                        }
                        else
                        {
                            lines.Add(current.ToString(0, current.Length - 1));
                            current.Remove(0, current.Length - 1);
                        }
                        lastSpace = -1;
                    }
                }
                lines.Add(current.ToString());
            }
            return lines;
        }

        /// <summary>
        /// Saves the pages; a document with nothing in it still gets one blank page.
        /// </summary>
        public void Save(string fileName)
        {
            ensurePage();
            gfx.Dispose();
            gfx = null;
            document.Save(fileName);
            document.Close();
        }
    }

    /// <summary>
    /// Text in two fonts: Chinese (and other East Asian) characters in a font that has them, the
    /// rest in a Latin font, since the fonts with Chinese glyphs often lack Latin ones.
    /// </summary>
    internal sealed class TextFont
    {
        private readonly XFont latin;
        private readonly XFont cjk;

        public TextFont(double size, bool bold)
        {
            XFontStyleEx style = bold ? XFontStyleEx.Bold : XFontStyleEx.Regular;
            XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);
            latin = new XFont(StandInFontResolver.LatinFamily, size, style, options);
            cjk = new XFont(StandInFontResolver.CjkFamily, size, style, options);
        }

        public double Height
        {
            get { return Math.Max(latin.GetHeight(), cjk.GetHeight()); }
        }

        private static bool isCjk(char ch)
        {
            return ch >= 0x2E80;
        }

        /// <summary>
        /// The text cut into runs that each go in one font.
        /// </summary>
        private IEnumerable<KeyValuePair<XFont, string>> runs(string text)
        {
            int start = 0;
            for (int i = 1; i <= text.Length; i++)
            {
                if (i == text.Length || isCjk(text[i]) != isCjk(text[start]))
                {
                    yield return new KeyValuePair<XFont, string>(isCjk(text[start]) ? cjk : latin, text.Substring(start, i - start));
                    start = i;
                }
            }
        }

        public double Measure(XGraphics gfx, string text)
        {
            double width = 0;
            foreach (KeyValuePair<XFont, string> run in runs(text))
            {
                width += gfx.MeasureString(run.Value, run.Key).Width;
            }
            return width;
        }

        public void Draw(XGraphics gfx, string text, double x, double top)
        {
            double height = Height;
            foreach (KeyValuePair<XFont, string> run in runs(text))
            {
                double width = gfx.MeasureString(run.Value, run.Key).Width;
                gfx.DrawString(run.Value, run.Key, XBrushes.Black, new XRect(x, top, width, height), XStringFormats.TopLeft);
                x += width;
            }
        }
    }

    /// <summary>
    /// Serves system TrueType fonts to PDFsharp: one with Chinese glyphs for the CJK family, a
    /// plain Latin one for the Latin family. Bold is simulated.
    /// </summary>
    internal sealed class StandInFontResolver : IFontResolver
    {
        public const string LatinFamily = "StandIn Latin";
        public const string CjkFamily = "StandIn CJK";
        private static readonly object sync = new object();
        private static readonly Dictionary<string, byte[]> fontData = new Dictionary<string, byte[]>();
        private static List<string> fontFiles;

        /// <summary>
        /// Candidates in order of preference, by file name.
        /// </summary>
        private static readonly string[] latinCandidates =
        {
            "DejaVuSans.ttf", "LiberationSans-Regular.ttf", "arial.ttf"
        };

        private static readonly string[] cjkCandidates =
        {
            "DroidSansFallbackFull.ttf", "DroidSansFallback.ttf", "simhei.ttf", "simfang.ttf", "simkai.ttf"
        };

        /// <summary>
        /// Installs the resolver unless one is set already: the same resolver from the other Aspose
        /// stand-in (this file is built into both) serves as well, and PDFsharp allows no change
        /// once fonts were used.
        /// </summary>
        public static void Register()
        {
            lock (sync)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new StandInFontResolver();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(familyName == CjkFamily ? CjkFamily : LatinFamily, isBold, isItalic);
        }

        /// <summary>
        /// The CJK face falls back to the Latin font where no Chinese font is installed, and the
        /// Latin face to any TrueType font.
        /// </summary>
        public byte[] GetFont(string faceName)
        {
            lock (sync)
            {
                byte[] data;
                if (!fontData.TryGetValue(faceName, out data))
                {
                    string file = faceName == CjkFamily ? findFont(cjkCandidates) : null;
                    file = file ?? findFont(latinCandidates);
                    if (file == null)
                    {
                        List<string> files = allFonts();
                        if (files.Count == 0)
                        {
                            throw new FileNotFoundException("No TrueType font found for PDF output.");
                        }
                        file = files[0];
                    }
                    data = File.ReadAllBytes(file);
                    fontData.Add(faceName, data);
                }
                return data;
            }
        }

        private static string findFont(string[] candidates)
        {
            foreach (string name in candidates)
            {
                foreach (string file in allFonts())
                {
                    if (string.Equals(Path.GetFileName(file), name, StringComparison.OrdinalIgnoreCase))
                    {
                        return file;
                    }
                }
            }
            return null;
        }

        private static List<string> allFonts()
        {
            if (fontFiles != null)
            {
                return fontFiles;
            }
            List<string> folders = new List<string>();
            string windowsFonts = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            if (!string.IsNullOrEmpty(windowsFonts))
            {
                folders.Add(windowsFonts);
            }
            folders.Add("/usr/share/fonts");
            folders.Add("/usr/local/share/fonts");
            folders.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts"));
            fontFiles = new List<string>();
            foreach (string folder in folders)
            {
                if (Directory.Exists(folder))
                {
                    try
                    {
                        fontFiles.AddRange(Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories));
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
            return fontFiles;
        }
    }
}
