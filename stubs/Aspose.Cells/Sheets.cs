// Stand-in for more of Aspose.Cells (paid licence, not used here): sheets found by name, copied,
// moved and removed; sheet visibility set; a picture's placement and border held.
using System.Drawing;
using System.Linq;

namespace Aspose.Cells
{
    public partial class WorksheetCollection
    {
        /// <summary>
        /// The sheet of that name, or null.
        /// </summary>
        public Worksheet this[string sheetName]
        {
            get { return sheets.FirstOrDefault(s => s.Name == sheetName); }
        }

        /// <summary>
        /// Copies the named sheet to the end; returns the copy's index.
        /// </summary>
        public int AddCopy(string sheetName)
        {
            int source = workbook.Book.GetSheetIndex(sheetName);
            sheets.Add(new Worksheet(workbook, workbook.Book.CloneSheet(source)));
            return sheets.Count - 1;
        }

        /// <summary>
        /// Removes the sheet at that index from the workbook.
        /// </summary>
        public void RemoveAt(int index)
        {
            workbook.Book.RemoveSheetAt(workbook.Book.GetSheetIndex(sheets[index].Sheet));
            sheets.RemoveAt(index);
        }

        /// <summary>
        /// Puts the list back in the workbook's order after a move.
        /// </summary>
        internal void Reorder()
        {
            sheets.Sort((a, b) => workbook.Book.GetSheetIndex(a.Sheet).CompareTo(workbook.Book.GetSheetIndex(b.Sheet)));
        }
    }

    public partial class Worksheet
    {
        public int Index
        {
            get { return Workbook.Book.GetSheetIndex(Sheet); }
        }

        public void MoveTo(int index)
        {
            Workbook.Book.SetSheetOrder(Sheet.SheetName, index);
            Workbook.Worksheets.Reorder();
        }

        /// <summary>
        /// Sets the sheet hidden, very hidden or visible.
        /// </summary>
        internal void SetVisibility(VisibilityType value)
        {
            int index = Workbook.Book.GetSheetIndex(Sheet);
            Workbook.Book.SetSheetHidden(index, value == VisibilityType.VeryHidden ? NPOI.SS.UserModel.SheetState.VeryHidden
                : value == VisibilityType.Hidden ? NPOI.SS.UserModel.SheetState.Hidden : NPOI.SS.UserModel.SheetState.Visible);
        }
    }
}

namespace Aspose.Cells.Drawing
{
    public enum PlacementType
    {
        FreeFloating,
        Move,
        MoveAndSize
    }
}
