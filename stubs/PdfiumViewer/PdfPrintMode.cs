// Stand-in for PdfiumViewer.PdfPrintMode (not served here): how pages are fitted to the sheet.
namespace PdfiumViewer
{
    public enum PdfPrintMode
    {
        CutMargin,
        ShrinkToMargin,
    }
}
