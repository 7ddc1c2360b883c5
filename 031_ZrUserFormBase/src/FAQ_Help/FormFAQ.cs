using System;
using System.Windows.Forms;
using ZrApplicationMap;

namespace ZrUserFormBase.FAQ_Help
{
    /// <summary>
    /// 在线帮助：shows the FAQ site (ApplicationData.URL_FAQ, the 常见问题地址 setting) for one screen,
    /// named by the form's class name and its title.
    /// </summary>
    public class FormFAQ : FormBase
    {
        private WebBrowser webBrowser;

        public FormFAQ(string formName, string formText)
        {
            this.Text = "在线帮助 - " + formText;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(webBrowser);
            if (!string.IsNullOrEmpty(ApplicationData.URL_FAQ))
            {
                string separator = ApplicationData.URL_FAQ.Contains("?") ? "&" : "?";
                webBrowser.Navigate(ApplicationData.URL_FAQ + separator + "form=" + Uri.EscapeDataString(formName) + "&text=" + Uri.EscapeDataString(formText));
            }
        }
    }
}
