/*
 * Copies a DataGridView into a new DataTable with one string column per grid column, named after
 * the column's Name, and one row per grid row, with each cell converted by Convert.ToString.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// DataTable 转换
    /// </summary>
    public class DataTableConvert
    {
        /// <summary>
        /// DataGridView转换DataTable
        /// </summary>
        public static DataTable DataGridViewToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }

            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow dr = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    // Convert.ToString turns a null cell into an empty string. Rows.Count includes
                    // the new-row placeholder when the grid lets users add rows, so that row is
                    // copied too.
                    dr[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }

                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
