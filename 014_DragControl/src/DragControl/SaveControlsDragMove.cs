/*
 * Collects the layout entries held in control Tags by walking the whole control tree under a
 * container.
 */
using System.Collections.Generic;

using System.Windows.Forms;
namespace DragControl
{
    public class SaveControlsDragMove
    {
        public List<DragControlSaveInfo> GetList(Control ct)
        {
            List<DragControlSaveInfo> list = new List<DragControlSaveInfo>();
            getList(ct, ref list);
            return list;
        }
        private void getList(Control ct, ref List<DragControlSaveInfo> list)
        {
            // The children's tags at one level are added before any recursion. For a container
            // holding A, with child A1, and then B, the order is A, B, A1.
            foreach (Control c in ct.Controls)
            {
                // A TabPage's own tag is ignored, but its children are still visited by the second
                // loop.
                if (c is TabPage)
                    continue;
                if (c.Tag == null)
                {
                    continue;
                }
                if(!(c.Tag is DragControlSaveInfo))
                {
                    continue;
                }
                list.Add(c.Tag as DragControlSaveInfo);
            }
            foreach (Control c in ct.Controls)
            {
                getList(c, ref list);
            }
        }
    }
}
