// Stand-in for O2S.Components.PDFRender4NET.Printing (not to be had here): the print settings
// the program fills in before PDFFile.Print.
using System.Drawing.Printing;

namespace O2S.Components.PDFRender4NET.Printing
{
    public enum PageScaling
    {
        None,
        ActualSize,
    }

    public class PDFPrintSettings
    {
        public PDFPrintSettings(PrinterSettings printerSettings)
        {
            PrinterSettings = printerSettings;
        }

        public PrinterSettings PrinterSettings { get; private set; }

        public PageScaling PageScaling { get; set; }

        public PaperSize PaperSize { get; set; }
    }
}
