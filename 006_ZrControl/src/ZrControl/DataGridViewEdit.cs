using System.Windows.Forms;

namespace ZrControl
{
    /// <summary>
    /// The program's editable grid: the forms' designers set its look and behaviour themselves,
    /// so it adds only the designer's container constructor to DataGridView.
    /// </summary>
    public class DataGridViewEdit : DataGridView
    {
        public DataGridViewEdit()
        {
        }

        /// <summary>
        /// Adding to the container lets the container dispose this control.
        /// </summary>
        public DataGridViewEdit(System.ComponentModel.IContainer container)
        {
            container.Add(this);
        }
    }
}
