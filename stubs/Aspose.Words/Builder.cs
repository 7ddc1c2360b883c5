// Stand-in for the bookmarks and the DocumentBuilder of Aspose.Words (paid licence, not used here):
// bookmarks read and written on word/document.xml (text between w:bookmarkStart and w:bookmarkEnd
// of one paragraph), and a builder that writes runs or pictures at a bookmark.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Words
{
    public enum ParagraphAlignment
    {
        Left,
        Center,
        Right,
        Justify
    }

    public partial class Document
    {
        public Range Range
        {
            get { return new Range(this); }
        }
    }

    public class Range
    {
        private readonly Document doc;

        internal Range(Document doc)
        {
            this.doc = doc;
        }

        public BookmarkCollection Bookmarks
        {
            get { return new BookmarkCollection(doc); }
        }
    }

    public class BookmarkCollection : IEnumerable
    {
        private readonly List<Bookmark> marks;

        internal BookmarkCollection(Document doc)
        {
            marks = doc.Body.Descendants(Document.W + "bookmarkStart")
                .Where(s => (string)s.Attribute(Document.W + "name") != "_GoBack")
                .Select(s => new Bookmark(doc, s)).ToList();
        }

        public int Count
        {
            get { return marks.Count; }
        }

        /// <summary>
        /// The bookmark of that name, or null.
        /// </summary>
        public Bookmark this[string name]
        {
            get { return marks.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator GetEnumerator()
        {
            return marks.GetEnumerator();
        }
    }

    public class Bookmark
    {
        internal readonly Document Doc;
        internal readonly XElement Start;

        internal Bookmark(Document doc, XElement start)
        {
            Doc = doc;
            Start = start;
        }

        public string Name
        {
            get { return (string)Start.Attribute(Document.W + "name"); }
        }

        internal XElement End
        {
            get
            {
                string id = (string)Start.Attribute(Document.W + "id");
                return Doc.Body.Descendants(Document.W + "bookmarkEnd").FirstOrDefault(e => (string)e.Attribute(Document.W + "id") == id);
            }
        }

        /// <summary>
        /// The runs after the start, up to the end or the close of the start's paragraph.
        /// </summary>
        internal List<XElement> Runs
        {
            get
            {
                XElement end = End;
                List<XElement> runs = new List<XElement>();
                foreach (XElement e in Start.ElementsAfterSelf())
                {
                    if (e == end) break;
                    if (e.Name == Document.W + "r") runs.Add(e);
                }
                return runs;
            }
        }

        public string Text
        {
            get { return string.Concat(Runs.SelectMany(r => r.Elements(Document.W + "t")).Select(t => t.Value)); }
            set
            {
                List<XElement> runs = Runs;
                // The new text keeps the look of the first run it replaces, or of the run before.
                XElement look = runs.FirstOrDefault() ?? Start.ElementsBeforeSelf(Document.W + "r").LastOrDefault();
                runs.ForEach(r => r.Remove());
                if (string.IsNullOrEmpty(value)) return;
                XElement run = new XElement(Document.W + "r");
                XElement rPr = look?.Element(Document.W + "rPr");
                if (rPr != null) run.Add(new XElement(rPr));
                run.Add(new XElement(Document.W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), value));
                Start.AddAfterSelf(run);
            }
        }
    }

    public class DocumentBuilder
    {
        private readonly Document doc;
        private readonly XElement format = new XElement(Document.W + "r");
        private XElement cursor;

        public DocumentBuilder(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// The font of the runs written next.
        /// </summary>
        public Font Font
        {
            get { return new Font(format); }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(cursor?.Parent); }
        }

        public bool MoveToBookmark(string bookmarkName)
        {
            return MoveToBookmark(bookmarkName, true, true);
        }

        /// <summary>
        /// Places the cursor at the start or end mark, before or after it.
        /// </summary>
        public bool MoveToBookmark(string bookmarkName, bool isStart, bool isAfter)
        {
            Bookmark mark = doc.Range.Bookmarks[bookmarkName];
            if (mark == null) return false;
            XElement at = isStart ? mark.Start : (mark.End ?? mark.Start);
            // The cursor is a real w:proofErr element left in document.xml until the next move,
            // whereas moving an Aspose.Words builder adds no nodes.
            XElement marker = new XElement(Document.W + "proofErr", new XAttribute(Document.W + "type", "gramStart"));
            if (isAfter) at.AddAfterSelf(marker); else at.AddBeforeSelf(marker);
            cursor?.Remove();
            cursor = marker;
            return true;
        }

        /// <summary>
        /// Writes a run at the cursor, in the builder's font.
        /// </summary>
        public void Write(string text)
        {
            XElement run = new XElement(format);
            run.Add(new XElement(Document.W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), text ?? ""));
            // Before any MoveToBookmark the cursor is null, so this throws, as InsertImage does.
            // An Aspose.Words builder starts at the beginning of the document.
            cursor.AddBeforeSelf(run);
        }

        /// <summary>
        /// Writes an inline picture at the cursor, in its own size (96 dpi).
        /// </summary>
        public Drawing.Shape InsertImage(string fileName)
        {
            string id = doc.AddImage(fileName);
            long cx, cy;
            using (Image image = Image.FromFile(fileName))
            {
                cx = (long)(image.Width * 0.75 * 12700);
                cy = (long)(image.Height * 0.75 * 12700);
            }
            XNamespace w = Document.W, wp = Document.WP, a = Document.A, pic = Document.PIC, r = Document.R;
            XElement drawing = new XElement(w + "drawing",
                new XElement(wp + "inline",
                    new XElement(wp + "extent", new XAttribute("cx", cx), new XAttribute("cy", cy)),
                    new XElement(wp + "docPr", new XAttribute("id", Math.Abs(id.GetHashCode() % 100000) + 1), new XAttribute("name", id)),
                    new XElement(a + "graphic",
                        new XElement(a + "graphicData", new XAttribute("uri", "http://schemas.openxmlformats.org/drawingml/2006/picture"),
                            new XElement(pic + "pic",
                                new XElement(pic + "nvPicPr", new XElement(pic + "cNvPr", new XAttribute("id", 0), new XAttribute("name", id)), new XElement(pic + "cNvPicPr")),
                                new XElement(pic + "blipFill", new XElement(a + "blip", new XAttribute(r + "embed", id)), new XElement(a + "stretch", new XElement(a + "fillRect"))),
                                new XElement(pic + "spPr",
                                    new XElement(a + "xfrm", new XElement(a + "off", new XAttribute("x", 0), new XAttribute("y", 0)), new XElement(a + "ext", new XAttribute("cx", cx), new XAttribute("cy", cy))),
                                    new XElement(a + "prstGeom", new XAttribute("prst", "rect"))))))));
            cursor.AddBeforeSelf(new XElement(w + "r", drawing));
            return new Drawing.Shape(doc, drawing);
        }
    }

    public class ParagraphFormat
    {
        private readonly XElement paragraph;

        internal ParagraphFormat(XElement paragraph)
        {
            this.paragraph = paragraph;
        }

        public ParagraphAlignment Alignment
        {
            set
            {
                // With no cursor, or a cursor not inside a w:p, the alignment is silently dropped.
                if (paragraph == null || paragraph.Name != Document.W + "p") return;
                XElement pPr = paragraph.Element(Document.W + "pPr");
                if (pPr == null) { pPr = new XElement(Document.W + "pPr"); paragraph.AddFirst(pPr); }
                pPr.Elements(Document.W + "jc").Remove();
                string val = value == ParagraphAlignment.Center ? "center" : value == ParagraphAlignment.Right ? "right" : value == ParagraphAlignment.Justify ? "both" : "left";
                pPr.Add(new XElement(Document.W + "jc", new XAttribute(Document.W + "val", val)));
            }
        }
    }

    public partial class Font
    {
        /// <summary>
        /// Points (w:sz holds half-points).
        /// </summary>
        public double Size
        {
            get
            {
                string v = (string)run.Element(Document.W + "rPr")?.Element(Document.W + "sz")?.Attribute(Document.W + "val");
                // A run with no w:sz of its own reads as 0 here, whereas Aspose.Words gives the
                // size that applies through styles and defaults.
                return v == null ? 0 : double.Parse(v, CultureInfo.InvariantCulture) / 2;
            }
            set
            {
                XElement rPr = run.Element(Document.W + "rPr");
                if (rPr == null) { rPr = new XElement(Document.W + "rPr"); run.AddFirst(rPr); }
                string half = ((int)Math.Round(value * 2)).ToString(CultureInfo.InvariantCulture);
                foreach (string n in new[] { "sz", "szCs" })
                {
                    rPr.Elements(Document.W + n).Remove();
                    rPr.Add(new XElement(Document.W + n, new XAttribute(Document.W + "val", half)));
                }
            }
        }
    }
}

namespace Aspose.Words.Drawing
{
    public enum HorizontalAlignment
    {
        None,
        Left,
        Center,
        Right
    }

    public partial class Shape
    {
        /// <summary>
        /// Held only: pictures are written inline, in the paragraph's alignment.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment { get; set; }
    }
}
