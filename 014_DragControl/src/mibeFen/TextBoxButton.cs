/*
 * Pairs a filling text box with a 30-pixel "..." button docked to its right, both exposed for
 * callers to use.
 */
using System.Windows.Forms;

namespace mibeFen
{
    /// <summary>
    /// 文本框右侧带一个按钮(如"..."选择)的组合控件
    /// </summary>
    public class TextBoxButton : UserControl
    {
        public TextBox TextBox { get; private set; }

        public Button Button { get; private set; }

        public TextBoxButton()
        {
            TextBox = new TextBox { Dock = DockStyle.Fill };
            Button = new Button { Dock = DockStyle.Right, Width = 30, Text = "..." };
            // Docking is laid out from the last-added control back, so the button takes the right
            // edge before the text box fills what is left.
            this.Controls.Add(TextBox);
            this.Controls.Add(Button);
        }
    }
}
