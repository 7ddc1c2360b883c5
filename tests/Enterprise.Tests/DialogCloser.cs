using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Enterprise.Tests
{
    /// <summary>
    /// Answers the modal dialogs that a call opens: each new form gets the given result, and the
    /// texts of its labels are kept so the test can read what it showed.
    /// </summary>
    internal sealed class DialogCloser : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly HashSet<Form> before;
        public readonly List<string> Texts = new List<string>();

        public DialogCloser(DialogResult result)
        {
            before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Modal).ToList())
                {
                    Texts.Add(f.Text);
                    Texts.AddRange(Labels(f));
                    f.DialogResult = result;
                }
            };
            timer.Start();
        }

        private static IEnumerable<string> Labels(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Label) yield return child.Text;
                foreach (string t in Labels(child)) yield return t;
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
