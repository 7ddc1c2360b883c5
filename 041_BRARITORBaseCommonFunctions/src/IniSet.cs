using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// Static wrappers over InitHelper, all bound to Settings.ini in the executable's folder.
    /// </summary>
    public class IniSet
    {
        /// <summary>
        /// Resolved once, when the type initializes, from Application.StartupPath, the folder of
        /// the running executable rather than the working directory.
        /// </summary>
        static string setini = Path.Combine(Application.StartupPath, "Settings.ini");
        /// <summary>
        /// 获取配置文件
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ReadKey(string section, string key)
        {
            // A new InitHelper is built for every call, so no state is kept between reads and
            // writes.
            return new InitHelper(setini).ReadKey(section, key);
        }


        /// <summary>
        /// 写入配置文件
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool WriteKey(string section, string key, string val)
        {
            return new InitHelper(setini).WriteKey(section, key, val);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool DeleteKey(string section, string key)
        {
            return new InitHelper(setini).DeleteKey(section, key);
        }

        /// <summary>
        /// 获取配置字段的所有键和值
        /// </summary>
        public static List<string> GetIniKeysValues(string section)
        {
            return new InitHelper(setini).GetIniKeysValues(section);
        }

        /// <summary>
        /// 返回所有字段名
        /// </summary>
        public static List<string> GetIniSectionNames()
        {
            return new InitHelper(setini).GetIniSectionNames();
        }
    }


}
