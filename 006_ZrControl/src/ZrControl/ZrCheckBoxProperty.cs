/*
 * Passes a CheckBox to the ZrPropertyInputBase constructor and adds no members.
 */
using System.Windows.Forms;

namespace ZrControl
{
    public class ZrCheckBoxProperty : ZrPropertyInputBase 
    {
        public ZrCheckBoxProperty(CheckBox c)
            : base(c)
        {
        }
    }

}
