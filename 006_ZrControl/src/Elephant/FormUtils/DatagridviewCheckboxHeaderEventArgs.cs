/*
 * Event data for a header check box click; CheckedState starts false, and the column copies it
 * into each row.
 */
using System.Windows.Forms;
namespace Elephant.FormUtils
{
    public class DatagridviewCheckboxHeaderEventArgs : System.EventArgs
    {
        private bool checkedState = false;
        public bool CheckedState
        {
            get { return checkedState; }
            set { checkedState = value; }
        }
    }
}
