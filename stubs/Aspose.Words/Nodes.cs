// Stand-in for the node model of Aspose.Words (paid licence, not used here): the runs and the
// text-box shapes of a .docx, read and changed on its word/document.xml; an empty document;
// appending documents. Edits are written back into the NPOI document before it is used again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using NPOI.XWPF.UserModel;

namespace Aspose.Words
{
    public enum NodeType
    {
        Any,
        Run,
        Shape,
        Paragraph
    }

    public enum ImportFormatMode
    {
        UseDestinationStyles,
        KeepSourceFormatting,
        KeepDifferentStyles
    }

    public partial class Document
    {
        internal static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        internal static readonly XNamespace V = "urn:schemas-microsoft-com:vml";
        internal static readonly XNamespace WPS = "http://schemas.microsoft.com/office/word/2010/wordprocessingShape";
        internal static readonly XNamespace WP = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
        internal static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        internal static readonly XNamespace PIC = "http://schemas.openxmlformats.org/drawingml/2006/picture";
        internal static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace REL = "http://schemas.openxmlformats.org/package/2006/relationships";

        private byte[] package;
        private XDocument xml;
        private readonly List<Tuple<string, byte[]>> newImages = new List<Tuple<string, byte[]>>();

        /// <summary>
        /// A new, empty document.
        /// </summary>
        public Document()
        {
            xwpf = new XWPFDocument();
            xwpf.CreateParagraph();
        }

        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            return new NodeCollection(this, Body, nodeType, isDeep);
        }

        public SectionCollection Sections
        {
            get { return new SectionCollection(Body.Descendants(W + "sectPr").Count()); }
        }

        /// <summary>
        /// Empties the body; the next appended document brings its own page settings.
        /// </summary>
        public void RemoveAllChildren()
        {
            Body.RemoveNodes();
        }

        /// <summary>
        /// Appends the body of src as a new section (text, tables, text boxes; no pictures or
        /// headers of src).
        /// </summary>
        public void AppendDocument(Document src, ImportFormatMode importFormatMode)
        {
            // importFormatMode is ignored, and no styles, numbering or other parts of src are
            // copied, so copied style references resolve against this document's styles whatever
            // mode is passed.
            XElement body = Body;
            List<XElement> items = src.Body.Elements().Select(e => new XElement(e)).ToList();
            XElement last = body.Elements().LastOrDefault();
            if (last != null && last.Name == W + "sectPr")
            {
                // The section that ends here keeps its settings in its last paragraph.
                last.Remove();
                body.Add(new XElement(W + "p", new XElement(W + "pPr", last)));
            }
            body.Add(items);
        }

