using System.Windows.Forms;

namespace ZrControl
{
    /// <summary>
    /// The program's list grid. The designers of the forms set every look and behaviour property
    /// on it themselves (read-only, whole-row selection, no new row ...), so it adds only the
    /// designer's container constructor to DataGridView.
    /// </summary>
    public class DataGridViewDefault : DataGridView
    {
        public DataGridViewDefault()
        {
        }

        /// <summary>
        /// Adding to the container lets the container dispose this control.
        /// </summary>
        public DataGridViewDefault(System.ComponentModel.IContainer container)
        {
            container.Add(this);
        }
    }
}
