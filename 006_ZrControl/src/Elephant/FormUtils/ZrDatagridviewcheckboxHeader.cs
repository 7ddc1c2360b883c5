/*
 * Declares a handler delegate for checkbox-header events and the EBorderStyle enumeration of
 * border styles.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Elephant.FormUtils
{
    public delegate void DatagridviewcheckboxHeaderEventHander(object sender, DatagridviewCheckboxHeaderEventArgs e);
}

namespace ZrControl
{
    /// <summary>
    /// Fixed3D and UnderLine take the implicit values 2 and 3, after FixedSingle = 1.
    /// </summary>
    public enum EBorderStyle
    {
        /// <summary>没有边框 </summary>
        None = 0,
        /// <summary>细长的单实线边框 </summary>
        FixedSingle = 1,
        /// <summary>粗长的双实线边框 </summary>
        Fixed3D,
        /// <summary>下划线 </summary>
        UnderLine
    }
}
