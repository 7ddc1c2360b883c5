// Stand-in for Aspose.Cells.Workbook (paid licence, not used here): an xls/xlsx workbook held by
// NPOI; Save writes xls, xlsx or PDF by the file's extension.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// A workbook: a new one holds one empty sheet "Sheet1".
    /// </summary>
    public class Workbook : IDisposable
    {
        internal IWorkbook Book;
        private readonly WorksheetCollection worksheets;
        private readonly WorkbookSettings settings = new WorkbookSettings();
        private readonly Dictionary<string, ICellStyle> styleCache = new Dictionary<string, ICellStyle>();
        private readonly Dictionary<string, IFont> fontCache = new Dictionary<string, IFont>();

        public Workbook()
        {
            Book = new XSSFWorkbook();
            Book.CreateSheet("Sheet1");
            worksheets = new WorksheetCollection(this);
        }

        /// <summary>
        /// Opens an xls or xlsx file. A file that is not a workbook gives a CellsException.
        /// </summary>
        public Workbook(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            try
            {
                Book = WorkbookFactory.Create(new MemoryStream(data));
            }
            catch (Exception ex)
            {
                throw new CellsException("This file's format is not supported or you don't specify a correct format: " + ex.Message, ex);
            }
            worksheets = new WorksheetCollection(this);
        }

        public WorksheetCollection Worksheets
        {
            get { return worksheets; }
        }

        public WorkbookSettings Settings
        {
            get { return settings; }
        }

        /// <summary>
        /// A style not tied to any cell, to be given to cells with Cell.SetStyle.
        /// </summary>
        public Style CreateStyle()
        {
            return new Style();
        }

        /// <summary>
        /// Saves by the extension: ".pdf" as PDF, ".xls" as Excel 97-2003, anything else as xlsx.
        /// </summary>
        public void Save(string fileName)
        {
            string ext = (Path.GetExtension(fileName) ?? "").ToLowerInvariant();
            if (ext == ".pdf")
            {
                Save(fileName, SaveFormat.Pdf);
                return;
            }
            IWorkbook target = Book;
            if (ext == ".xls" && !(Book is HSSFWorkbook))
            {
                target = NpoiCopy.Copy(Book, new HSSFWorkbook());
            }
            else if (ext != ".xls" && !(Book is XSSFWorkbook))
            {
                target = NpoiCopy.Copy(Book, new XSSFWorkbook());
            }
            // Results are stored for readers that do not calculate; Excel works them out again
            // when it opens the file.
            calculateFormulas(target);
            for (int i = 0; i < target.NumberOfSheets; i++)
            {
                target.GetSheetAt(i).ForceFormulaRecalculation = true;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                target.Write(ms, true);
                File.WriteAllBytes(fileName, ms.ToArray());
            }
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            // Xlsx is written as xlsx whatever the file's extension.
            if (saveFormat == SaveFormat.Xlsx)
            {
                string xlsx = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".xlsx");
                Save(xlsx);
                File.Copy(xlsx, fileName, true);
                File.Delete(xlsx);
                return;
            }
            // Pdf is the other format named by the callers.
            calculateFormulas(Book);
            PdfExport.Save(this, fileName);
        }

        /// <summary>
        /// Works out every formula so the file shows current results; a formula NPOI cannot work
        /// out keeps its last result.
        /// </summary>
        private static void calculateFormulas(IWorkbook book)
        {
            IFormulaEvaluator evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                foreach (IRow row in book.GetSheetAt(i))
                {
                    foreach (ICell cell in row.Cells)
                    {
                        if (cell.CellType != CellType.Formula)
                        {
                            continue;
                        }
                        try
                        {
                            evaluator.EvaluateFormulaCell(cell);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Book.Close();
        }

        /// <summary>
        /// One NPOI style a distinct set of style values, so repeated SetStyle calls share styles.
        /// </summary>
        internal ICellStyle GetCellStyle(Style style)
        {
            string key = style.Key();
            ICellStyle cellStyle;
            if (styleCache.TryGetValue(key, out cellStyle))
            {
                return cellStyle;
            }
            cellStyle = Book.CreateCellStyle();
            style.ApplyTo(this, cellStyle);
            styleCache.Add(key, cellStyle);
            return cellStyle;
        }

        internal IFont GetFont(Font font)
        {
            string key = font.Key();
            IFont f;
            if (fontCache.TryGetValue(key, out f))
            {
                return f;
            }
            f = Book.CreateFont();
            font.ApplyTo(this, f);
            fontCache.Add(key, f);
            return f;
        }
    }

    /// <summary>
    /// Workbook-wide settings; the language and region are kept with the workbook.
    /// </summary>
    public class WorkbookSettings
    {
        public CountryCode LanguageCode { get; set; }

        public CountryCode Region { get; set; }
    }

    public enum CountryCode
    {
        China = 86
    }

    public enum SaveFormat
    {
        Pdf = 13,
        Xlsx = 6
    }

    /// <summary>
    /// Thrown when a file cannot be read as a workbook.
    /// </summary>
    public class CellsException : Exception
    {
        internal CellsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
