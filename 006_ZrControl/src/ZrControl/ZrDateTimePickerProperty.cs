/*
 * Passes a DateTimePicker to the ZrPropertyInputBase constructor and adds no members.
 */
using System.Windows.Forms;

namespace ZrControl
{
    public class ZrDateTimePickerProperty : ZrPropertyInputBase
    {
        public ZrDateTimePickerProperty(DateTimePicker c)
            : base(c)
        {

        }
    }

}
