/*
 * Hosts a single DSOFramer control laid out by the designer.
 */
using System.Windows.Forms;

namespace CHK_Currency
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
