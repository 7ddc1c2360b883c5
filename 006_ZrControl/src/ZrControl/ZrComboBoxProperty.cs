/*
 * Input property adapter for a ComboBox that adds ZrEnumType.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ZrControl
{
    public class ZrComboBoxProperty : ZrPropertyInputBase
    {
        public ZrComboBoxProperty(ComboBox comboBox)
            : base(comboBox)
        {
        }
        [CategoryAttribute("编程"),
            Description("是否枚举(0=非枚举;1=私有枚举;2=共有枚举)")]
        public int ZrEnumType
        {
            // Kept only on this adapter object, not on the combo box, and it starts at 0.
            get;
            set;
        }
    }
}
