/*
 * Extension helpers that convert loosely typed strings and objects to int, float and bool,
 * returning 0 or false instead of throwing on bad input, plus a keypress filter for numeric text
 * entry on WinForms controls. ObjectToBool falls back to ToBool for non-bool values.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Windows.Forms;

namespace ZrXlsControl
{
    internal static class Ext
    {
        internal static bool IsBlank(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }

        internal static bool IsNotBlank(this string s)
        {
            return !string.IsNullOrWhiteSpace(s);
        }

        /// <summary>
        /// Null, blank or out-of-range text all yield 0, so 0 cannot be told apart from a failed
        /// parse.
        /// </summary>
        internal static int ToInt(this string s)
        {
            int i = 0;
            if (int.TryParse(s, out i))
            {
                return i;
            }
            return 0;
        }

        internal static float ToFloat(this string s)
        {
            float i = 0;
            if (float.TryParse(s, out i))
            {
                return i;
            }
            return 0;
        }

        /// <summary>
        /// 文本框 电脑键盘上的数字 退格键 小数点
        /// </summary>
        public static void SetAcceptFloat(this System.Windows.Forms.Control txb)
        {
            txb.KeyPress += (s, e) =>
            {
                // Enter (13) is swallowed and turned into a Tab, moving focus onward.
                if (e.KeyChar == 13)
                {
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                    return;
                }
                // Lets through backspace (8), '.' (46) and digits '0' to '9' (48 to 57), and
                // blocks every other key.
                if (e.KeyChar == 8 || e.KeyChar == 46 || (e.KeyChar > 47 && e.KeyChar < 58))
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            };
        }

        public static bool ToBool(this string s)
        {
            if (s.IsBlank())
            {
                return false;
            }
            // "1" and "是" must match exactly, while "true", "yes" and "ok" ignore case, so "YES"
            // gives true and "0" gives false.
            if (s == "1" || s == "是" || s.ToLower() == "true" || s.ToLower() == "yes" || s.ToLower() == "ok")
            {
                return true;
            }
            return false;
        }

        public static bool ObjectToBool(this object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A boxed bool is unboxed directly, and anything else goes through ToString, so the
            // integer 1 becomes "1" and gives true.
            if (obj.GetType() == typeof(bool))
            {
                return (bool)obj;
            }
            return ToBool(obj.ToString());
        }
    }
}
