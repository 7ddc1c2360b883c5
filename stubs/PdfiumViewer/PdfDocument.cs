// Stand-in for PdfiumViewer.PdfDocument (not served here): a loaded PDF file, its pages read with
// PDFsharp. Pages are not rasterised; the viewer shows their outlines.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using PdfSharp.Pdf.IO;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private readonly List<SizeF> pageSizes = new List<SizeF>();

        private PdfDocument(string fileName)
        {
            FileName = fileName;
            using (PdfSharp.Pdf.PdfDocument document = PdfReader.Open(fileName, PdfDocumentOpenMode.Import))
            {
                foreach (PdfSharp.Pdf.PdfPage page in document.Pages)
                {
                    pageSizes.Add(new SizeF((float)page.Width.Point, (float)page.Height.Point));
                }
            }
        }

        /// <summary>
        /// Opens a PDF file; a file that is not a PDF throws.
        /// </summary>
        public static PdfDocument Load(string path)
        {
            return new PdfDocument(path);
        }

        internal string FileName { get; private set; }

        public int PageCount
        {
            get { return pageSizes.Count; }
        }

        /// <summary>
        /// Page sizes in points.
        /// </summary>
        internal IList<SizeF> PageSizes
        {
            get { return pageSizes; }
        }

        internal bool IsDisposed { get; private set; }

        /// <summary>
        /// A print document of the pages (all, or the printer settings' FromPage..ToPage); each
        /// sheet shows the page's outline in its proportions and its number, scaled to the margins
        /// (ShrinkToMargin) or to the whole sheet (CutMargin).
        /// </summary>
        public PrintDocument CreatePrintDocument(PdfPrintMode printMode)
        {
            PrintDocument printDocument = new PrintDocument { DocumentName = Path.GetFileName(FileName) };
            int page = 0;
            int last = 0;
            printDocument.BeginPrint += (s, e) =>
            {
                PrinterSettings ps = printDocument.PrinterSettings;
                bool some = ps.PrintRange == PrintRange.SomePages;
                page = some ? Math.Max(ps.FromPage, 1) - 1 : 0;
                last = some ? Math.Min(ps.ToPage, PageCount) : PageCount;
            };
            printDocument.PrintPage += (s, e) =>
            {
                SizeF size = pageSizes[page];
                Rectangle bounds = printMode == PdfPrintMode.CutMargin ? e.PageBounds : e.MarginBounds;
                float scale = Math.Min(bounds.Width / size.Width, bounds.Height / size.Height);
                RectangleF sheet = new RectangleF(bounds.X, bounds.Y, size.Width * scale, size.Height * scale);
                e.Graphics.DrawRectangle(Pens.Black, sheet.X, sheet.Y, sheet.Width, sheet.Height);
                e.Graphics.DrawString((page + 1) + " / " + PageCount, SystemFonts.DefaultFont, Brushes.Black, sheet.X + 4, sheet.Y + 4);
                page++;
                e.HasMorePages = page < last;
            };
            return printDocument;
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
