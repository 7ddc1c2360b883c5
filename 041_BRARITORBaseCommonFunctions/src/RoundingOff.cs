/*
 * Rounds a number given as text to a step also written as text, returning text. A step of 1 rounds
 * to integers, and steps like 0.01 keep that many decimals. Steps like 10 or 100 round to tens or
 * hundreds, and steps ending in 2 or 5 round to multiples of 2 or 5 at that place. Value and step
 * are split into digit parts, and a half-to-even rule decides whether the last kept digit goes up.
 * The 2 and 5 cases scale the value so they reduce to the power-of-ten cases, and SetFormat
 * applies the rounding to a control's text in place.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 数据必修成format指定格式
    /// 1.0表示取整
    /// 0.01表示保留小数点后两位
    /// 2:末尾为2,则 1~2取2  3~12取12
    /// 5:末尾为5,则 1~5取5   6~15取15
    /// 10:十位的数
    /// 20:二十位的数
    /// </summary>
    public static class RoundingOff
    {
        /// <summary>
        /// 修约
        /// </summary>
        /// <param name="value">原始值</param>
        /// <param name="format">修约值</param>
        /// <returns></returns>
        public static string Rounding(decimal value, string format)
        {
            // The numeric overloads turn value (and step) into plain digit text with toFullString
            // and defer to the string overload.
            return Rounding(value.toFullString(), format);
        }
        /// <summary>
        /// 修约
        /// </summary>
        /// <param name="value">原始值</param>
        /// <param name="format">修约值</param>
        /// <returns></returns>
        public static string Rounding(double value, string format)
        {
            return Rounding(value.toFullString(), format);
        }
        /// <summary>
        /// 修约
        /// </summary>
        /// <param name="value">原始值</param>
        /// <param name="format">修约值</param>
        /// <returns></returns>
        public static string Rounding(double value, double format)
        {
            return Rounding(value.toFullString(), format.toFullString());
        }
        /// <summary>
        /// 修约
        /// </summary>
        /// <param name="value">原始值</param>
        /// <param name="format">修约值</param>
        /// <returns></returns>
        public static string Rounding(string value, string format)
        {
            //校验参数
            if (string.IsNullOrEmpty(value)) return string.Empty;
            // Text that is not a number, or is an infinity symbol, comes back empty, so SetFormat
            // clears such text from the control.
            if (!value.checkValue()) return string.Empty;
            // An empty step leaves the value as given, unrounded.
            if (string.IsNullOrEmpty(format)) return value;
            double v;
            if (!double.TryParse(value, out v)) return value;
            // Strips every character other than digits and points, e.g. "x0.5" becomes "0.5".
            format = checkFormat(format);
            //整数
            if (format == "1")
                return roundingBy1(value);
            //十位的数
            else if (isFlag(format))
                return roundingBy10(value, format);
            //十位、或者小数末尾为1、2、5
            else
            {
                string type;
                //十位的数
                if (!format.Contains(".")) { type = format.Substring(0, 1); }
                //末尾
                else type = format.Substring(format.Length - 1, 1);
                // Routing examples: "0.01" ends in 1 and goes to roundingBy01. "0.5" and "5" take
                // the 5 case, and "20" and "0.02" take the 2 case. Steps such as "3" or "0.03"
                // fall to default and return the value unchanged.
                switch (type)
                {
                    case "1":
                        return roundingBy01(value, format);
                    case "2":
                        return roundingBy2_or_5(value, format, 2);
                    case "5":
                        return roundingBy2_or_5(value, format, 5);
                    default:
                        return value;
                }
            }
        }
        #region 修约（结果非整数）
        /// <summary>
        /// 结果非整数
        /// 保留小数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private static string roundingBy01(string value, string format)
        {
            //保留小数位数
            int decimalNum = format.Length - 2;

            //值无小数
            if (!value.Contains(".")) return string.Format("{0}.{1}", value, "0".PadLeft(decimalNum, '0'));
            // Only values with a point get here. Shorter decimals are padded instead of rounded,
            // e.g. "12.3" with "0.01" gives "12.30".
            RoundingPart rp = splitValueByformat(value, format);
            //小数部分长度小于info，右补零
            if (rp.PartDecimal.Length <= decimalNum) return returnResult(string.Format("{0}.{1}", rp.PartInt, rp.PartDecimal.PadRight(decimalNum, '0')), rp.IsMinus);
            //是否进位
            bool isRoundingUp = RoundingOff.isRoundingUp(rp);
            //进位
            if (isRoundingUp)
            {
                // Rounding up adds one step to the truncated value instead of bumping a digit, so
                // carries spread. For example, 12.995 with 0.01 truncates to 12.99, adds 0.01 and
                // prints 13.00.
                int i = format.Length - 2;
                double d = string.Format("{0}.{1}", rp.PartInt, rp.PartDecimal.Substring(0, i)).toDouble();
                // The f{i} format fixes the decimal count and hides binary error from the double
                // addition. The sign is applied last because the parts were taken without it.
                return returnResult((d + format.toDouble()).ToString(string.Format("f{0}", i)), rp.IsMinus);
            }
            //舍弃
            else
                return returnResult(string.Format("{0}.{1}", rp.PartInt, rp.PartDecimal.Substring(0, decimalNum)), rp.IsMinus);
        }
        #endregion

        #region 修约（结果2或5的倍数）
        /// <summary>
        /// 分类3、4
        /// 分类 = 21/代表int=2|23/代表int=3 
        /// 分类 = 51/代表int=4|54/代表int=5
        /// 分类 = 71/代表int=6|78/代表int=7
        /// 分类 = 91/代表int=8|99/代表int=8
        /// 
        /// 扩大fast倍  21 => (21*5=105)=>105+1=106 => 106/5 = 21.2
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private static string roundingBy2_or_5(string value, string format, int classify)
        {
            if (classify != 2 && classify != 5) return value;

            if (!format.Contains(classify.ToString())) return value;

            //扩大倍数
            int fast = 10 / classify;
            // Scales by 5 for steps of 2 and by 2 for steps of 5, so the scaled step is a power of
            // ten: 0.2 becomes 1, 5 becomes 10, 20 becomes 100.
            double resultCA = value.toDouble() * fast;
            double formatCA = format.toDouble() * fast;
            // Traced with value 13 and step "5": 26 rounds to 30 with step 10, and 30 / 2 = 15.
            // The second pass with step 1 keeps "15".
            string temp = formatCA == 1 ? roundingBy1(resultCA.toFullString()) : (formatCA < 1 ? roundingBy01(resultCA.toFullString(), formatCA.toFullString()) : roundingBy10(resultCA.toFullString(), formatCA.toFullString()));
            double tempCA = temp.toDouble() / fast;
            // The second pass rounds to a tenth of the scaled step, which is the step's own place,
            // e.g. 1 for a step of 5.
            double tempFormat = format.toDouble() * fast / 10;
            return tempFormat == 1 ? roundingBy1(tempCA.toFullString()) : (tempFormat < 1 ? roundingBy01(tempCA.toFullString(), tempFormat.toFullString()) : roundingBy10(tempCA.toFullString(), tempFormat.toFullString()));
        }
        #endregion

        #region 修约（结果为整数）
        /// <summary>
        /// 结果为整数
        /// 如21.35 修约后为21 ; -21.35 修约后为-21
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string roundingBy1(string value)
        {
            //值无小数
            if (!value.Contains(".")) return value;
            // Part1 is the last integer digit and Part2 the first decimal. 21.5 becomes 22 and
            // 22.5 stays 22 by the odd/even rule. 22.51 becomes 23 because a later digit is
            // nonzero.
            RoundingPart rp = splitValueByformat(value, "1");
            //是否进位
            bool isRoundingUp = RoundingOff.isRoundingUp(rp);

            // int.Parse limits the integer part to the Int32 range, so larger values throw
            // OverflowException when rounding up.
            if (isRoundingUp)
            {
                //整数部分+1
                return returnResult((int.Parse(rp.PartInt) + 1).ToString(), rp.IsMinus);
            }
            else
                //舍弃
                return returnResult(rp.PartInt, rp.IsMinus);
        }
        #endregion

        #region 修约（结果0开头）
        /// <summary>
        /// 结果保留末尾(大于0)
        /// 101.1 修约后为100
        /// 1001.1 修约后为1000
        /// 如value=1001.1，format=100，返回值为1000
        /// </summary>
        /// <param name="value">原数</param>
        /// <param name="format">格式</param>
        /// <returns></returns>
        private static string roundingBy10(string value, string format)
        {
            double v = value.toDouble();
            double f = format.toDouble();
            // Magnitudes below half a step return "0" at once, e.g. 40 with step 100.
            if (System.Math.Abs(v) * 2 < f) return "0";
            RoundingPart rp = splitValueByformat(value, format);
            bool isRoundingUp = RoundingOff.isRoundingUp(rp);
            string valueInt = rp.PartInt;
            // length is the count of zeros in the step, e.g. 2 for "100". Those low digits are
            // dropped and the rest kept: 1051 keeps 10, the dropped 51 rounds up, and the result
            // is 1100.
            int length = format.Length - 1;
            int result;
            //整数部分位数大于format
            if (valueInt.Length > length)
            {
                //取原数左侧的数
                result = valueInt.Substring(0, valueInt.Length - length).toInt();
            }
            else
                result = 0;

            // When the integer part is no longer than the zero count, the kept part is 0 and can
            // only become one step, e.g. 70 with 100 gives 100.
            if (isRoundingUp) result++;
            // PadLeft on "0" yields exactly length zeros, since length is at least 1 for these
            // steps.
            return returnResult(string.Format("{0}{1}", result, "0".PadLeft(length, '0')), rp.IsMinus);
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 同样的数字，format0.1、0.5与format0.01、00.5，返回值是不一样的，所以需要最终结果的值
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        private static string checkFormat(string format)
        {
            // The pattern keeps only digits and points. It runs before any branching, so routing
            // depends on the cleaned text.
            return Regex.Replace(format, @"[^\d.]*", "");
        } 
        #endregion
        /// <summary>
        /// 值按format分类，拆分成部件
        /// 1201.4576   =》   规则修约(0.0001)  =》 1201.4576
        /// 部件1	最右边的数值修约间隔的数字。11
        /// 部件2	最右边的数值修约间隔数字右边1位数字。4
        /// 部件3   最右边的数值修约间隔数字右边2位及后面所有位数的数字       576
        /// </summary>
        /// <param name="value"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private static RoundingPart splitValueByformat(string value, string format)
        {
            RoundingPart p;
            // Every minus sign is removed and recorded in IsMinus, so the digit rules work on the
            // magnitude and returnResult restores the sign.
            if (value.Contains("-"))
            {
                value = value.Replace("-", "");
                p = new RoundingPart(true);
            }
            else
            {
                p = new RoundingPart(false);
            }
            if (value.Contains("."))
            {
                string[] values = value.Split('.');
                p.PartInt = values[0];
                p.PartDecimal = values[1];
            }
            else
            {
                p.PartInt = value;
                // A value with no point gets decimal "0" so later substrings always have a digit
                // to read.
                p.PartDecimal = "0";
            }
            double formatDouble = System.Math.Abs(double.Parse(format));
            if (formatDouble < 1)
            {
                //小数部分长度
                int decimalLength = format.Length - 2;
                // Padding by three keeps every Substring below in range. For step "0.01" and
                // decimals "345", the padded "34500" gives Part1 4, Part2 5 and Part3 "00".
                string p_Decimal = p.PartDecimal.PadRight(decimalLength + 3, '0');
                p.Part1 = p_Decimal.Substring(decimalLength - 1, 1).toInt();
                p.Part2 = p_Decimal.Substring(decimalLength, 1).toInt();
                p.Part3 = p_Decimal.Substring(decimalLength + 1, p_Decimal.Length - decimalLength - 1);
            }
            else if (formatDouble == 1)
            {
                // "00" is appended to the decimals so Part2 and Part3 exist even for a value like
                // "21.".
                p.Part1 = p.PartInt.Substring(p.PartInt.Length - 1, 1).toInt();
                string p_Decimal = p.PartDecimal + "00";
                p.Part2 = p_Decimal.Substring(0, 1).toInt();
                p.Part3 = p_Decimal.Substring(1, p_Decimal.Length - 1);
            }
            else if (isFlag(format))
            {
                // The integer part is zero-padded to the step's length. For 1051 and "100", Part1
                // is the hundreds digit 0 and Part2 the tens digit 5. Part3 "1.0" holds the
                // remaining ones digit and the decimals.
                string p_int = p.PartInt.PadLeft(format.Length, '0');
                p.Part1 = p_int.Substring(p_int.Length - format.Length, 1).toInt();
                p.Part2 = p_int.Substring(p_int.Length - format.Length + 1, 1).toInt();
                string p3Int = format == "10" ? "0" : p_int.Substring(p_int.Length - format.Length + 2, format.Length - 2);
                p.Part3 = string.Format("{0}.{1}", p3Int, p.PartDecimal);
            }
            else
            {
                // Any other step marks the parts empty, and isRoundingUp then answers false.
                p.IsEmpty = true;
            }
            return p;
        }
        /// <summary>
        /// 分部件判断是否进位
        ///未修约数字修约间隔右边第一位数字:
        ///   ·大于5，则进1，
        ///  ·小于5，则舍去，
        ///  ·等于5则要看保留下来的末位数的奇偶性，如果末位数为奇数就进1，如果末位数为偶数则舍去。
        /// </summary>
        /// <param name="rp"></param>
        /// <returns></returns>
        private static bool isRoundingUp(RoundingPart rp)
        {
            // Part3 is parsed as a double, so "00" counts as zero and "1.0" as nonzero. With step
            // 0.01, 0.125 gives 0.12 and 0.135 gives 0.14.
            if (rp.IsEmpty) return false;
            if (rp.Part2 < 5) return false;
            if (rp.Part2 > 5) return true;
            if (double.Parse(rp.Part3) > 0) return true;
            return rp.Part1 % 2 != 0;
        }
        private static bool isFlag(string format)
        {
            // True only for steps whose first digit is 1 and whose rest parses to zero, such as
            // "10" or "1000". An empty rest also counts as 0, but Rounding handles "1" before
            // calling this.
            int p1 = format.Substring(0, 1).toInt();
            double p3 = format.Substring(1, format.Length - 1).toDouble();
            return p1 == 1 && p3 == 0;
        }
        /// <summary>
        /// 添加前缀符号
        /// </summary>
        /// <param name="result"></param>
        /// <param name="isMinus"></param>
        /// <returns></returns>
        private static string returnResult(this string result, bool isMinus)
        {
            // An all-zero result drops its sign, e.g. -0.001 with step 0.01 returns "0.00", not
            // "-0.00".
            if (result.isZero())
            {
                if (!result.Contains(".")) return "0";
                return string.Format("0.{0}", result.Split('.')[1]);
            }
            return string.Format("{0}{1}", isMinus ? "-" : "", result);
        }

        private static bool isZero(this string result)
        {
            // Removing every 0 leaves nothing or a lone point for text such as "000" or "0.00".
            string achieve = result.Replace("0", "");
            if (string.IsNullOrWhiteSpace(achieve) || achieve == ".")
            {
                return true;
            }

            return false;
        }
        #region 扩展方法
        /// <summary>
        /// 转换为int类型
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static int toInt(this string s)
        {
            int temp;
            if (int.TryParse(s, out temp))
            {
                return temp;
            }
            return 0;
        }
        /// <summary>
        /// 转换为double类型
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static double toDouble(this string s)
        {
            double temp;
            if (double.TryParse(s, out temp))
            {
                return temp;
            }
            return 0;
        }
        /// <summary>
        /// 转换完整显示的高精度小数
        /// </summary>
        /// <param name="d">高精度小数</param>
        /// <returns>完整小数字符串</returns>
        private static string toFullString(this decimal d)
        {
            //判断是否仅1位整数1位小数
            if (d == 1)
            {
                // Values above 1 use "G". Values of 1 and below, negatives included, use 20 fixed
                // decimals with trailing zeros trimmed, so 0.5 gives "0.5" and 0 gives "0.".
                return "1";
            }
            //判断是否为2位以上整数
            if (d > 1)
            {
                return d.ToString("G");
            }
            //其他情况
            else
            {
                //20位表示足够使用了
                string output = d.ToString("f20");
                //删除后面多余的0
                return output.TrimEnd('0');
            }
        }

        //转换完整显示的高精度小数
        private static string toFullString(this double d)
        {
            //判断是否仅1位整数1位小数
            if (d == 1)
            {
                // Same scheme as the decimal overload above.
                return "1";
            }
            //判断是否为2位以上整数
            if (d > 1)
            {
                return d.ToString("G");
            }
            //其他情况
            else
            {
                //20位表示足够使用了
                string output = d.ToString("f20");
                //删除后面多余的0
                return output.TrimEnd('0');
            }
        }

        /// <summary>
        /// 校验值
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static bool checkValue(this string s)
        {
            // The infinity symbol as some cultures print it is rejected before parsing. Any other
            // text double.TryParse accepts passes.
            if (s == "∞" || s == "-∞") return false;

            double temp;
            if (double.TryParse(s, out temp))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 扩展Control方法
        /// <summary>
        /// 设置显示文本修约格式
        /// </summary>
        /// <param name="c"></param>
        public static void SetFormat(this Control c)
        {
            // Only a TextBox or ComboBox with non-blank text is changed. The step comes from a
            // public ZrFormat property on the control's runtime type, and nothing happens if it is
            // missing or null.
            if (!(c is TextBox) && !(c is ComboBox)) return;
            if (string.IsNullOrWhiteSpace(c.Text)) return;

            //获取属性类型
            System.Type t = c.GetType();
            //通过类型，获取指定属性
            System.Reflection.PropertyInfo p = t.GetProperty("ZrFormat");
            if (p == null) return;
            var pValue = p.GetValue(c, null);
            if (pValue == null) return;
            SetFormat(c, pValue.ToString());
        }
        /// <summary>
        /// 设置显示文本修约格式
        /// </summary>
        /// <param name="c"></param>
        public static void SetFormat(this Control c, string formatString)
        {
            if (!(c is TextBox) && !(c is ComboBox)) return;
            if (string.IsNullOrWhiteSpace(c.Text)) return;

            if (!string.IsNullOrWhiteSpace(formatString))
            {
                // Every 'd' is removed here; checkFormat later strips any other non-numeric
                // characters.
                formatString = formatString.Replace("d", "");
                // The rounded text replaces the control's Text, which raises TextChanged when it
                // differs.
                c.Text = RoundingOff.Rounding(c.Text, formatString);
            }
        }

        #endregion

        /// <summary>
        /// Digit parts of one value for one step: Part1 is the last kept digit, Part2 the first
        /// dropped digit, and Part3 the dropped digits after that as number text.
        /// </summary>
        private struct RoundingPart
        {
            public readonly bool IsMinus;
            public bool IsEmpty;
            public string PartInt;
            public string PartDecimal;
            public int Part1;
            public int Part2;
            public string Part3;

            public RoundingPart(bool isMinus)
            {
                IsMinus = isMinus;
                IsEmpty = false;
                PartInt = null;
                PartDecimal = null;
                Part1 = 0;
                Part2 = 0;
                // Part3 starts as "0" so double.Parse in isRoundingUp succeeds when a branch
                // leaves it unset.
                Part3 = "0";
            }
        }
    }
}
