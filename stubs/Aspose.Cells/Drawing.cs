// Stand-in for the drawing objects of Aspose.Cells (paid licence, not used here): the text boxes,
// shapes and pictures of an .xlsx sheet, read and changed through NPOI's XSSF drawing; the
// sheet's visibility; a cell's value type and PutValue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Aspose.Cells.Drawing;

namespace Aspose.Cells
{
    public enum VisibilityType
    {
        Visible,
        Hidden,
        VeryHidden
    }

    public enum CellValueType
    {
        IsBool,
        IsDateTime,
        IsError,
        IsNull,
        IsNumeric,
        IsString,
        IsUnknown
    }

    public partial class Worksheet
    {
        public VisibilityType VisibilityType
        {
            get
            {
                int index = Workbook.Book.GetSheetIndex(Sheet);
                if (Workbook.Book.IsSheetVeryHidden(index)) return VisibilityType.VeryHidden;
                return Workbook.Book.IsSheetHidden(index) ? VisibilityType.Hidden : VisibilityType.Visible;
            }
            set { SetVisibility(value); }
        }

        /// <summary>
        /// The shapes that hold text (text boxes and text-bearing shapes), in drawing order.
        /// </summary>
        public TextBoxCollection TextBoxes
        {
            get { return new TextBoxCollection(this); }
        }

        public ShapeCollection Shapes
        {
            get { return new ShapeCollection(this); }
        }

        public PictureCollection Pictures
        {
            get { return new PictureCollection(this); }
        }

        internal XSSFDrawing Drawing(bool create)
        {
            XSSFSheet sheet = Sheet as XSSFSheet;
            if (sheet == null) return null;
            return sheet.GetDrawingPatriarch() ?? (create ? (XSSFDrawing)sheet.CreateDrawingPatriarch() : null);
        }

        internal List<XSSFShape> DrawingShapes()
        {
            XSSFDrawing drawing = Drawing(false);
            return drawing == null ? new List<XSSFShape>() : drawing.GetShapes();
        }

        /// <summary>
        /// Pixels from the sheet's left edge to the column's left edge.
        /// </summary>
        internal double ColumnLeft(int column)
        {
            double px = 0;
            for (int c = 0; c < column; c++) px += Sheet.GetColumnWidthInPixels(c);
            return px;
        }

        internal double RowTop(int row)
        {
            double px = 0;
            for (int r = 0; r < row; r++) px += rowHeight(r);
            return px;
        }

        internal double rowHeight(int row)
        {
            IRow r = Sheet.GetRow(row);
            float points = r == null ? Sheet.DefaultRowHeightInPoints : r.HeightInPoints;
            return points * 96 / 72;
        }

        /// <summary>
        /// The column and the pixel offset into it of a distance from the sheet's left edge.
        /// </summary>
        internal void ColumnAt(double px, out int column, out double offset)
        {
            column = 0;
            double w;
            while (px >= (w = Sheet.GetColumnWidthInPixels(column)) && w > 0) { px -= w; column++; }
            offset = px;
        }

        internal void RowAt(double px, out int row, out double offset)
        {
            row = 0;
            double h;
            while (px >= (h = rowHeight(row)) && h > 0) { px -= h; row++; }
            offset = px;
        }
    }

    public partial class Cell
    {
        public CellValueType Type
        {
            get
            {
                object v = Value;
                if (v == null) return CellValueType.IsNull;
                if (v is DateTime) return CellValueType.IsDateTime;
                if (v is bool) return CellValueType.IsBool;
                if (v is double) return CellValueType.IsNumeric;
                if (v is string) return CellValueType.IsString;
                return CellValueType.IsUnknown;
            }
        }

        /// <summary>
        /// Setting "" clears the formula; any other text is taken as an A1 formula.
        /// </summary>
        public string R1C1Formula
        {
            // Reads and writes the A1 formula, whereas Aspose.Cells parses and returns R1C1
            // notation here.
            get { return Formula; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    ICell cell = find();
                    if (cell != null && cell.CellType == CellType.Formula) cell.SetCellType(CellType.Blank);
                }
                else
                {
                    Formula = value;
                }
            }
        }

