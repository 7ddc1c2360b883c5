// Stand-in for O2S.Components.PDFRender4NET.PDFFile (not to be had here): an opened PDF file.
// Printing records the job (printer, file, pages, duplex, copies, paper) as one line of
// PrintSpool/jobs.log beside the program instead of sending it to a device.
using System;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using O2S.Components.PDFRender4NET.Printing;
using PdfSharp.Pdf.IO;

namespace O2S.Components.PDFRender4NET
{
    public class PDFFile : IDisposable
    {
        private readonly string fileName;
        private readonly int pageCount;

        private PDFFile(string fileName)
        {
            this.fileName = Path.GetFullPath(fileName);
            using (PdfSharp.Pdf.PdfDocument document = PdfReader.Open(fileName, PdfDocumentOpenMode.Import))
            {
                pageCount = document.PageCount;
            }
        }

        /// <summary>
        /// Opens a PDF file; a file that is not a PDF throws.
        /// </summary>
        public static PDFFile Open(string fileName)
        {
            return new PDFFile(fileName);
        }

        /// <summary>
        /// Prints the pages the settings select (all, or FromPage..ToPage within the document).
        /// </summary>
        public void Print(PDFPrintSettings settings)
        {
            PrinterSettings ps = settings.PrinterSettings;
            int from = 1;
            int to = pageCount;
            if (ps.PrintRange == PrintRange.SomePages)
            {
                from = Math.Max(ps.FromPage, 1);
                to = Math.Min(ps.ToPage, pageCount);
            }
            if (from > to)
            {
                return;
            }
            string spool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintSpool");
            Directory.CreateDirectory(spool);
            string line = string.Join("\t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ps.PrinterName, fileName,
                from + "-" + to, ps.Duplex.ToString(), ps.Copies.ToString(), settings.PageScaling.ToString(),
                settings.PaperSize == null ? "" : ((PaperKind)settings.PaperSize.RawKind).ToString());
            File.AppendAllText(Path.Combine(spool, "jobs.log"), line + Environment.NewLine, Encoding.UTF8);
        }

        public void Dispose()
        {
        }
    }
}
