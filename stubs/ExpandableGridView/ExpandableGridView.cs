// Stand-in for the ExpandableGridView library (not served here). bratalinDynamicFormBaseForAllSample
// imports the namespace and calls none of its members, so it holds one plain grid control.
using System.Windows.Forms;

namespace ExpandableGridView
{
    public class ExpandableGridView : DataGridView
    {
    }
}
