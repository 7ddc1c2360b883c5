using System.Windows.Forms;
namespace Elephant.FormUtils
{
    /// <summary>
    /// Checkbox column whose header checkbox sets or clears this column in every data row.
    /// </summary>
    public class DataGridViewCheckBoxAllColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxAllColumn()
            : base()
        {
            DatagridviewCheckboxHeaderCell ch = new DatagridviewCheckboxHeaderCell();
            // Attach the handler before the header cell is installed so no click arrives
            // unhandled.
            ch.OnCheckBoxClicked += new DatagridviewcheckboxHeaderEventHander(ch_OnCheckBoxClicked);
            HeaderCell = ch;
            HeaderCell.Value = string.Empty;
            HeaderText = "";
        }

        private void ch_OnCheckBoxClicked(object sender, DatagridviewCheckboxHeaderEventArgs e)
        {
            // The new-row placeholder is the last row when AllowUserToAddRows is on and is
            // skipped: 5 rows give 4 updated.
            int count = DataGridView.Rows.Count;
            if (DataGridView.AllowUserToAddRows)
            {
                count -= 1;
            }
            for (int i = 0; i < count; i++)
            {
                DataGridViewRow dgvr = DataGridView.Rows[i];
                if (e.CheckedState)
                {
                    // Cells are found by column Name, so Name must be set before the header is
                    // clicked.
                    dgvr.Cells[Name].Value = true;
                }
                else
                {
                    dgvr.Cells[Name].Value = false;
                }
            }
            // The cell in edit mode keeps showing its pending value, so Tab moves the current cell
            // out of it.
            if (DataGridView.CurrentCell != null && DataGridView.CurrentCell.OwningColumn.Name == Name)
            {
                SendKeys.Send("{TAB}");
            }
        }
    }
}