        internal XElement Body
        {
            get
            {
                if (xml == null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        xwpf.Write(ms);
                        package = ms.ToArray();
                    }
                    using (ZipArchive zip = new ZipArchive(new MemoryStream(package), ZipArchiveMode.Read))
                    using (Stream s = zip.GetEntry("word/document.xml").Open())
                    {
                        xml = XDocument.Load(s);
                    }
                }
                return xml.Root.Element(W + "body");
            }
        }

        /// <summary>
        /// Adds an image part for a picture run; returns its relationship id.
        /// </summary>
        internal string AddImage(string fileName)
        {
            string id = "rIdImg" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ext = (Path.GetExtension(fileName) ?? ".png").ToLowerInvariant();
            newImages.Add(Tuple.Create(id + ext, File.ReadAllBytes(fileName)));
            return id;
        }

        private void flushXml()
        {
            if (xml == null) return;
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(package, 0, package.Length);
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Update, true))
                {
                    replace(zip, "word/document.xml", xml);
                    if (newImages.Count > 0)
                    {
                        ZipArchiveEntry relsEntry = zip.GetEntry("word/_rels/document.xml.rels");
                        XDocument rels = new XDocument(new XElement(REL + "Relationships"));
                        if (relsEntry != null)
                            using (Stream s = relsEntry.Open()) rels = XDocument.Load(s);
                        foreach (var image in newImages)
                        {
                            using (Stream s = zip.CreateEntry("word/media/" + image.Item1).Open()) s.Write(image.Item2, 0, image.Item2.Length);
                            rels.Root.Add(new XElement(REL + "Relationship", new XAttribute("Id", Path.GetFileNameWithoutExtension(image.Item1)),
                                new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/image"),
                                new XAttribute("Target", "media/" + image.Item1)));
                        }
                        replace(zip, "word/_rels/document.xml.rels", rels);
                        ZipArchiveEntry typesEntry = zip.GetEntry("[Content_Types].xml");
                        XDocument types;
                        using (Stream s = typesEntry.Open()) types = XDocument.Load(s);
                        XNamespace ct = types.Root.Name.Namespace;
                        foreach (string ext in newImages.Select(i => Path.GetExtension(i.Item1).TrimStart('.')).Distinct())
                        {
                            if (!types.Root.Elements(ct + "Default").Any(d => string.Equals((string)d.Attribute("Extension"), ext, StringComparison.OrdinalIgnoreCase)))
                                types.Root.Add(new XElement(ct + "Default", new XAttribute("Extension", ext), new XAttribute("ContentType", "image/" + (ext == "jpg" ? "jpeg" : ext))));
                        }
                        replace(zip, "[Content_Types].xml", types);
                    }
                }
                xml = null;
                newImages.Clear();
                xwpf = new XWPFDocument(new MemoryStream(ms.ToArray()));
            }
        }

        private static void replace(ZipArchive zip, string name, XDocument content)
        {
            zip.GetEntry(name)?.Delete();
            using (Stream s = zip.CreateEntry(name).Open()) content.Save(s);
        }
    }

    public class SectionCollection
    {
        private readonly int count;

        internal SectionCollection(int count)
        {
            this.count = count;
        }

        public int Count
        {
            get { return count; }
        }

        public Section this[int index]
        {
            get
            {
                if (index < 0 || index >= count) throw new ArgumentOutOfRangeException(nameof(index));
                // Each lookup makes a new Section with new headers and footers, so a
                // LinkToPrevious call is lost by the next lookup. Aspose.Words returns the same
                // section object.
                return new Section();
            }
        }
    }

    public class Section
    {
        public HeaderFooterCollection HeadersFooters { get; } = new HeaderFooterCollection();
    }

    /// <summary>
    /// Appended sections carry no headers of their own here, so they always keep the ones they
    /// have; the setting is only held.
    /// </summary>
    public class HeaderFooterCollection
    {
        public bool IsLinkedToPrevious { get; private set; } = true;

        public void LinkToPrevious(bool isLinkToPrevious)
        {
            IsLinkedToPrevious = isLinkToPrevious;
        }
    }

    public abstract class Node
    {
        internal readonly Document Doc;
        internal readonly XElement Element;

        internal Node(Document doc, XElement element)
        {
            Doc = doc;
            Element = element;
        }

        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            return new NodeCollection(Doc, Element, nodeType, isDeep);
        }

        public void Remove()
        {
            Element.Remove();
        }
    }

    public class NodeCollection : IEnumerable
    {
        private readonly List<Node> nodes;

        internal NodeCollection(Document doc, XElement parent, NodeType type, bool deep)
        {
            IEnumerable<XElement> all = deep ? parent.Descendants() : parent.Elements();
            // The nodes are gathered once, so later additions and removals do not show, whereas
            // Aspose.Words node collections are live.
            nodes = new List<Node>();
            foreach (XElement e in all)
            {
                // NodeType.Paragraph never matches, and Any yields only runs and text-box shapes,
                // whereas Aspose.Words returns every node of the kind asked.
                if ((type == NodeType.Run || type == NodeType.Any) && e.Name == Document.W + "r")
                    nodes.Add(new Run(doc, e));
                else if ((type == NodeType.Shape || type == NodeType.Any) && isTextBoxShape(e))
                    nodes.Add(new Drawing.Shape(doc, e));
            }
        }

        /// <summary>
        /// A VML shape (v:shape, v:rect ...) or a DrawingML drawing that holds a text box.
        /// </summary>
        private static bool isTextBoxShape(XElement e)
        {
            // Pictures and other shapes without a text box are not Shape nodes here, unlike in
            // Aspose.Words, which lists all shapes.
            if (e.Name.Namespace == Document.V && e.Name.LocalName != "textbox" && e.Elements(Document.V + "textbox").Any()) return true;
            return e.Name == Document.W + "drawing" && e.Descendants(Document.WPS + "txbx").Any();
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public Node this[int index]
        {
            get { return nodes[index]; }
        }

        public Node[] ToArray()
        {
            return nodes.ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            return nodes.GetEnumerator();
        }
    }

    public class Run : Node
    {
        internal Run(Document doc, XElement element) : base(doc, element)
        {
        }

        public string Text
        {
            get { return string.Concat(Element.Elements(Document.W + "t").Select(t => t.Value)); }
            set
            {
                List<XElement> texts = Element.Elements(Document.W + "t").ToList();
                foreach (XElement t in texts.Skip(1)) t.Remove();
                XElement first = texts.FirstOrDefault();
                if (first == null)
                {
                    first = new XElement(Document.W + "t");
                    Element.Add(first);
                }
                first.Value = value ?? "";
                first.SetAttributeValue(XNamespace.Xml + "space", "preserve");
            }
        }

        public Font Font
        {
            get { return new Font(Element); }
        }
    }

    public partial class Font
    {
        private readonly XElement run;

        internal Font(XElement run)
        {
            this.run = run;
        }

        /// <summary>
        /// The run's east Asian or ASCII font; setting writes all of them.
        /// </summary>
        public string Name
        {
            get
            {
                XElement fonts = run.Element(Document.W + "rPr")?.Element(Document.W + "rFonts");
                return (string)fonts?.Attribute(Document.W + "eastAsia") ?? (string)fonts?.Attribute(Document.W + "ascii");
            }
            set
            {
                if (value == null) return;
                XElement rPr = run.Element(Document.W + "rPr");
                if (rPr == null) { rPr = new XElement(Document.W + "rPr"); run.AddFirst(rPr); }
                XElement fonts = rPr.Element(Document.W + "rFonts");
                if (fonts == null) { fonts = new XElement(Document.W + "rFonts"); rPr.AddFirst(fonts); }
                foreach (string a in new[] { "ascii", "hAnsi", "eastAsia" }) fonts.SetAttributeValue(Document.W + a, value);
            }
        }
    }
}

