/*
 * CHKFormBase-derived control whose constructor only runs the designer-generated layout.
 */
using System.Windows.Forms;
using ZrCHKFormBase;

namespace ZrCHKCommonXls
{
    public partial class UcSampleInfo : CHKFormBase
    {
        public UcSampleInfo()
        {
            InitializeComponent();
        }
    }
}
