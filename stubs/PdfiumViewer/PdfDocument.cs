// Stand-in for PdfiumViewer.PdfDocument (not served here): a loaded PDF file, its pages read with
// PDFsharp. Pages are not rasterised; the viewer shows their outlines.
using System;
using System.Collections.Generic;
using System.Drawing;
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

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