namespace Aspose.Words.Drawing
{
    /// <summary>
    /// A text-box shape; sizes in points.
    /// </summary>
    public partial class Shape : Node
    {
        internal Shape(Document doc, XElement element) : base(doc, element)
        {
        }

        private bool isVml
        {
            get { return Element.Name.Namespace == Document.V; }
        }

        public Color FillColor
        {
            set
            {
                // Only transparency counts here: the colour itself is never written, and a visible
                // colour on a DrawingML shape changes nothing, unlike in Aspose.Words.
                if (isVml) Element.SetAttributeValue("filled", value.A == 0 ? "f" : "t");
                else if (value.A == 0) noFill(spPr());
            }
        }

        public Color StrokeColor
        {
            set
            {
                if (isVml) Element.SetAttributeValue("stroked", value.A == 0 ? "f" : "t");
                else if (value.A == 0)
                {
                    XElement sp = spPr();
                    XElement ln = sp.Element(Document.A + "ln");
                    if (ln == null) { ln = new XElement(Document.A + "ln"); sp.Add(ln); }
                    noFill(ln);
                }
            }
        }

        public double Width
        {
            get { return size("width", "cx"); }
            set { setSize("width", "cx", value); }
        }

        public double Height
        {
            get { return size("height", "cy"); }
            set { setSize("height", "cy", value); }
        }

        public ImageData ImageData
        {
            get { return new ImageData(this); }
        }

        internal XElement TextContent
        {
            get { return Element.Descendants(Document.W + "txbxContent").FirstOrDefault(); }
        }

        private XElement spPr()
        {
            // A picture (pic:pic) keeps its fill in its own spPr.
            XElement picSp = Element.Descendants(Document.PIC + "spPr").FirstOrDefault();
            if (picSp != null && !Element.Descendants(Document.WPS + "wsp").Any()) return picSp;
            XElement wsp = Element.Descendants(Document.WPS + "wsp").First();
            XElement sp = wsp.Element(Document.WPS + "spPr");
            if (sp == null) { sp = new XElement(Document.WPS + "spPr"); wsp.Add(sp); }
            return sp;
        }

