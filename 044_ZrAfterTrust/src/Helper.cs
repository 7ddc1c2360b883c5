/*
 * Builds the settings dialog and shows it modally only when its tab control holds at least one
 * page. Otherwise the form is created but never shown.
 */
using System.Windows.Forms;

namespace ZrAfterTrust
{
    /// <summary>
    /// 委托发布后的操作。
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// 委托发布后的操作。
        /// </summary>
        public void AfterTrust(AfterTrustParameters parameters)
        {
            FormAfterTrust form = new FormAfterTrust(parameters);

            Control[] cons = form.Controls.Find("tcMain", false);
            if (cons != null)
            {
                TabControl tc = cons[0] as TabControl;
                if (tc.TabPages.Count > 0)
                {
                    form.ShowDialog();
                }
            }
        }
    }
}
