/*
 * Passes a TextBox to ZrPropertyInputBase and adds an integer ZrEnumType setting shown in the
 * property browser.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ZrControl
{
    public class ZrTextBoxProperty : ZrPropertyInputBase
    {
        public ZrTextBoxProperty(TextBox textbox)
            : base(textbox)
        {
        }


        [Category("编程")]
        [Description("是否枚举(0=非枚举;1=私有枚举;2=共有枚举)")]
        public int ZrEnumType { get; set; }
    }

}
