// Stand-in for Aspose.Pdf (paid licence, not used here): a PDF file opened with PDFsharp; pages
// added with text and pictures laid out top to bottom, pictures placed by content operators
// (save state, matrix, draw, restore), written on Save.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Aspose.StandIn;

namespace Aspose.Pdf
{
    public sealed class Document : IDisposable
    {
        internal readonly PdfDocument Pdf;

        public Document(string fileName)
        {
            StandInFontResolver.Register();
            Pdf = PdfReader.Open(fileName, PdfDocumentOpenMode.Modify);
            Pages = new PageCollection(this);
            Info = new DocumentInfo(Pdf);
        }

        public PageCollection Pages { get; }

        public DocumentInfo Info { get; }

        public void Save(string fileName)
        {
            foreach (Page page in Pages.All) page.Render();
            Pdf.Save(fileName);
        }

        public void Dispose()
        {
            Pdf.Dispose();
        }
    }

    /// <summary>
    /// The document information entries by name without the slash ("Creator", "Producer" ...).
    /// </summary>
    public sealed class DocumentInfo
    {
        private readonly PdfDocument pdf;

        internal DocumentInfo(PdfDocument pdf)
        {
            this.pdf = pdf;
        }

        public bool ContainsKey(string key)
        {
            return pdf.Info.Elements.ContainsKey("/" + key);
        }

        public string this[string key]
        {
            get { return pdf.Info.Elements.GetString("/" + key); }
        }
    }

    /// <summary>
    /// Pages numbered from 1.
    /// </summary>
    public sealed class PageCollection
    {
        private readonly Document document;
        private readonly List<Page> pages = new List<Page>();

        internal PageCollection(Document document)
        {
            this.document = document;
            foreach (PdfPage p in document.Pdf.Pages) pages.Add(new Page(p));
        }

        internal IEnumerable<Page> All
        {
            get { return pages; }
        }

        public int Count
        {
            get { return pages.Count; }
        }

        public Page this[int number]
        {
            get { return pages[number - 1]; }
        }

        /// <summary>
        /// A new A4 page at the end.
        /// </summary>
        public Page Add()
        {
            PdfPage p = document.Pdf.AddPage();
            p.Width = XUnit.FromPoint(595);
            p.Height = XUnit.FromPoint(842);
            Page page = new Page(p);
            pages.Add(page);
            return page;
        }
    }

    public sealed class Page
    {
        internal readonly PdfPage PdfPage;

        internal Page(PdfPage page)
        {
            PdfPage = page;
        }

        public Resources Resources { get; } = new Resources();

        public OperatorCollection Contents { get; } = new OperatorCollection();

        public PageInfo PageInfo { get; } = new PageInfo();

        public Paragraphs Paragraphs { get; } = new Paragraphs();

        /// <summary>
        /// Draws what was added since the file was opened.
        /// </summary>
        internal void Render()
        {
            if (Contents.Items.Count == 0 && Paragraphs.Items.Count == 0) return;
            double pageHeight = PdfPage.Height.Point;
            using (XGraphics gfx = XGraphics.FromPdfPage(PdfPage, XGraphicsPdfPageOptions.Append))
            {
                // Operators: a picture is drawn into the unit square that the current matrix maps.
                var states = new Stack<DOM.Matrix>();
                DOM.Matrix ctm = new DOM.Matrix(new double[] { 1, 0, 0, 1, 0, 0 });
                foreach (Operator op in Contents.Items)
                {
                    // A cm operator here replaces the current matrix. In PDF it is multiplied onto
                    // the current matrix, so nested matrices place pictures differently from how a
                    // viewer draws the saved file.
                    if (op is Operator.GSave) states.Push(ctm);
                    else if (op is Operator.GRestore) ctm = states.Count > 0 ? states.Pop() : ctm;
                    else if (op is Operator.ConcatenateMatrix) ctm = ((Operator.ConcatenateMatrix)op).Matrix;
                    else if (op is Operator.Do)
                    {
                        XImage image = Resources.Images.Find(((Operator.Do)op).Name);
                        if (image == null) continue;
                        // Only a, d, e and f are read. The b and c entries are ignored, so a
                        // rotated or skewed matrix draws the picture upright, unlike in PDF.
                        double[] m = ctm.Data;
                        using (PdfSharp.Drawing.XImage x = image.Open())
                            gfx.DrawImage(x, m[4], pageHeight - m[5] - m[3], m[0], m[3]);
                    }
                }
                // Paragraphs flow down from the top margin.
                MarginInfo margin = PageInfo.Margin ?? new MarginInfo();
                double top = margin.Top, width = PdfPage.Width.Point - margin.Left - margin.Right;
                // Paragraphs are never carried onto a new page and the bottom margin is not read,
                // so text past the page end is cut off, whereas Aspose.Pdf adds pages.
                foreach (BaseParagraph paragraph in Paragraphs.Items)
                {
                    if (paragraph is Text.TextFragment)
                    {
                        var fragment = (Text.TextFragment)paragraph;
                        TextFont font = new TextFont(fragment.TextState.FontSize, false);
                        foreach (string line in (fragment.Text ?? "").Replace("\r\n", "\n").Split('\n'))
                        {
                            double x = margin.Left;
                            // Only Center moves a line here. Right and Justify are drawn from the
                            // left margin, unlike in Aspose.Pdf.
                            if (fragment.TextState.HorizontalAlignment == HorizontalAlignment.Center)
                                x += (width - font.Measure(gfx, line)) / 2;
                            font.Draw(gfx, line, x, top);
                            top += font.Height;
                        }
                    }
                    else if (paragraph is Image)
                    {
                        var picture = (Image)paragraph;
                        using (PdfSharp.Drawing.XImage x = PdfSharp.Drawing.XImage.FromFile(picture.File))
                        {
                            double w = picture.FixWidth > 0 ? Math.Min(picture.FixWidth, width) : x.PointWidth;
                            double h = picture.FixHeight > 0 ? picture.FixHeight * w / (picture.FixWidth > 0 ? picture.FixWidth : w) : x.PointHeight;
                            gfx.DrawImage(x, margin.Left, top, w, h);
                            top += h;
                        }
                    }
                }
            }
        }
    }

