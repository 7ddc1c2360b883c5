/*
 * Hides each worksheet named exactly "hmupload" in an Aspose.Cells workbook; other sheets are left
 * as they are.
 */
using Aspose.Cells;

namespace ZrReport.Special
{
    class TalmeTorSheetProcess
    {
        private const string TALMETOR_SHEET_NAME = "hmupload";

        internal void Hidden(Workbook workbook)
        {
            // A null workbook is ignored.
            if (workbook == null)
                return;

            for (int i = 0; i < workbook.Worksheets.Count; i++)
            {
                // The == comparison is ordinal and case-sensitive.
                if (workbook.Worksheets[i].Name == TALMETOR_SHEET_NAME)
                    workbook.Worksheets[i].VisibilityType = VisibilityType.Hidden;
            }
        }
    }
}
