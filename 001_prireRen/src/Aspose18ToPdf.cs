/*
 * Converts Word and Excel files to PDF with the Aspose libraries; the explicit Convert passes both
 * paths to base.DoWork, and the overrides read _officeFileName and _pdfFileName, which must hold
 * paths before they run.
 */
using System;
using System.Text;
using prireRen.OfficeToPdf;

namespace prireRen {
    public class Aspose18ToPdf : BaseOfficeToPdf, IOfficeToPdf {
        #region IOfficeToPdf 成员

        string IOfficeToPdf.Tag {
            get { return "Aspose18"; }
        }

        string IOfficeToPdf.Convert(string officeFileName, string pdfFileName) {
            return base.DoWork(officeFileName, pdfFileName);
        }

        #endregion

        #region 实现具体的办公文件的转换

        /// <summary>
        /// Always returns null; any conversion failure surfaces as an exception from Aspose.
        /// </summary>
        protected override string WordToPDF() {
            string e = null;
            Aspose.Words.Document doc = new Aspose.Words.Document(_officeFileName);
            doc.Save(_pdfFileName);
            return e;
        }

        protected override string ExcelToPDF() {
            string e = null;
            using (Aspose.Cells.Workbook doc = new Aspose.Cells.Workbook(_officeFileName)) {
                // Workbook settings use China codes before Save writes the PDF.
                doc.Settings.LanguageCode = Aspose.Cells.CountryCode.China;
                doc.Settings.Region = Aspose.Cells.CountryCode.China;
                doc.Save(_pdfFileName);
                return e;
            }
        }

        #endregion
    }
}
