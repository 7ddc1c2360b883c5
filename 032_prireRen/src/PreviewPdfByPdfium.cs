using System;
using System.Windows.Forms;
using PdfiumViewer;
using prireRen.PreviewPdf;

namespace prireRen
{
    /// <summary>
    /// Pdfium引擎的预览库
    /// </summary>
    public class PreviewPdfByPdfium : BasePreviewPdf, IPreviewPdf, IDisposable
    {
        /// <summary>
        /// Created lazily by GetControl and reused after that; LoadFile dereferences it without a
        /// null check, so GetControl must run first.
        /// </summary>
        PdfViewer pdfViewer1;
        #region 接口实现

        string IPreviewPdf.Tag
        {
            get
            {
                return "ByPdfium";
            }
        }

        Control IPreviewPdf.GetControl()
        {
            // Repeated calls return the same viewer instance.
            if (pdfViewer1 == null)
            {
                pdfViewer1 = new PdfViewer();
            }
            return pdfViewer1;
        }

        void IPreviewPdf.SetControl(params string[] args)
        {
            if (pdfViewer1 != null && args != null)
            {
                // Only "0" hides a button, and nothing here shows it again; any other value or a
                // missing argument leaves the button as it is.
                if (args.Length > 0 && args[0] == "0")
                    pdfViewer1.IsBtnSaveAsVisible = false;
                if (args.Length > 1 && args[1] == "0")
                    pdfViewer1.IsBtnPrintVisible = false;
                
            }
        }

        string IPreviewPdf.LoadFile(string fileName)
        {
            try
            {
                // The new document is loaded first and the previous one is disposed only after it
                // has been replaced; if Load throws, the viewer keeps the previous document.
                var document = PdfDocument.Load(fileName);
                var previous = pdfViewer1.Document;
                pdfViewer1.Document = document;
                if (previous != null)
                    previous.Dispose();
                return null;
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }

        /// <summary>
        /// 加载一个空文档
        /// </summary>
        string IPreviewPdf.LoadFileEmpty()
        {
            try
            {
                if (pdfViewer1 != null)
                {
                    pdfViewer1.Document = null;
                }
                // These calls run even when pdfViewer1 is null, so that case throws and the
                // exception message is returned.
                this.pdfViewer1.Renderer.setNull();
                this.pdfViewer1.Renderer.Invalidate();
                this.pdfViewer1.Renderer.Update();
                return null;
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }

        void IPreviewPdf.SetZoom(int zoom)
        {
        }

        #endregion
        #region IDisposable Members

        ~PreviewPdfByPdfium()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            this.Dispose(false);
        }

        public void Dispose()
        {
            // Call the private Dispose(bool) helper and tell it
            // to clean up both managed and unmanaged resources.
            this.Dispose(true);

            // Take yourself off the Finalization queue to prevent
            // finalization code for this object from executing a
            // second time.
            System.GC.SuppressFinalize(this);
        }

        private bool disposed;
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;

            // The viewer and its document are released only on an explicit Dispose; the finalizer
            // path merely marks the object disposed.
            if (disposing && pdfViewer1 != null)
            {
                // Release managed resources here.
                if (pdfViewer1.Document != null)
                    pdfViewer1.Document.Dispose();
                pdfViewer1.Dispose();
            }
            this.disposed = true;
        }
        #endregion

    }
}
