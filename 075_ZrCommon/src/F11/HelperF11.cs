/*
 * Fills WinForms combo boxes with dictionary items through one shared BllDictionary. It can also
 * hook F11 so the user edits that dictionary in place, after which the box is refilled and given
 * the text the editor returned.
 */
using System.Windows.Forms;
using ZrDbComponent;

namespace ZrCommon.F11
{
    public enum PublicKeyEnum
    {
        报告延迟原因类别 = 0,
        报告修改原因类别 = 1,
        工程区域 = 2,
    }
    public static class HelperF11
    {
        static BllDictionary bllDictionary;
        /// <summary>
        /// Runs once before first use, so every call shares the same BllDictionary.
        /// </summary>
        static HelperF11()
        {
            bllDictionary = new BllDictionary();
        }
        public static string[] GetItems(string zrCode, string fieldName, string fc)
        {
            return bllDictionary.GetItems(zrCode, fieldName, fc);
        }

        public static void FillAndSetF11(ComboBox cmb, string f11Key, string zrCode = "ALL", string fc = null, bool firstEmpty = true, bool selectedFirstItem = false)
        {

            FillF11Item(cmb, f11Key, zrCode, fc, firstEmpty, selectedFirstItem);
            // The fill runs before the hook is attached. Each call adds another KeyDown handler,
            // so calling this twice on one box opens the editor twice per F11.
            setF11(cmb, f11Key, zrCode, null, true, false);
        }

        public static void FillF11Item(ComboBox cmb, string f11Key, string zrCode = "ALL", string fc = null, bool firstEmpty = true, bool selectedFirstItem = false)
        {

            bllDictionary.FillF11DataSource(cmb, f11Key, zrCode, fc, firstEmpty, false, selectedFirstItem);
        }


        private static void setF11(ComboBox cmb, string f11Key, string zrCode = "ALL", string fc = null, bool firstEmpty = true, bool selectedFirstItem = false)
        {
            // The handler captures these arguments. From FillAndSetF11, fc is null and firstEmpty
            // is true, so the refill after editing uses those values rather than the caller's.
            cmb.KeyDown += (s, e1) =>
            {
                if (e1.KeyCode == Keys.F11)
                {
                    var res = ZrDictionaryFactory.CreateInstace().ShowFormToEidt(zrCode, f11Key);
                    if (res.Item1)
                    {

                        bllDictionary.FillF11DataSource((s as ComboBox), f11Key, zrCode, fc, firstEmpty, selectedFirstItem, true);
                    }
                    if (!string.IsNullOrEmpty(res.Item2))
                    {
                        (s as ComboBox).Text = res.Item2;
                    }

                }
            };
        }
    }

}
