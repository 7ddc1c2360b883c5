/*
 * Combo box column whose cells are built from a DataGridViewComboEditBoxCell template.
 */
namespace Elephant.FormUtils
{
    public class DataGridViewComboEditBoxColumn : System.Windows.Forms.DataGridViewComboBoxColumn
    {
        public DataGridViewComboEditBoxColumn()
        {
            DataGridViewComboEditBoxCell col = new DataGridViewComboEditBoxCell();
            CellTemplate = col;
        }
    }
}
