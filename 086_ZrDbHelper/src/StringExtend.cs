using BRARITOR.Base.CommonFunctions;

namespace ZrDbHelper
{
    /// <summary>
    /// 字符串的修约、金额校验扩展写法：交给 BRARITOR.Base.CommonFunctions 的 RoundingOff 与
    /// RegexValidTool。
    /// </summary>
    public static class StringExtend
    {
        /// <summary>
        /// 修约
        /// </summary>
        /// <param name="value">原始值</param>
        /// <param name="format">修约值，如“0.01”“1”“5”</param>
        public static string Rounding(this string value, string format)
        {
            return RoundingOff.Rounding(value, format);
        }

        /// <summary>
        /// 金额验证：整数或至多两位小数
        /// </summary>
        /// <param name="value">验证值</param>
        /// <param name="canEmpty">true允许空值，false不允许为空</param>
        public static bool IsMoney(this string value, bool canEmpty = false)
        {
            return RegexValidTool.IsMoney(value, canEmpty);
        }
    }
}