    public sealed class PageInfo
    {
        public MarginInfo Margin { get; set; }
    }

    public sealed class MarginInfo
    {
        public double Left { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
        public double Right { get; set; }
    }

    public sealed class Resources
    {
        public XImageCollection Images { get; } = new XImageCollection();
    }

    /// <summary>
    /// Pictures of a page, numbered from 1; each is read whole when added.
    /// </summary>
    public sealed class XImageCollection
    {
        private readonly List<XImage> images = new List<XImage>();

        public void Add(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                images.Add(new XImage("Im" + (images.Count + 1) + "_" + Guid.NewGuid().ToString("N").Substring(0, 6), ms.ToArray()));
            }
        }

        public int Count
        {
            get { return images.Count; }
        }

        public XImage this[int number]
        {
            get { return images[number - 1]; }
        }

        internal XImage Find(string name)
        {
            return images.FirstOrDefault(i => i.Name == name);
        }
    }

    public sealed class XImage
    {
        private readonly byte[] data;

        internal XImage(string name, byte[] data)
        {
            Name = name;
            this.data = data;
        }

        public string Name { get; }

        internal PdfSharp.Drawing.XImage Open()
        {
            return PdfSharp.Drawing.XImage.FromStream(new MemoryStream(data));
        }
    }

    public sealed class Rectangle
    {
        public Rectangle(double llx, double lly, double urx, double ury)
        {
            LLX = llx; LLY = lly; URX = urx; URY = ury;
        }

        public double LLX { get; }
        public double LLY { get; }
        public double URX { get; }
        public double URY { get; }
    }

    public sealed class OperatorCollection
    {
        internal readonly List<Operator> Items = new List<Operator>();

        public void Add(Operator op)
        {
            Items.Add(op);
        }
    }

    public abstract class Operator
    {
        public sealed class GSave : Operator
        {
        }

        public sealed class GRestore : Operator
        {
        }

        public sealed class ConcatenateMatrix : Operator
        {
            public ConcatenateMatrix(DOM.Matrix matrix)
            {
                Matrix = matrix;
            }

            internal DOM.Matrix Matrix { get; }
        }

        public sealed class Do : Operator
        {
            public Do(string name)
            {
                Name = name;
            }

            internal string Name { get; }
        }
    }

    public enum HorizontalAlignment
    {
        None,
        Left,
        Center,
        Right,
        Justify
    }

    public abstract class BaseParagraph
    {
    }

    public sealed class Paragraphs
    {
        internal readonly List<BaseParagraph> Items = new List<BaseParagraph>();

        public void Add(BaseParagraph paragraph)
        {
            Items.Add(paragraph);
        }
    }

    /// <summary>
    /// A picture from a file, FixWidth wide (points); FixHeight keeps to that width's scale.
    /// </summary>
    public sealed class Image : BaseParagraph
    {
        public string File { get; set; }
        public double FixWidth { get; set; }
        public double FixHeight { get; set; }
    }
}

namespace Aspose.Pdf.DOM
{
    /// <summary>
    /// a b c d e f of a PDF transformation matrix.
    /// </summary>
    public sealed class Matrix
    {
        public Matrix(double[] matrix)
        {
            Data = (double[])matrix.Clone();
        }

        internal double[] Data { get; }
    }
}

namespace Aspose.Pdf.Text
{
    public sealed class TextFragment : BaseParagraph
    {
        public TextFragment(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public TextState TextState { get; } = new TextState();
    }

    public sealed class TextState
    {
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public Font Font { get; set; }
        public double FontSize { get; set; } = 12;
    }

    /// <summary>
    /// Text is drawn with the stand-in's Latin and CJK faces whatever font is named.
    /// </summary>
    public sealed class Font
    {
        internal Font(string name)
        {
            FontName = name;
        }

        public string FontName { get; }
    }

    public static class FontRepository
    {
        public static Font FindFont(string fontName)
        {
            // Any name gives a Font here, whereas Aspose.Pdf throws FontNotFoundException for a
            // font it cannot find.
            return new Font(fontName);
        }
    }
}