        public void PutValue(object value)
        {
            Value = value;
        }
    }
}

namespace Aspose.Cells.Drawing
{
    public enum FillType
    {
        Automatic,
        None,
        Solid,
        Gradient,
        Texture,
        Pattern
    }

    public class FillFormat
    {
        private readonly Shape shape;

        internal FillFormat(Shape shape)
        {
            this.shape = shape;
        }

        public FillType FillType
        {
            get { return shape.XShape.IsNoFill ? FillType.None : FillType.Solid; }
            set { shape.XShape.IsNoFill = value == FillType.None; }
        }
    }

    /// <summary>
    /// A shape of the sheet's drawing; sizes and offsets in pixels.
    /// </summary>
    public class Shape
    {
        internal readonly Worksheet Sheet;
        internal readonly XSSFShape XShape;

        internal Shape(Worksheet sheet, XSSFShape shape)
        {
            Sheet = sheet;
            XShape = shape;
        }

        internal XSSFClientAnchor Anchor
        {
            get { return (XSSFClientAnchor)XShape.GetAnchor(); }
        }

        /// <summary>
        /// The shape's text; null for shapes without text (pictures).
        /// </summary>
        public string Text
        {
            get { return (XShape as XSSFSimpleShape)?.Text; }
            set { (XShape as XSSFSimpleShape)?.SetText(value ?? ""); }
        }

        public bool HasLine
        {
            // Setting true does nothing, so a removed line cannot be brought back; in
            // Aspose.Cells, setting true shows the shape's line.
            get { return XShape.LineStyle != LineStyle.None; }
            set { if (!value) XShape.LineStyle = LineStyle.None; }
        }

        public FillFormat Fill
        {
            get { return new FillFormat(this); }
        }

        public int LeftToCorner
        {
            get { return (int)Math.Round(Sheet.ColumnLeft(Anchor.Col1) + Anchor.Dx1 / (double)XSSFShape.EMU_PER_PIXEL); }
            set { move(value, TopToCorner); }
        }

        public int TopToCorner
        {
            get { return (int)Math.Round(Sheet.RowTop(Anchor.Row1) + Anchor.Dy1 / (double)XSSFShape.EMU_PER_PIXEL); }
            set { move(LeftToCorner, value); }
        }

        public int Width
        {
            get { return (int)Math.Round(Sheet.ColumnLeft(Anchor.Col2) + Anchor.Dx2 / (double)XSSFShape.EMU_PER_PIXEL) - LeftToCorner; }
            set { place(LeftToCorner, TopToCorner, value, Height); }
        }

        public int Height
        {
            get { return (int)Math.Round(Sheet.RowTop(Anchor.Row2) + Anchor.Dy2 / (double)XSSFShape.EMU_PER_PIXEL) - TopToCorner; }
            set { place(LeftToCorner, TopToCorner, Width, value); }
        }

        private void move(int left, int top)
        {
            place(left, top, Width, Height);
        }

        private void place(int left, int top, int width, int height)
        {
            XSSFClientAnchor a = Anchor;
            int col, row;
            double dx, dy;
            Sheet.ColumnAt(Math.Max(0, left), out col, out dx);
            Sheet.RowAt(Math.Max(0, top), out row, out dy);
            a.Col1 = col; a.Dx1 = (int)(dx * XSSFShape.EMU_PER_PIXEL);
            a.Row1 = row; a.Dy1 = (int)(dy * XSSFShape.EMU_PER_PIXEL);
            Sheet.ColumnAt(Math.Max(0, left + width), out col, out dx);
            Sheet.RowAt(Math.Max(0, top + height), out row, out dy);
            a.Col2 = col; a.Dx2 = (int)(dx * XSSFShape.EMU_PER_PIXEL);
            a.Row2 = row; a.Dy2 = (int)(dy * XSSFShape.EMU_PER_PIXEL);
        }
    }

