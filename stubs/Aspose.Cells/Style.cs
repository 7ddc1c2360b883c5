// Stand-in for Aspose.Cells.Style, Font and borders (paid licence, not used here): a detached copy
// of an NPOI cell style. The enum values follow NPOI's numbering, so a style read from a file keeps
// settings that no member here names.
using System.Drawing;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public class Style
    {
        /// <summary>
        /// The NPOI style this copy was read from; settings not exposed here are taken over from it.
        /// </summary>
        private ICellStyle source;
        private readonly BorderCollection borders = new BorderCollection();
        private readonly Font font = new Font();

        public Style()
        {
            ForegroundColor = Color.Empty;
        }

        /// <summary>
        /// Custom number format, such as "#0.00" or "yyyy-MM-dd".
        /// </summary>
        public string Custom { get; set; }

        public BackgroundType Pattern { get; set; }

        public Color ForegroundColor { get; set; }

        public bool IsTextWrapped { get; set; }

        public TextAlignmentType HorizontalAlignment { get; set; }

        /// <summary>
        /// Center centres the text vertically; General keeps the source's vertical alignment, or
        /// Excel's bottom alignment for a new style.
        /// </summary>
        public TextAlignmentType VerticalAlignment { get; set; }

        public Font Font
        {
            get { return font; }
        }

        public BorderCollection Borders
        {
            get { return borders; }
        }

        internal static Style From(Workbook workbook, ICellStyle cellStyle)
        {
            Style style = new Style();
            if (cellStyle == null)
            {
                return style;
            }
            style.source = cellStyle;
            style.Custom = cellStyle.GetDataFormatString();
            style.Pattern = (BackgroundType)(int)cellStyle.FillPattern;
            style.ForegroundColor = toColor(cellStyle.FillForegroundColorColor);
            style.IsTextWrapped = cellStyle.WrapText;
            style.HorizontalAlignment = (TextAlignmentType)(int)cellStyle.Alignment;
            style.VerticalAlignment = cellStyle.VerticalAlignment == NPOI.SS.UserModel.VerticalAlignment.Center ? TextAlignmentType.Center : TextAlignmentType.General;
            style.borders[BorderType.LeftBorder].LineStyle = (CellBorderType)(int)cellStyle.BorderLeft;
            style.borders[BorderType.RightBorder].LineStyle = (CellBorderType)(int)cellStyle.BorderRight;
            style.borders[BorderType.TopBorder].LineStyle = (CellBorderType)(int)cellStyle.BorderTop;
            style.borders[BorderType.BottomBorder].LineStyle = (CellBorderType)(int)cellStyle.BorderBottom;
            style.font.ReadFrom(workbook, cellStyle.GetFont(workbook.Book));
            return style;
        }

        internal static Color toColor(IColor color)
        {
            byte[] rgb = color == null ? null : color.RGB;
            return rgb == null || rgb.Length < 3 ? Color.Empty : Color.FromArgb(rgb[0], rgb[1], rgb[2]);
        }

        internal string Key()
        {
            return string.Join("|", source == null ? -1 : source.Index, Custom, (int)Pattern, ForegroundColor.ToArgb(), IsTextWrapped,
                (int)HorizontalAlignment, (int)VerticalAlignment, borders.Key(), font.Key());
        }

        internal void ApplyTo(Workbook workbook, ICellStyle cellStyle)
        {
            if (source != null)
            {
                cellStyle.CloneStyleFrom(source);
            }
            if (!string.IsNullOrEmpty(Custom))
            {
                cellStyle.DataFormat = workbook.Book.CreateDataFormat().GetFormat(Custom);
            }
            cellStyle.FillPattern = (FillPattern)(int)Pattern;
            if (!ForegroundColor.IsEmpty)
            {
                if (cellStyle is XSSFCellStyle)
                {
                    ((XSSFCellStyle)cellStyle).SetFillForegroundColor(new XSSFColor(new byte[] { ForegroundColor.R, ForegroundColor.G, ForegroundColor.B }));
                }
                else
                {
                    cellStyle.FillForegroundColor = ((HSSFWorkbook)workbook.Book).GetCustomPalette()
                        .FindSimilarColor(ForegroundColor.R, ForegroundColor.G, ForegroundColor.B).Indexed;
                }
            }
            cellStyle.WrapText = IsTextWrapped;
            cellStyle.Alignment = (HorizontalAlignment)(int)HorizontalAlignment;
            if (VerticalAlignment == TextAlignmentType.Center) cellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
            else if (source == null || source.VerticalAlignment == NPOI.SS.UserModel.VerticalAlignment.Center) cellStyle.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Bottom;
            cellStyle.BorderLeft = (BorderStyle)(int)borders[BorderType.LeftBorder].LineStyle;
            cellStyle.BorderRight = (BorderStyle)(int)borders[BorderType.RightBorder].LineStyle;
            cellStyle.BorderTop = (BorderStyle)(int)borders[BorderType.TopBorder].LineStyle;
            cellStyle.BorderBottom = (BorderStyle)(int)borders[BorderType.BottomBorder].LineStyle;
            cellStyle.SetFont(workbook.GetFont(font));
        }
    }

    public class Font
    {
        private IFont source;

        public Font()
        {
            Name = "宋体";
            Size = 11;
            Color = Color.Empty;
        }

        public string Name { get; set; }

        /// <summary>
        /// Size in points.
        /// </summary>
        public int Size { get; set; }

        public bool IsBold { get; set; }

        public Color Color { get; set; }

        internal void ReadFrom(Workbook workbook, IFont f)
        {
            source = f;
            Name = f.FontName;
            Size = (int)System.Math.Round(f.FontHeightInPoints);
            IsBold = f.IsBold;
            if (f is XSSFFont)
            {
                XSSFColor color = ((XSSFFont)f).GetXSSFColor();
                Color = Style.toColor(color);
            }
            else if (f is HSSFFont)
            {
                Color = Style.toColor(((HSSFFont)f).GetHSSFColor((HSSFWorkbook)workbook.Book));
            }
        }

        internal string Key()
        {
            return string.Join("/", source == null ? -1 : source.Index, Name, Size, IsBold, Color.ToArgb());
        }

        internal void ApplyTo(Workbook workbook, IFont f)
        {
            if (source != null)
            {
                f.CloneStyleFrom(source);
            }
            f.FontName = Name;
            f.FontHeightInPoints = Size;
            f.IsBold = IsBold;
            if (!Color.IsEmpty)
            {
                if (f is XSSFFont)
                {
                    ((XSSFFont)f).SetColor(new XSSFColor(new byte[] { Color.R, Color.G, Color.B }));
                }
                else
                {
                    f.Color = ((HSSFWorkbook)workbook.Book).GetCustomPalette().FindSimilarColor(Color.R, Color.G, Color.B).Indexed;
                }
            }
        }
    }

    public class BorderCollection
    {
        private readonly Border[] items = { new Border(), new Border(), new Border(), new Border() };

        public Border this[BorderType borderType]
        {
            get { return items[(int)borderType]; }
        }

        internal string Key()
        {
            return string.Join(",", (int)items[0].LineStyle, (int)items[1].LineStyle, (int)items[2].LineStyle, (int)items[3].LineStyle);
        }
    }

    public class Border
    {
        /// <summary>
        /// Only the line style is held, so border colours come only from the copied source style.
        /// Aspose.Cells borders also carry a Color.
        /// </summary>
        public CellBorderType LineStyle { get; set; }
    }

    public enum BorderType
    {
        LeftBorder = 0,
        RightBorder = 1,
        TopBorder = 2,
        BottomBorder = 3
    }

    /// <summary>
    /// Only None and Thin are named, while Aspose.Cells names more line styles, such as Medium,
    /// Thick and Dashed. Other NPOI values pass through the casts without a name.
    /// </summary>
    public enum CellBorderType
    {
        None = 0,
        Thin = 1
    }

    /// <summary>
    /// Only None and Solid are named, while Aspose.Cells names many fill patterns. Other NPOI
    /// patterns still pass through the casts in From and ApplyTo.
    /// </summary>
    public enum BackgroundType
    {
        None = 0,
        Solid = 1
    }

    /// <summary>
    /// These are NPOI's horizontal alignment numbers, so the casts in From and ApplyTo map them one
    /// to one. Aspose.Cells also has Top, Bottom, Justify and other values, which this stub cannot
    /// express.
    /// </summary>
    public enum TextAlignmentType
    {
        General = 0,
        Left = 1,
        Center = 2,
        Right = 3
    }
}
