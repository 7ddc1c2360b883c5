using System;
using System.Windows.Forms;

namespace ZrCheckConclusion
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This launcher opens the conclusion format screen, not the mode settings screen.
            Application.Run(new FormConclusionFormatSet());
        }
    }
}
