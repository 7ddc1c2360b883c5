/*
 * Declares an empty public class with only a do-nothing parameterless constructor.
 */
using System.Windows.Forms;

namespace prireRen.PreviewPdf
{
    public class BasePreviewPdf
    {
        public BasePreviewPdf()
        {
        }
    }
}