        private static void noFill(XElement parent)
        {
            parent.Elements().Where(e => e.Name.LocalName.EndsWith("Fill")).Remove();
            parent.AddFirst(new XElement(Document.A + "noFill"));
        }

        private double size(string css, string emu)
        {
            if (isVml)
            {
                string v = style().TryGetValue(css, out string s) ? s : null;
                // A VML size in any unit other than pt reads as 0 here, whereas Aspose.Words
                // converts the unit.
                return v != null && v.EndsWith("pt") ? double.Parse(v.Substring(0, v.Length - 2), CultureInfo.InvariantCulture) : 0;
            }
            XElement extent = Element.Descendants(Document.WP + "extent").FirstOrDefault();
            return extent == null ? 0 : (double)extent.Attribute(emu) / 12700;
        }

        private void setSize(string css, string emu, double points)
        {
            if (isVml)
            {
                Dictionary<string, string> st = style();
                st[css] = points.ToString("0.##", CultureInfo.InvariantCulture) + "pt";
                Element.SetAttributeValue("style", string.Join(";", st.Select(kv => kv.Key + ":" + kv.Value)));
            }
            // A picture put into the box takes the box's size.
            foreach (XElement ext in Element.Descendants().Where(e => e.Name == Document.WP + "extent" || e.Name == Document.A + "ext"))
                ext.SetAttributeValue(emu, (long)(points * 12700));
        }

        private Dictionary<string, string> style()
        {
            return ((string)Element.Attribute("style") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { ':' }, 2)).Where(p => p.Length == 2)
                .ToDictionary(p => p[0].Trim(), p => p[1].Trim());
        }
    }

    public class ImageData
    {
        private readonly Shape shape;

        internal ImageData(Shape shape)
        {
            this.shape = shape;
        }

        /// <summary>
        /// Puts the picture into the text box, in place of its text, in the box's size.
        /// </summary>
        public void SetImage(string fileName)
        {
            string id = shape.Doc.AddImage(fileName);
            long cx, cy;
            using (Image image = Image.FromFile(fileName))
            {
                double w = shape.Width > 0 ? shape.Width : image.Width * 0.75, h = shape.Height > 0 ? shape.Height : image.Height * 0.75;
                cx = (long)(w * 12700); cy = (long)(h * 12700);
            }
            XNamespace w_ = Document.W, wp = Document.WP, a = Document.A, pic = Document.PIC, r = Document.R;
            XElement drawing = new XElement(w_ + "drawing",
                new XAttribute(XNamespace.Xmlns + "a", a.NamespaceName), new XAttribute(XNamespace.Xmlns + "pic", pic.NamespaceName),
                new XElement(wp + "inline",
                    new XElement(wp + "extent", new XAttribute("cx", cx), new XAttribute("cy", cy)),
                    new XElement(wp + "docPr", new XAttribute("id", Math.Abs(id.GetHashCode() % 100000) + 1), new XAttribute("name", id)),
                    new XElement(a + "graphic",
                        new XElement(a + "graphicData", new XAttribute("uri", "http://schemas.openxmlformats.org/drawingml/2006/picture"),
                            new XElement(pic + "pic",
                                new XElement(pic + "nvPicPr", new XElement(pic + "cNvPr", new XAttribute("id", 0), new XAttribute("name", Path.GetFileName(fileName))), new XElement(pic + "cNvPicPr")),
                                new XElement(pic + "blipFill", new XElement(a + "blip", new XAttribute(r + "embed", id)), new XElement(a + "stretch", new XElement(a + "fillRect"))),
                                new XElement(pic + "spPr",
                                    new XElement(a + "xfrm", new XElement(a + "off", new XAttribute("x", 0), new XAttribute("y", 0)), new XElement(a + "ext", new XAttribute("cx", cx), new XAttribute("cy", cy))),
                                    new XElement(a + "prstGeom", new XAttribute("prst", "rect"))))))));
            XElement content = shape.TextContent;
            XElement paragraph = content?.Element(w_ + "p");
            if (paragraph == null) return;
            paragraph.Elements(w_ + "r").Remove();
            paragraph.Add(new XElement(w_ + "r", drawing));
        }
    }
}
