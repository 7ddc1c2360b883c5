using System;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// Event data carrying one Form reference in the public field f, which stays null until it is
    /// assigned.
    /// </summary>
    public class ShowDiaEventArgs : EventArgs
    {
        public Form f;
    }
}
