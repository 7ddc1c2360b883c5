/*
 * Checks whether a value's string form is a non-negative whole number or a decimal with a bounded
 * number of fractional digits. A flag decides whether null or empty input passes.
 */
using System.Text.RegularExpressions;

namespace BRARITOR.Base.CommonFunctions
{
    public  class RegexValidTool
    {
        /// <summary>
        /// 正则整数验证
        /// <param name="CanEmpty">true允许空值，false不允许为空</param>
        /// </summary>
        /// <param name="Value">验证值</param>
        /// <returns>返回结果</returns>
        public static bool IsNumber(object Value, bool CanEmpty = false)
        {
            // With CanEmpty true, null or an empty ToString() result passes. With false, it fails.
            // Either way, the regex only ever sees non-empty text.
            if (CanEmpty)
            {
                if (Value == null || string.IsNullOrEmpty(Value.ToString()))
                {
                    return true;
                }
            }
            else if (Value == null || string.IsNullOrEmpty(Value.ToString())) return false;
            // No sign, point or separator is accepted: "12" passes, "-3" and "1.0" fail. In .NET,
            // \d also matches non-ASCII Unicode digits.
            Regex regex = new Regex(@"^\d*$");
            return regex.IsMatch(Value.ToString());
        }

        /// <summary>
        /// 正则 金额验证
        /// <param name="CanEmpty">true允许空值，false不允许为空</param>
        /// </summary>
        /// <param name="Value">验证值</param>
        /// <returns>返回结果</returns>
        public static bool IsMoney(object Value, bool CanEmpty = false)
        {
            if (CanEmpty)
            {
                if (Value == null || string.IsNullOrEmpty(Value.ToString()))
                {
                    return true;
                }
            }
            else if (Value == null || string.IsNullOrEmpty(Value.ToString())) return false;
            // Digits, optionally followed by a point and one or two digits. "12", "12.5" and
            // "12.50" pass. "12.", ".5", "12.505" and "-1" fail.
            Regex regex = new Regex(@"^(([0-9]+)|([0-9]+\.[0-9]{1,2}))$");
            return regex.IsMatch(Value.ToString());
        }
        /// <summary>
        /// 正则四位小数点验证
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isCanEmpty"></param>
        /// <returns></returns>
        public static bool IsMoney4(object value, bool isCanEmpty = false)
        {
            if (isCanEmpty)
            {
                if (value == null || string.IsNullOrEmpty(value.ToString())) return true;
            }
            else if (value == null || string.IsNullOrEmpty(value.ToString())) return false;
            // Same shape as IsMoney but allows up to four fractional digits: "3.1416" passes,
            // "3.14159" fails.
            Regex regex = new Regex(@"^(([0-9]+)|([0-9]+\.[0-9]{1,4}))$");
            return regex.IsMatch(value.ToString());
        }
    }
}
