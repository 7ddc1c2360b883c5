// Stand-in for AxDSOFramer.AxFramerControl (the DSOFramer Office document ActiveX control, not to
// be had here): a plain control that holds the document file it is given, writes it back on Save,
// keeps the menu/title/tool bar switches it is set to and shows the file's name.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxDSOFramer
{
    public delegate void _DFramerCtlEvents_OnDocumentOpenedEventHandler(object sender, _DFramerCtlEvents_OnDocumentOpenedEvent e);

    public class _DFramerCtlEvents_OnDocumentOpenedEvent
    {
        public string file;
        public object document;

        public _DFramerCtlEvents_OnDocumentOpenedEvent(string file, object document)
        {
            this.file = file;
            this.document = document;
        }
    }

    public class AxFramerControl : Control, ISupportInitialize
    {
        private byte[] documentData;

        public AxFramerControl()
        {
            BackColor = Color.Gray;
            ForeColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw, true);
            Menubar = true;
            Titlebar = true;
            Toolbars = true;
        }

        public event _DFramerCtlEvents_OnDocumentOpenedEventHandler OnDocumentOpened;

        /// <summary>
        /// The control's saved state from the form's resources; nothing to restore here.
        /// </summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        public bool Menubar { get; set; }

        public bool Titlebar { get; set; }

        public bool Toolbars { get; set; }

        /// <summary>
        /// Full path of the open document; empty when none is open.
        /// </summary>
        public string DocumentFullName { get; private set; } = "";

        /// <summary>
        /// How many times the open document was saved.
        /// </summary>
        public int SaveCount { get; private set; }

        /// <summary>
        /// Opens the file as the document: its contents are held until saved back.
        /// </summary>
        public void Open(object document)
        {
            string file = Convert.ToString(document);
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("The document could not be opened.", file);
            }
            documentData = File.ReadAllBytes(file);
            DocumentFullName = Path.GetFullPath(file);
            Invalidate();
            OnDocumentOpened?.Invoke(this, new _DFramerCtlEvents_OnDocumentOpenedEvent(DocumentFullName, null));
        }

        /// <summary>
        /// Writes the open document back to its file.
        /// </summary>
        public void Save()
        {
            if (documentData == null)
            {
                throw new InvalidOperationException("No document is open.");
            }
            File.WriteAllBytes(DocumentFullName, documentData);
            SaveCount++;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Path.GetFileName(DocumentFullName), Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
