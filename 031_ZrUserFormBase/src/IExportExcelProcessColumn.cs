using System.Data;

namespace ZrUserFormBase
{
    /// <summary>
    /// A list screen that reworks the exported table's columns (adds, renames, fills) before
    /// Helper.ExportForPageinfo orders them like the grid and writes the Excel file.
    /// </summary>
    public interface IExportExcelProcessColumn
    {
        void ExportExcelProcessColumn(DataTable dt);
    }
}