    public class TextBox : Shape
    {
        internal TextBox(Worksheet sheet, XSSFShape shape) : base(sheet, shape)
        {
        }
    }

    public class Picture : Shape
    {
        internal Picture(Worksheet sheet, XSSFShape shape) : base(sheet, shape)
        {
        }

        /// <summary>
        /// Held only: pictures are anchored to their cells as NPOI places them.
        /// </summary>
        public Aspose.Cells.Drawing.PlacementType Placement { get; set; }

        /// <summary>
        /// Only stored and never written to the picture, whereas Aspose.Cells draws the picture's
        /// border in this colour.
        /// </summary>
        public System.Drawing.Color BorderLineColor { get; set; }
    }

    public class ShapeCollection : IEnumerable
    {
        private readonly Worksheet sheet;
        private readonly List<XSSFShape> shapes;

        internal ShapeCollection(Worksheet sheet)
        {
            this.sheet = sheet;
            shapes = sheet.DrawingShapes();
        }

        public int Count
        {
            get { return shapes.Count; }
        }

        public Shape this[int index]
        {
            get
            {
                XSSFShape s = shapes[index];
                if (s is XSSFPicture) return new Picture(sheet, s);
                if (s is XSSFSimpleShape) return new TextBox(sheet, s);
                return new Shape(sheet, s);
            }
        }

        /// <summary>
        /// Takes the shape out of the sheet's drawing.
        /// </summary>
        public void Remove(Shape shape)
        {
            XSSFDrawing drawing = sheet.Drawing(false);
            if (drawing == null) return;
            drawing.GetCTDrawing().CellAnchors.Remove(shape.XShape.cellanchor);
            shapes.Remove(shape.XShape);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }
    }

    public class TextBoxCollection : IEnumerable
    {
        private readonly Worksheet sheet;
        private readonly List<XSSFSimpleShape> shapes;

        internal TextBoxCollection(Worksheet sheet)
        {
            this.sheet = sheet;
            shapes = sheet.DrawingShapes().OfType<XSSFSimpleShape>().ToList();
        }

        public int Count
        {
            get { return shapes.Count; }
        }

        public TextBox this[int index]
        {
            get { return new TextBox(sheet, shapes[index]); }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return this[i];
        }
    }

    public class PictureCollection
    {
        private readonly Worksheet sheet;
        private readonly List<XSSFPicture> pictures;

        internal PictureCollection(Worksheet sheet)
        {
            this.sheet = sheet;
            pictures = sheet.DrawingShapes().OfType<XSSFPicture>().ToList();
        }

        public int Count
        {
            get { return pictures.Count; }
        }

        public Picture this[int index]
        {
            get { return new Picture(sheet, sheet.DrawingShapes().OfType<XSSFPicture>().ElementAt(index)); }
        }

        /// <summary>
        /// Adds the image file at the cell's top-left corner in its own pixel size; returns its
        /// index.
        /// </summary>
        public int Add(int upperLeftRow, int upperLeftColumn, string fileName)
        {
            XSSFDrawing drawing = sheet.Drawing(true);
            if (drawing == null) throw new NotSupportedException("Pictures can be added to .xlsx sheets only.");
            string ext = (Path.GetExtension(fileName) ?? "").ToLowerInvariant();
            PictureType type = ext == ".jpg" || ext == ".jpeg" ? PictureType.JPEG : ext == ".bmp" ? PictureType.BMP : ext == ".gif" ? PictureType.GIF : PictureType.PNG;
            int data = sheet.Workbook.Book.AddPicture(File.ReadAllBytes(fileName), type);
            XSSFClientAnchor anchor = new XSSFClientAnchor(0, 0, 0, 0, upperLeftColumn, upperLeftRow, upperLeftColumn + 1, upperLeftRow + 1);
            XSSFPicture picture = (XSSFPicture)drawing.CreatePicture(anchor, data);
            picture.Resize();
            pictures.Add(picture);
            return Count - 1;
        }
    }
}
