// Stand-in for FontAwesomeNet.FontAwesome (not served): loads the FontAwesome icon font from the
// given folder into a private font collection when the font file is there.
using System.Drawing;
using System.Drawing.Text;
using System.IO;

namespace FontAwesomeNet
{
    public static class FontAwesome
    {
        /// <summary>
        /// Folder holding fontawesome-webfont.ttf.
        /// </summary>
        public static string FontAwesomeLocation { get; set; }

        static PrivateFontCollection fonts;

        /// <summary>
        /// The loaded font family, null when the font file is missing.
        /// </summary>
        public static FontFamily FontFamily { get; private set; }

        public static void SetFontAwesome()
        {
            string file = Path.Combine(FontAwesomeLocation ?? "", "fontawesome-webfont.ttf");
            if (!File.Exists(file)) return;
            fonts = new PrivateFontCollection();
            fonts.AddFontFile(file);
            FontFamily = fonts.Families[0];
        }
    }
}
