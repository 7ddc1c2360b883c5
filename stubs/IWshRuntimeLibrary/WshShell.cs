// Stand-in for IWshRuntimeLibrary (Windows Script Host COM library): only the members the program
// calls. Shortcuts are saved as plain "key=value" text under a [Shortcut] section, not as binary
// .lnk data.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// A shortcut file being built; nothing is written until Save.
    /// </summary>
    public interface IWshShortcut
    {
        /// <summary>
        /// Path of the shortcut file itself.
        /// </summary>
        string FullName { get; }

        string TargetPath { get; set; }

        string WorkingDirectory { get; set; }

        /// <summary>
        /// 1 normal window, 3 maximized, 7 minimized.
        /// </summary>
        int WindowStyle { get; set; }

        string Description { get; set; }

        string IconLocation { get; set; }

        /// <summary>
        /// Writes the shortcut file, replacing one already at FullName.
        /// </summary>
        void Save();
    }

    /// <summary>
    /// The shell object that hands out shortcut objects.
    /// </summary>
    public class WshShell
    {
        /// <summary>
        /// Builds a shortcut object for the given file path; call Save on it to write the file.
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    /// <summary>
    /// Plain-text shortcut: one [Shortcut] section with a line per property.
    /// </summary>
    internal class WshShortcut : IWshShortcut
    {
        public WshShortcut(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public string TargetPath { get; set; }

        public string WorkingDirectory { get; set; }

        public int WindowStyle { get; set; } = 1;

        public string Description { get; set; }

        public string IconLocation { get; set; }

        public void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[Shortcut]");
            sb.AppendLine("TargetPath=" + TargetPath);
            sb.AppendLine("WorkingDirectory=" + WorkingDirectory);
            sb.AppendLine("WindowStyle=" + WindowStyle);
            sb.AppendLine("Description=" + Description);
            sb.AppendLine("IconLocation=" + IconLocation);
            File.WriteAllText(FullName, sb.ToString(), new UTF8Encoding(false));
        }
    }
}
