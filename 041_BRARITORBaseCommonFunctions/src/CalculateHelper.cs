using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// Holds no state and every member is static, so the methods can be called in any order without
    /// setup.
    /// </summary>
    public class CalculateHelper
    {
        #region ===根据国标，公共计算公式

        #region ==砂浆强度标准值与实测值==

        /// <summary>
        /// Returns "" for the literal text 砂浆. Otherwise it keeps each character that matches the
        /// pattern on its own, which in practice means digits and the dot: "C30" gives "30", "M7.5"
        /// gives "7.5" and "-3.2" gives "3.2". Signs, letters, units and exponent markers are all
        /// dropped. A null argument throws when the loop runs.
        /// </summary>
        public static string ReturnDigit(string w1)
        {
            if (w1 == "砂浆")
            {
                return string.Empty;
            }
            else
            {
                // The pattern is only ever tested against one-character strings. So only the "."
                // alternative (zero digits on either side) and the "^\d+$" alternative can match.
                // In .NET, \d also accepts other Unicode decimal digits.
                Regex reg = new Regex(@"\d*\.\d*|^\d+$|0\.\d*[1-9]\d*$");
                StringBuilder result = new StringBuilder();
                foreach (char c in w1)
                {
                    if (reg.IsMatch(c.ToString()))//用正则表达式 
                    {
                        result.Append(c.ToString());
                    }
                }
                // Digits that were separated by other text are joined, so "1号2" yields "12". Two
                // dots, as in "1.2.3", both survive, and that text later fails to parse.
                return result.ToString();
            }

        }
        #endregion


        /// <summary>
        /// 判断两个数是否超过一个值
        /// </summary>
        /// <param name="avgValue1"></param>
        /// <param name="avgValue2"></param>
        /// <param name="d">要判断的数</param>
        /// <returns></returns>
        public static bool isCheck(string avgValue1, string avgValue2, double d)
        {
            if (avgValue1 == "" || avgValue2 == "")
                return true;
            double value1 = Convert.ToDouble(avgValue1);
            double value2 = Convert.ToDouble(avgValue2);
            // Passes when the two values differ by at most d, limit included: 10 and 10.5 with d =
            // 0.5 trip neither test, so the result is true.
            if (value1 - value2 > d)
                return false;
            else if (value1 - value2 < -d)
                return false;
            else
                return true;
        }
        /// <summary>
        /// 判断三个数是否超出一定范围
        /// </summary>
        /// <param name="avgValue1"></param>
        /// <param name="avgValue2"></param>
        /// <param name="avgValue3"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static bool isCheck(string avgValue1, string avgValue2, string avgValue3, double d)
        {
            // Compares every pair among the values that are present. With fewer than two non-empty
            // values nothing is compared and the result is true.
            double value1 = 0, value2 = 0, value3 = 0;
            if (avgValue1 != "" && avgValue2 != "" && avgValue3 != "")
            {
                value1 = Convert.ToDouble(avgValue1);
                value2 = Convert.ToDouble(avgValue2);
                value3 = Convert.ToDouble(avgValue3);
                // Unlike the two-value overload, a difference exactly equal to d fails here: 10
                // and 11 with d = 1 give -1 <= -1 and return false.
                if (value1 - value2 >= d)
                    return false;
                if (value1 - value2 <= -d)
                    return false;

                if (value1 - value3 >= d)
                    return false;
                if (value1 - value3 <= -d)
                    return false;

                if (value3 - value2 >= d)
                    return false;
                if (value3 - value2 <= -d)
                    return false;
            }
            else if(avgValue1!=""&&avgValue2!="")
            {
                value1 = Convert.ToDouble(avgValue1);
                value2 = Convert.ToDouble(avgValue2);
                if (value1 - value2 >= d)
                    return false;
                if (value1 - value2 <= -d)
                    return false;
            }
            else if(avgValue2!=""&&avgValue3!="")
            {
                value3 = Convert.ToDouble(avgValue3);
                value2 = Convert.ToDouble(avgValue2);
                if (value3 - value2 >= d)
                    return false;
                if (value3 - value2 <= -d)
                    return false;
            }
            else if(avgValue3!=""&&avgValue1!="")
            {
                value1 = Convert.ToDouble(avgValue1);
                value3 = Convert.ToDouble(avgValue3);
                if (value1 - value3 >= d)
                    return false;
                if (value1 - value3 <= -d)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 将字符型转换成Double
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static double TryToDouble(string txt)
        {
            // Parses the text unchanged using the current culture's number format. Signs and
            // exponents are kept, but any unit or label makes the result 0. Null and empty text
            // also give 0.
            double d = 0;

            if (double.TryParse(txt, out d))
                return d;
            else
                return 0;
        }
        /// <summary>
        /// Cleans the text through ReturnDigit before parsing: "32.5MPa" gives 32.5, "-4" gives 4,
        /// and both "" and "砂浆" give 0. A null argument throws inside ReturnDigit. Most formulas
        /// below read their inputs this way, so a negative input is read as positive.
        /// </summary>
        public static double ToDouble(string txt)
        {
            double d = 0;
            string str = ReturnDigit(txt);
            if (double.TryParse(str, out d))
                return d;
            else
                return 0;
        }

        /// <summary>
        /// 分割字符串，返回第一个数
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string SplitStringToOne(string p)
        {
            // Removes the ASCII and full-width comparison signs. If what remains parses as a
            // positive number, that number's text is returned: "≥0.5" gives "0.5".
            p = p.Replace(">", "")
           .Replace("<", "")
           .Replace("=", "")
           .Replace("≥", "")
           .Replace("≤", "")
           .Replace(">=", "")
           .Replace("<=", "").Replace("＞", "").Replace("＜", "");
            double d = 0;
            if (double.TryParse(p, out d) && d > 0)
                return d.ToString();
            // Otherwise it falls back to the first run of digits, which drops any decimal part:
            // "≥12.5MPa" gives "12" and "≥0" gives "0". Text without digits gives "", because a
            // failed match has an empty value.
            string First = "0";
            string re = @"\d+";
            Match m = Regex.Match(p, re);
            First = m.Groups[0].Value;
            return First;

        }
        /// <summary>
        /// 分割字符串，返回后两个数
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        static string[] SplitStringToTwo(string p)
        {
            string[] result = new string[2];
            string re = @"(\d+)\D+(\d+)";
            Match m = Regex.Match(p, re);
            result = p.Split('~', '-', '±', '～', ',');
            return result;
        }
        /// <summary>
        /// 判断实测值是否符合国标规定的标准值
        /// </summary>
        /// <param name="standardValue">国标规定值</param>
        /// <param name="testValue">实测值</param>
        /// <returns>合格/不合格</returns>
        public static bool JudgmentThanStandard(string standardValue, string testValue)
        {
            if (standardValue == "" || testValue == "")
                return false;
            double value2 = 0;
            // A limit that parses as a plain number is a minimum: "30" with a measured "31.2"
            // passes.
            if (double.TryParse(standardValue, out value2))
            {
                return ToDouble(testValue) >= value2;
            }
            else if (standardValue.Contains("-") || standardValue.Contains("~") || standardValue.Contains("～") || standardValue.Contains(","))
            {
                if (standardValue.Contains(">="))
                {
                    string[] str = SplitStringToTwo(standardValue);//分割字符串第一个数为下标
                    // The upper bound is str[1]; any third piece is ignored.
                    return ToDouble(testValue) >= ToDouble(str[0]) && ToDouble(testValue) <= ToDouble(str[1]);
                }
                else if (standardValue.Contains(">"))
                {
                    string[] str = SplitStringToTwo(standardValue);
                    return ToDouble(testValue) > ToDouble(str[0]) && ToDouble(testValue) <= ToDouble(str[1]);
                }
                else
                {
                    string[] str = SplitStringToTwo(standardValue);
                    return ToDouble(testValue) >= ToDouble(str[0]) && ToDouble(testValue) <= ToDouble(str[1]);
                }
            }
            else if (standardValue.Contains("＞") || standardValue.Contains(">"))
            {
                string str = SplitStringToOne(standardValue);
                if (standardValue.Contains(">="))
                    return ToDouble(testValue) >= ToDouble(str);
                return ToDouble(testValue) > ToDouble(str);
            }
            else if (standardValue.Contains("≥"))
            {
                // SplitStringToOne extracts the bound: "≥30" with "31.2" passes.
                string str = SplitStringToOne(standardValue);
                return ToDouble(testValue) >= ToDouble(str);
            }
            else if (standardValue.Contains("≤"))
            {
                string str = SplitStringToOne(standardValue);
                return ToDouble(testValue) <= ToDouble(str);
            }
            else if (standardValue.Contains("＜") || standardValue.Contains("<"))
            {
                // A "<" or "＜" limit is strict unless the text contains the ASCII "<=".
                string str = SplitStringToOne(standardValue);
                if (standardValue.Contains("<="))
                    return ToDouble(testValue) <= ToDouble(str);
                return ToDouble(testValue) < ToDouble(str);
            }
            else if (standardValue.Contains("±"))
            {
                // "±" means centre plus or minus tolerance, both ends included: "20±2" accepts 18
                // through 22.
                string[] str = SplitStringToTwo(standardValue);
                return ToDouble(testValue) >= ToDouble(str[0]) - ToDouble(str[1]) && ToDouble(testValue) <= ToDouble(str[0]) + ToDouble(str[1]);
            }
            else if (TryToDouble(standardValue) > 0)
            {
                return ToDouble(testValue) >= ToDouble(standardValue);
            }
            else if (standardValue.Contains("="))
            {
                string str = SplitStringToOne(standardValue);
                return ToDouble(testValue) == ToDouble(str);
            }
            // A limit in none of the recognised forms, such as plain words, fails.
            return false;
        }


        /// <summary>
        /// 取一个土样中最接近三个数据的数
        /// </summary>
        /// <param name="intensitys"></param>
        /// <param name="value">最大偏差值(%)</param>
        /// <returns></returns>
        public static string IntensityValue_TL(string[] intensitys, double value)
        {
            // Needs at least six entries. Any empty entry, even one past the sixth, returns "".
            // double.Parse throws on text that is not a number.
            foreach (string s in intensitys)
            {
                if (s == "")
                    return "";
            }
            List<double> v = new List<double> { double.Parse(intensitys[0]), double.Parse(intensitys[1]), double.Parse(intensitys[2]), double.Parse(intensitys[3]), double.Parse(intensitys[4]), double.Parse(intensitys[5]) };
            double avg = (v[0] + v[1] + v[2] + v[3] + v[4] + v[5]) / 6;
            // A zero mean returns "0" before the relative test is made.
            if (avg == 0)
                return "0";
            v.Sort();
            // value is multiplied by the mean directly, so 0.15 means 15%. If the smallest or
            // largest reading is further than that from the mean, both extremes are dropped.
            // Example: 9, 10, 10.5, 11, 11.5, 16 with 0.15 have mean 11.33; 16 is 4.67 away
            // against a limit of 1.7, so the result is the mean of 10, 10.5, 11 and 11.5, which is
            // 10.75.
            if (Math.Abs(v[0] - avg) > avg * value || Math.Abs(v[5] - avg) > avg * value)
            {
                // If either end of the sorted list is tied with its neighbour, the trim is refused
                // with "", whichever end held the outlier. Example: 10, 10, 10, 10, 10, 16 returns
                // "" because the two lowest readings are equal.
                if (v[0] == v[1] || v[4] == v[5])
                {
                    return "";
                }
                else
                    return ((v[1] + v[2] + v[3] + v[4]) / 4).ToString();
            }
            else
                return avg.ToString();
        }

        #region 强度与回弹(强度均取6位) 

        /// <summary>
        /// Uses the same six-entry input rules as IntensityValue_TL. If no reading is more than 10%
        /// from the mean, the plain mean is returned. If two or more are, the result is "0". If
        /// exactly one is, it is dropped and the mean of the other five is returned, provided each
        /// of them lies within 10% of that new mean.
        /// </summary>
        public static string IntensityValue6(string[] intensitys)
        {
            foreach (var s in intensitys)
            {
                if (s == "")
                    return "";
            }
            double[] v = new double[] { double.Parse(intensitys[0]), double.Parse(intensitys[1]), double.Parse(intensitys[2]), double.Parse(intensitys[3]), double.Parse(intensitys[4]), double.Parse(intensitys[5]) };
            double avg = (v[0] + v[1] + v[2] + v[3] + v[4] + v[5]) / 6;
            if (avg == 0)
                return "0";
            double max = 0;
            int index = -1;
            // When exactly one reading is past 10%, index ends up pointing at it. With more than
            // one, the count check below returns first.
            int errorCount = 0;
            for (int i = 0; i < 6; i++)
            {
                // Deviation is measured relative to the mean. For 30, 31, 29, 30, 30, 40 the mean
                // is 31.67; 40 is 26% off and the next worst, 29, is 8.4% off, so only index 5
                // counts.
                var F = Math.Abs((v[i] - avg) / avg);
                if (F > 0.1)
                {
                    if (F > max)
                        max = F;
                    index = i;
                    errorCount++;
                }
            }
            // "0" stands for both a zero mean and a rejected set, so callers cannot tell the two
            // apart.
            if (errorCount >= 2)
                return "0";
            if (index < 0)
            {
                return avg.ToString();
            }
            // Recomputes the mean over the five kept readings. In the example 150 / 5 = 30 and
            // every kept value is within 10% of 30, so "30" is returned unrounded.
            avg = 0;
            for (int i = 0; i < 6; i++)
            {
                if (i == index)
                    continue;
                avg += v[i];
            }
            avg = avg / 5;
            if (avg == 0)
                return "0";
            for (int i = 0; i < 6; i++)
            {
                if (i == index)
                    continue;
                if (Math.Abs((v[i] - avg) / avg) > 0.1)
                    return "0";
            }
            return avg.ToString();
        }
        /// <summary>
        /// Fixed-20% version of the trimming in IntensityValue_TL, without the tie check. If either
        /// extreme is more than 20% of the mean away, the mean of the middle four sorted readings
        /// is returned; otherwise the mean of all six. Both results are unrounded.
        /// </summary>
        public static string IntensityValueAvg6(string[] intensitys)
        {
            foreach (var s in intensitys)
            {
                if (s == "")
                    return "";
            }
            List<double> v = new List<double> { double.Parse(intensitys[0]), double.Parse(intensitys[1]), double.Parse(intensitys[2]), double.Parse(intensitys[3]), double.Parse(intensitys[4]), double.Parse(intensitys[5]) };
            double avg = (v[0] + v[1] + v[2] + v[3] + v[4] + v[5]) / 6;
            if (avg == 0)
                return "0";
            v.Sort();
            // Example: 10, 11, 11, 12, 12, 20 have mean 12.67, and 20 is 7.33 away against a limit
            // of 2.53, so the result is (11 + 11 + 12 + 12) / 4 = 11.5.
            if (Math.Abs(v[0] - avg) > avg * 0.2 || Math.Abs(v[5] - avg) > avg * 0.2)
                return ((v[1] + v[2] + v[3] + v[4]) / 4).ToString();
            else
                return avg.ToString();
        }

        /// <summary>
        /// Works like IntensityValueAvg6 but reports failure as "". A zero mean gives "" rather
        /// than "0". After trimming, the new extremes must also lie within 20% of the trimmed mean.
        /// </summary>
        public static string IntensityValueAvg6_4(string[] intensitys)
        {
            foreach (var s in intensitys)
            {
                if (s == "")
                    return "";
            }
            List<double> v = new List<double> { double.Parse(intensitys[0]), double.Parse(intensitys[1]), double.Parse(intensitys[2]), double.Parse(intensitys[3]), double.Parse(intensitys[4]), double.Parse(intensitys[5]) };
            double avg = (v[0] + v[1] + v[2] + v[3] + v[4] + v[5]) / 6;
            if (avg == 0)
                return "";
            v.Sort();
            if (Math.Abs(v[0] - avg) > avg * 0.2 || Math.Abs(v[5] - avg) > avg * 0.2)
            {
                avg = (v[1] + v[2] + v[3] + v[4]) / 4;
                // Second check, on the new ends v[1] and v[4]. Example: 5, 8, 10, 10, 12, 30 have
                // mean 12.5 and 5 is 7.5 away, so the trimmed mean is 10. Then 8 and 12 are each 2
                // away against a limit of 2, so "10" is returned.
                if (Math.Abs(v[1] - avg) > avg * 0.2 || Math.Abs(v[4] - avg) > avg * 0.2)
                {
                    return "";
                }
                return avg.ToString();
            }
            else
                return avg.ToString();
        }


        #endregion

        #region 强度与回弹(强度均取3位) 

        /// <summary>
        /// 判断剔除一个数是否合适
        /// </summary>
        /// <param name="intensitys"></param>
        /// <returns></returns>
        public static string IntensityValue3(string[] intensitys)
        {
            // Three-reading version of IntensityValue6, with the same results. No reading past 10%
            // gives the mean, and two or more give "0". Exactly one is dropped, and the other two
            // must each lie within 10% of their own mean.
            foreach (var s in intensitys)
            {
                if (s == "")
                    return "";
            }
            double[] v = new double[] { double.Parse(intensitys[0]), double.Parse(intensitys[1]), double.Parse(intensitys[2]) };
            double avg = (v[0] + v[1] + v[2]) / 3;
            if (avg == 0)
                return "0";
            double max = 0;
            int index = -1;
            int errorCount = 0;
            for (int i = 0; i < 3; i++)
            {
                // The deviation goes through RoundingOff.Rounding with 0.001 and is converted back
                // to a double, so the 0.1 test sees that value rather than the raw ratio.
                var F = System.Convert.ToDouble(RoundingOff.Rounding(Math.Abs((v[i] - avg) / avg), 0.001));
                if (F > 0.1)
                {
                    if (F > max)
                        max = F;
                    index = i;
                    errorCount++;
                }
            }
            if (errorCount >= 2)
                return "0";
            if (index < 0)
            {
                return avg.ToString();
            }
            // Example: 30, 32, 37 have mean 33 and raw deviations of about 0.091, 0.030 and 0.121,
            // so only 37 is dropped. 30 and 32 have mean 31 and both are within 10% of it, giving
            // "31".
            avg = 0;
            for (int i = 0; i < 3; i++)
            {
                if (i == index)
                    continue;
                avg += v[i];
            }
            avg = avg / 2;
            if (avg == 0)
                return "0";
            for (int i = 0; i < 3; i++)
            {
                if (i == index)
                    continue;
                if (Math.Abs((v[i] - avg) / avg) > 0.1)
                    return "0";
            }
            return avg.ToString();
        }
        /// <summary>
        /// 判断剔除一个数是否合适
        /// </summary>
        /// <param name="intensitys"></param>
        /// <returns></returns>
        public static string IntensityValue3(string[] intensitys, double p)
        {
            // Takes the threshold p instead of 10% and does not count outliers. The reading with
            // the largest deviation above p is dropped even if others also exceed p. The remaining
            // two must then lie within p of their own mean.
            foreach (var s in intensitys)
            {
                if (s == "")
                    return "";
            }
            double[] v = new double[] { double.Parse(intensitys[0]), double.Parse(intensitys[1]), double.Parse(intensitys[2]) };
            double avg = (v[0] + v[1] + v[2]) / 3;
            if (avg == 0)
                return "0";
            double max = 0;
            int index = -1;
            // Here index follows the largest deviation, because it is only set when F beats the
            // running max.
            for (int i = 0; i < 3; i++)
            {
                var F = Math.Abs((v[i] - avg) / avg);
                if (F > p && F > max)
                {
                    max = F;
                    index = i;
                }
            }
            if (index < 0)
            {
                // Successful results are scaled by 1000000, while failures stay "0". Example: 30,
                // 32, 37 with p = 0.15 have no deviation above 0.15, so the result is 33 × 1000000
                // = "33000000".
                return (avg * 1000000).ToString();
            }
            avg = 0;
            for (int i = 0; i < 3; i++)
            {
                if (i == index)
                    continue;
                avg += v[i];
            }
            avg = avg / 2;
            if (avg == 0)
                return "0";
            for (int i = 0; i < 3; i++)
            {
                if (i == index)
                    continue;
                if (Math.Abs((v[i] - avg) / avg) > p)
                    return "0";
            }
            return (avg * 1000000).ToString();
        }


        #endregion

        #endregion


        /// <summary>
        /// 平均值(返回字符型，由公式传进来的精度)
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <returns></returns>
        public static string AverageValue(string[] txb, bool IfCountZero, string p)
        {
            Double result = 0;
            int count = 0;
            for (int i = 0; i < txb.Count(); i++)
            {
                if (string.IsNullOrEmpty(txb[i]))
                    return "";
                else
                {
                    if (!IfCountZero && ToDouble(txb[i]) == 0)
                        continue;
                    result = result + ToDouble(txb[i]);
                    count++;
                }
            }
            return RoundingOff.Rounding(result / (count == 0 ? 1 : count), p);
        }

        /// <summary>
        /// Same rules as AverageValue, but the values are summed through TryToDouble, so signs are
        /// kept: {"-2","4"} gives 1 here but 3 in AverageValue.
        /// </summary>
        public static string AverageValue_NoAbsolute(string[] txb, bool IfCountZero, string p)
        {
            Double result = 0;
            int count = 0;
            for (int i = 0; i < txb.Count(); i++)
            {
                if (string.IsNullOrEmpty(txb[i]))
                    return "";
                else
                {
                    if (!IfCountZero && ToDouble(txb[i]) == 0)
                        continue;
                    result = result + TryToDouble(txb[i]);
                    count++;
                }
            }
            return RoundingOff.Rounding(result / (count == 0 ? 1 : count), p);
        }

        /// <summary>
        /// 平均值(非空)
        /// </summary>
        /// <param name="txb"></param>
        /// <param name="IfCountZero"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string AverageValue2(string[] txb, bool IfCountZero, string p)
        {
            // Empty entries are skipped instead of blanking the result. If every entry is empty or
            // skipped as zero, the result is a rounded 0.
            Double result = 0;
            int count = 0;
            for (int i = 0; i < txb.Count(); i++)
            {
                if (!string.IsNullOrEmpty(txb[i]))
                {
                    if (!IfCountZero && ToDouble(txb[i]) == 0)
                        continue;
                    result = result + TryToDouble(txb[i]);
                    count++;
                }
            }
            return RoundingOff.Rounding(result / (count == 0 ? 1 : count), p);
        }

        /// <summary>
        /// 取和
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <returns></returns>
        public static string Sum(string[] textBox, bool IfEmpty, string p)
        {
            Double result = 0;
            foreach (string item in textBox)
            {
                if (IfEmpty)
                {
                    if (item == "")
                        return "";
                }
                result += ToDouble(item);
            }
            return RoundingOff.Rounding(result, ToDouble(p));
        }

        /// <summary>
        /// 除法
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <returns></returns>
        public static string Division(string con1, string con2, int per, string p)
        {
            // The zero guard only matches the text "0". So "0.0" or non-numeric text reaches the
            // division as 0, and the double division gives infinity or NaN, which is passed on to
            // RoundingOff.Rounding. per scales the quotient before rounding: 3 / 4 with per 100
            // gives 75.
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2) || con2 == "0")
            {
                return "";
            }
            return RoundingOff.Rounding(per * TryToDouble(con1) / TryToDouble(con2), p);
        }
        /// <summary>
        /// Plain quotient with the same empty and "0" guard as the overload above. Values are read
        /// through TryToDouble, so signs are kept.
        /// </summary>
        public static string Division(string con1, string con2, string p)
        {
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2) || con2 == "0")
            {
                return "";
            }
            return RoundingOff.Rounding(TryToDouble(con1) / TryToDouble(con2), p);
        }
        public static string Division(string con1, string con2, string p, bool isPercent)
        {
            if (!isPercent)
                return Division(con1, con2, p);
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2) || con2 == "0")
            {
                return "";
            }
            return RoundingOff.Rounding(ToDouble(con1) / ToDouble(con2) * 100, ToDouble(p));
        }

        /// <summary>
        /// The double argument is a free multiplier rather than a flag: "1", "2" and 100 give 50.
        /// </summary>
        public static string Division(string con1, string con2, string p, double isPercent)
        {
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2) || con2 == "0")
            {
                return "";
            }
            return RoundingOff.Rounding(TryToDouble(con1) / TryToDouble(con2) * isPercent, p);
        }
        /// <summary>
        /// 乘法
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <returns></returns>
        public static string Multiplication(string con1, string con2, string p)
        {
            // Empty input gives "". Non-numeric input counts as 0 through TryToDouble, which makes
            // the product 0.
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2))
            {
                return "";
            }

            return RoundingOff.Rounding(TryToDouble(con1) * TryToDouble(con2), p); ;
        }


        /// <summary>
        /// 减法
        /// </summary>
        /// <param name="p"></param>
        /// <param name="p_2"></param>
        /// <param name="p_3"></param>
        /// <returns></returns>
        public static string Subtraction(string p, string p_2, string p_3)
        {
            // Always returns the size of the difference: "12.5" and "15" give 2.5, the same as
            // "15" and "12.5".
            if (p == "" || p_2 == "")
                return "";
            double result = ToDouble(p) - ToDouble(p_2);
            return RoundingOff.Rounding(Math.Abs(result), ToDouble(p_3));

        }

        public static string Difference(string value1, string value2, string p)
        {
            if (value1 == "" || value2 == "")
                return "";
            else
                return RoundingOff.Rounding(ToDouble(value1) - ToDouble(value2), ToDouble(p));
        }

        public static string Avg(string value1, string value2, string p)
        {
            // Besides empty text, the marker 非数字 is treated as missing. Any other unparsable text
            // counts as 0.
            if (value1 == "" || value2 == "" || value1 == "非数字" || value2 == "非数字")
                return "";
            else
                return RoundingOff.Rounding((TryToDouble(value1) + TryToDouble(value2)) / 2, ToDouble(p));
        }
        public static string Avg2(string[] values, string p)
        {
            // Divides by the array length, so every entry must be present. An empty array gives 0
            // / 0, which is NaN, before rounding.
            double d = 0;
            foreach (string item in values)
            {
                if (item == "")
                    return "";
                d += TryToDouble(item);
            }
            return RoundingOff.Rounding(d / values.Length, ToDouble(p));
        }

        public static string Plus(string[] values,string p)
        {
            double d = 0;
            foreach (var item in values)
            {
                if (string.IsNullOrWhiteSpace(item))
                {
                    continue;
                }
                d += System.Convert.ToDouble(item);
            }
            return RoundingOff.Rounding(d, ToDouble(p));
        }

        /// <summary>
        /// 含水率
        /// </summary>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="m3"></param>
        /// <returns></returns>
        public static string WaterContent(string m1, string m2, string m3, string p)
        {
            if (string.IsNullOrEmpty(m3) || string.IsNullOrEmpty(m2) || string.IsNullOrEmpty(m1))
            {
                return "";
            }
            return RoundingOff.Rounding((ToDouble(m1) - ToDouble(m2)) / (ToDouble(m2) - ToDouble(m3)) * 100, ToDouble(p));
        }
        /// <summary>
        /// 吸水率
        /// </summary>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="m3"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string WaterAbsorption(string m1, string m2, string m3, string p)
        {
            // Computes (m2 - m1) / (m1 - m3) × 100, so m2 is the larger mass here: m1 = 100, m2 =
            // 105 and m3 = 0 give 5.
            if (string.IsNullOrEmpty(m3) || string.IsNullOrEmpty(m2) || string.IsNullOrEmpty(m1))
            {
                return "";
            }
            return RoundingOff.Rounding((ToDouble(m2) - ToDouble(m1)) / (ToDouble(m1) - ToDouble(m3)) * 100, ToDouble(p));
        }

        /// <summary>
        /// 质量分数
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string Massfraction(string con1, string con2, double 百分率, string p)
        {
            // 百分率 multiplies the ratio directly: 2.5 over 50 with 100 gives 5. A zero con2 divides
            // by zero.
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2))
            {
                return "";
            }
            return RoundingOff.Rounding(ToDouble(con1) / ToDouble(con2) * 百分率, ToDouble(p));
        }


        /// <summary>
        /// 砂子表观密度(简易法)
        /// </summary>
        /// <param name="m0"></param>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string ApparentDensity_SimpleMethod(string m0, string m1, string m2, string at, string p)
        {
            // Computes (m0 / (m0 + m2 - m1) - at) × 1000. m0 = 300, m2 = 1000, m1 = 1187 and at =
            // 0.002 give 300 / 113 = 2.655, less 0.002, times 1000, about 2653.
            if (string.IsNullOrEmpty(m0) || string.IsNullOrEmpty(m1) || string.IsNullOrEmpty(m2) || string.IsNullOrEmpty(at))
            {
                return "";
            }
            return RoundingOff.Rounding((ToDouble(m0) / (ToDouble(m0) + ToDouble(m2) - ToDouble(m1)) - ToDouble(at)) * 1000, ToDouble(p));
        }

        /// <summary>
        /// 砂子表观密度(标准法)
        /// </summary>
        /// <param name="m0"></param>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="at"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string ApparentDensity_StandardMethod(string m0, string m1, string m2, string at, string p)
        {
            // Same shape as the simple method, but m1 and m2 swap places in the denominator, m0 +
            // m1 - m2. So the two methods expect those two masses in opposite order.
            if (string.IsNullOrEmpty(m0) || string.IsNullOrEmpty(m1) || string.IsNullOrEmpty(m2) || string.IsNullOrEmpty(at))
            {
                return "";
            }
            return RoundingOff.Rounding((ToDouble(m0) / (ToDouble(m0) + ToDouble(m1) - ToDouble(m2)) - ToDouble(at)) * 1000, ToDouble(p));
        }

        /// <summary>
        /// 水泥混凝土
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <param name="con3"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string ApparentDensity_Adaptation(string con1, string con2, string con3, string p)
        {
            // Computes (con1 - con2) × 1000 / con3: 12.4, 2.4 and 4 give 2500.
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2) || string.IsNullOrEmpty(con3))
            {
                return "";
            }
            return RoundingOff.Rounding((ToDouble(con1) - ToDouble(con2)) * 1000 / ToDouble(con3), ToDouble(p));
        }

        /// <summary>
        /// 密度计算
        /// </summary>
        /// <param name="m2"></param>
        /// <param name="m1"></param>
        /// <param name="v"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string DensityCalculation(string m2, string m1, string v, string p)
        {
            // Computes (m2 - m1) / v × 1000: 7.5, 2.5 and 2 give 2500. A zero v divides by zero.
            if (string.IsNullOrEmpty(m2) || string.IsNullOrEmpty(m1) || string.IsNullOrEmpty(v))
            {
                return "";
            }
            return RoundingOff.Rounding((ToDouble(m2) - ToDouble(m1)) / ToDouble(v) * 1000, ToDouble(p));
        }
        /// <summary>
        /// 苍拍比计算
        /// </summary>
        /// <param name="m0"></param>
        /// <param name="m1"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string SedimentPercentage(string m0, string m1, string p)
        {
            // Computes (m0 - m1) / m0 × 100: 500 and 490 give 2.
            if (string.IsNullOrEmpty(m0) || string.IsNullOrEmpty(m1))
            {
                return "";
            }
            return RoundingOff.Rounding((ToDouble(m0) - ToDouble(m1)) / ToDouble(m0) * 100, ToDouble(p));
        }

        /// <summary>
        /// 孔隙率
        /// </summary>
        /// <param name="Pc"></param>
        /// <param name="P"></param>
        /// <returns></returns>
        public static string Porosity(string pc, string p, string xy)
        {
            if (string.IsNullOrEmpty(pc) || string.IsNullOrEmpty(p))
            {
                return "";
            }
            // Computes (1 - pc / p) × 100, with xy as the precision: 2.4 and 2.65 give about 9.43.
            return RoundingOff.Rounding((1 - ToDouble(pc) / ToDouble(p)) * 100, ToDouble(xy));

        }

        /// <summary>
        /// 强度代表值
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <param name="con3"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string StrengthRepresentativeValue(string t1, string t2, string t3, string p)
        {
            // Trim is called first, so a null argument throws, and double.Parse throws on
            // non-numeric text.
            if (string.IsNullOrEmpty(t1.Trim()) || string.IsNullOrEmpty(t2.Trim()) || string.IsNullOrEmpty(t3.Trim()))
            {
                return "";
            }
            double A = 0, B = 0, C = 0;
            int F = 0;
            // values[0] is never read; the readings sit at indexes 1 to 3.
            double[] values = new double[4];
            values[0] = 0;
            values[1] = double.Parse(t1.Trim());
            values[2] = double.Parse(t2.Trim());
            values[3] = double.Parse(t3.Trim());
            //从小到大排序。
            if ((values[2] <= values[1] && values[1] <= values[3]) || (values[3] <= values[1] && values[1] <= values[2]))
            {
                // t1 lies between the other two, so it is the median B. A and C are the other two
                // in either order, which is enough because only their distance from B is used.
                A = values[2];
                B = values[1];
                C = values[3];
            }
            else if ((values[1] <= values[2] && values[2] <= values[3]) || (values[3] <= values[2] && values[2] <= values[1]))
            {
                // t2 is the median.
                A = values[1];
                B = values[2];
                C = values[3];
            }
            else
            {
                // Otherwise t3 is the median.
                A = values[1];
                B = values[3];
                C = values[2];
            }
            // A zero median would divide by zero in the relative test, so "" is returned.
            if (B == 0)
            {
                return "";
            }
            // Each outer reading more than 15% from the median adds one to F. Example: 40, 42, 50
            // give 2/42 = 4.8% and 8/42 = 19%, so F is 1.
            if (Math.Abs((A - B) / B) > 0.15)
                F++;
            if (Math.Abs((C - B) / B) > 0.15)
                F++;

            // No outlier gives the rounded mean, one outlier gives the median (42 in the example),
            // and two give "0".
            if (F == 0)
            {
                return RoundingOff.Rounding((A + B + C) / 3, ToDouble(p));
            }
            else if (F == 1)
            {
                return RoundingOff.Rounding(B, ToDouble(p));
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// Sorts the readings and judges the gaps between neighbours against 15% of the middle
        /// value. Both gaps within it give the mean, rounded to one decimal by Math.Round, which
        /// rounds halves to even. Both beyond it give "-1". Exactly one beyond it gives the middle
        /// value unrounded: 40, 42, 50 have gaps 2 and 8 against 6.3, so the result is "42".
        /// </summary>
        public static string DefaultValueCalculate(double value1, double value2, double value3)
        {
            List<double> lst = new List<double>();
            lst.Add(value1);
            lst.Add(value2);
            lst.Add(value3);
            lst.Sort();
            double average = (value1 + value2 + value3) / 3;
            if (lst[2] - lst[1] <= lst[1] * 0.15 && lst[1] - lst[0] <= lst[1] * 0.15)
            {
                return Math.Round(average, 1).ToString();
            }
            else if (lst[2] - lst[1] > lst[1] * 0.15 && lst[1] - lst[0] > lst[1] * 0.15)
            {
                return "-1";
            }
            else if (lst[2] - lst[1] > lst[1] * 0.15 || lst[1] - lst[0] > lst[1] * 0.15)
            {
                return lst[1].ToString();
            }
            // Reached only when a comparison involves NaN, because the three tests above cover
            // every ordered case.
            return "0.0";
        }
        /// <summary>
        /// Same decision, but percentage is an absolute gap in the readings' own units, not a
        /// fraction. With 1, the readings 20.1, 20.5 and 22 have gaps 0.4 and 1.5, so "20.5" is
        /// returned. Any empty input gives "".
        /// </summary>
        public static string DefaultValueCalculate(string _value1, string _value2, string _value3, double percentage)
        {
            if (_value1 == "" || _value2 == "" || _value3 == "")
                return "";
            double value1 = ToDouble(_value1);
            double value2 = ToDouble(_value2);
            double value3 = ToDouble(_value3);
            List<double> lst = new List<double>();
            lst.Add(value1);
            lst.Add(value2);
            lst.Add(value3);
            lst.Sort();
            double average = (value1 + value2 + value3) / 3;
            if (lst[2] - lst[1] <= percentage && lst[1] - lst[0] <= percentage)
            {
                return Math.Round(average, 1).ToString();
            }
            else if (lst[2] - lst[1] > percentage && lst[1] - lst[0] > percentage)
            {
                return "-1";
            }
            else if (lst[2] - lst[1] > percentage || lst[1] - lst[0] > percentage)
            {
                return lst[1].ToString();
            }
            return "0.0";
        }

        /// <summary>
        /// Same decision with a fixed absolute gap of 0.5.
        /// </summary>
        public static string DefaultValueCalculate2(double value1, double value2, double value3)
        {
            List<double> lst = new List<double>();
            lst.Add(value1);
            lst.Add(value2);
            lst.Add(value3);
            lst.Sort();
            double average = (value1 + value2 + value3) / 3;
            if (lst[2] - lst[1] <= 0.5 && lst[1] - lst[0] <= 0.5)
            {
                return Math.Round(average, 1).ToString();
            }
            else if (lst[2] - lst[1] > 0.5 && lst[1] - lst[0] > 0.5)
            {
                return "-1";
            }
            else if (lst[2] - lst[1] > 0.5 || lst[1] - lst[0] > 0.5)
            {
                return lst[1].ToString();
            }
            return "0.0";
        }


        public static string StrengthRepresentativeValue(string t1, string t2, string t3, string p, string percentage)
        {
            if (string.IsNullOrEmpty(t1.Trim()) || string.IsNullOrEmpty(t2.Trim()) || string.IsNullOrEmpty(t3.Trim()))
            {
                return "";
            }
            double A = 0, B = 0, C = 0;
            int F = 0;
            double[] values = new double[4];
            values[0] = 0;
            values[1] = double.Parse(t1.Trim());
            values[2] = double.Parse(t2.Trim());
            values[3] = double.Parse(t3.Trim());
            //从小到大排序。
            if ((values[2] <= values[1] && values[1] <= values[3]) || (values[3] <= values[1] && values[1] <= values[2]))
            {
                A = values[2];
                B = values[1];
                C = values[3];
            }
            else if ((values[1] <= values[2] && values[2] <= values[3]) || (values[3] <= values[2] && values[2] <= values[1]))
            {
                A = values[1];
                B = values[2];
                C = values[3];
            }
            else
            {
                A = values[1];
                B = values[3];
                C = values[2];
            }
            if (B == 0)
            {
                return "";
            }
            if (Math.Abs((A - B) / B) > ToDouble(percentage))
                F++;
            if (Math.Abs((C - B) / B) > ToDouble(percentage))
                F++;

            if (F == 0)
            {
                return RoundingOff.Rounding((A + B + C) / 3, ToDouble(p));
            }
            else if (F == 1)
            {
                return RoundingOff.Rounding(B, ToDouble(p));
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// 磨损率
        /// </summary>
        public static string RuggednessLossRate(string m1, string m2, string p)
        {
            // Computes (m1 - m2) / m1 × 100: 5000 and 4800 give 4.
            if (string.IsNullOrEmpty(m1) || string.IsNullOrEmpty(m2))
            {
                return "";
            }
            return RoundingOff.Rounding((ToDouble(m1) - ToDouble(m2)) / ToDouble(m1) * 100, ToDouble(p));
        }

        /// <summary>
        /// 压碎值计算
        /// </summary>
        /// <param name="a1"></param>
        /// <param name="a2"></param>
        /// <param name="a3"></param>
        /// <param name="a4"></param>
        /// <param name="a5"></param>
        /// <param name="g1"></param>
        /// <param name="g2"></param>
        /// <param name="g3"></param>
        /// <param name="g4"></param>
        /// <param name="g5"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string RuggednessCrushingValue(string a1, string a2, string a3, string a4, string a5, string g1, string g2, string g3, string g4, string g5, string p)
        {
            // Weighted mean of g1 to g5, with a1 to a5 as the weights: a = 100, 300 with g = 10,
            // 20 give 7000 / 400 = 17.5. There is no empty check, so a blank weight reads as 0 and
            // its pair drops out. A total weight of zero gives 0 / 0, which is NaN.
            return RoundingOff.Rounding((ToDouble(a1) * ToDouble(g1) + ToDouble(a2) * ToDouble(g2) + ToDouble(a3) * ToDouble(g3) + ToDouble(a4) * ToDouble(g4) + ToDouble(a5) * ToDouble(g5)) / (ToDouble(a1) + ToDouble(a2) + ToDouble(a3) + ToDouble(a4) + ToDouble(a5)) * 1, ToDouble(p));
        }

        /// <summary>
        /// 抗压、抗折强度代表值
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <param name="t3"></param>
        /// <returns></returns>
        public static string StrengthRepresentativeValue(string t1, string t2, string t3)
        {
            // Same median and 15% rule as the four-argument overload, but the results are returned
            // unrounded through ToString.
            if (string.IsNullOrEmpty(t1.Trim()) || string.IsNullOrEmpty(t2.Trim()) || string.IsNullOrEmpty(t3.Trim()))
            {
                return "";
            }
            double A = 0, B = 0, C = 0;
            int F = 0;
            double[] values = new double[4];
            values[0] = 0;
            values[1] = double.Parse(t1.Trim());
            values[2] = double.Parse(t2.Trim());
            values[3] = double.Parse(t3.Trim());
            //从小到大排序。
            if ((values[2] <= values[1] && values[1] <= values[3]) || (values[3] <= values[1] && values[1] <= values[2]))
            {
                A = values[2];
                B = values[1];
                C = values[3];
            }
            else if ((values[1] <= values[2] && values[2] <= values[3]) || (values[3] <= values[2] && values[2] <= values[1]))
            {
                A = values[1];
                B = values[2];
                C = values[3];
            }
            else
            {
                A = values[1];
                B = values[3];
                C = values[2];
            }
            if (B == 0)
            {
                return "";
            }
            if (Math.Abs((A - B) / B) > 0.15)
                F++;
            if (Math.Abs((C - B) / B) > 0.15)
                F++;

            if (F == 0)
            {
                return ((A + B + C) / 3).ToString();
            }
            else if (F == 1)
            {
                return B.ToString();
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// 抗压、抗折强度代值
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <param name="t3"></param>
        /// <returns></returns>
        public static string StrengthValue(string hz, string mj, string xy)
        {
            // Divides hz × 1000 by an area chosen by matching text in mj. Text containing "100"
            // uses 10000 and a factor of 0.95, text containing "200" uses 40000 and 1.05, and
            // anything else uses 22500. "100" is checked first, so text containing both numbers
            // takes that branch. With hz = 350 and "150", the result is 350000 / 22500, about
            // 15.56.
            if (string.IsNullOrEmpty(hz) || string.IsNullOrEmpty(mj))
                return "";
            else if (mj.Contains("100"))
                return RoundingOff.Rounding(ToDouble(hz) * 1000 / 10000 * 0.95, ToDouble(xy));
            else if (mj.Contains("200"))
                return RoundingOff.Rounding(ToDouble(hz) * 1000 / 40000 * 1.05, ToDouble(xy));
            else
                return RoundingOff.Rounding(ToDouble(hz) * 1000 / 22500, ToDouble(xy));
        }
        /// <summary>
        /// 压碎值计算
        /// </summary>
        /// <param name="m0"></param>
        /// <param name="m1"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string CrushingValue(string m0, string m1, string p)
        {
            if (string.IsNullOrEmpty(m0) || string.IsNullOrEmpty(m1))
            {
                return "";
            }
            // Same formula as RuggednessLossRate.
            return RoundingOff.Rounding((ToDouble(m0) - ToDouble(m1)) / ToDouble(m0) * 100, ToDouble(p));
        }

        /// <summary>
        /// 三氧化硫
        /// </summary>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public static string ThreeSulfurOxides(string m1, string m2, string m, string xs, string p)
        {
            if (string.IsNullOrEmpty(m1) || string.IsNullOrEmpty(m2) || string.IsNullOrEmpty(m))
            {
                return "";
            }
            // Computes (m2 - m1) × xs / m × 100. xs is not checked, so a blank factor reads as 0
            // and the result is 0.
            return RoundingOff.Rounding((ToDouble(m2) - ToDouble(m1)) * ToDouble(xs) / ToDouble(m) * 100, ToDouble(p));
        }
        /// <summary>
        /// 砂浆混凝土碱活性
        /// </summary>
        /// <param name="v14"></param>
        /// <param name="lo"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        public static string AlkaliActivity(string v14, string lo, string ct, string p)
        {
            if (string.IsNullOrEmpty(v14) || string.IsNullOrEmpty(lo) || string.IsNullOrEmpty(ct))
            {
                return "";
            }
            // Computes (v14 - lo) / (lo - 2 × ct) × 100: 290, 280 and 15 give 10 / 250 × 100 = 4.
            return RoundingOff.Rounding((ToDouble(v14) - ToDouble(lo)) / (ToDouble(lo) - 2 * ToDouble(ct)) * 100, ToDouble(p));
        }
        public static string AlkaliActivity(string v14, string lo, string p)
        {
            if (string.IsNullOrEmpty(v14) || string.IsNullOrEmpty(lo))
            {
                return "";
            }
            // Without ct the base is lo alone: 290 and 280 give about 3.57.
            return RoundingOff.Rounding((ToDouble(v14) - ToDouble(lo)) / (ToDouble(lo)) * 100, ToDouble(p));
        }
        /// <summary>
        /// 水泥标准稠度试验
        /// </summary>
        /// <returns></returns>
        public static string WaterReducingRate(string W0, string W1, string p)
        {
            if (string.IsNullOrEmpty(W0) || string.IsNullOrEmpty(W1)) return "";
            // Computes 100 × (W0 - W1) / W0: 180 and 150 give about 16.67.
            return RoundingOff.Rounding(100 * (ToDouble(W0) - ToDouble(W1)) / ToDouble(W0), ToDouble(p));
        }

        public static string BleedingRate(string V, string GW, string W, string G, string p)
        {
            if (string.IsNullOrEmpty(V) || string.IsNullOrEmpty(GW) || string.IsNullOrEmpty(W) || string.IsNullOrEmpty(G))
                return "";

            // Computes V / (W / G × GW) × 100. V = 2, W = 180, G = 2400 and GW = 1000 give 2 / 75
            // × 100, about 2.67. p is not checked.
            return RoundingOff.Rounding(ToDouble(V) / (ToDouble(W) / ToDouble(G) * ToDouble(GW)) * 100, ToDouble(p));
        }
        /// <summary>
        /// 阳离子含量(针对一个或多个已知含量计算未知含量)
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <param name="con3"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string SolidContent(string con1, string con2, string con3, string xy)
        {
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2) || string.IsNullOrEmpty(con3)) return "";
            // Computes (con3 - con1) × 100 / (con2 - con1): 1, 3 and 2 give 50. Equal con1 and
            // con2 divide by zero.
            return RoundingOff.Rounding((ToDouble(con3) - ToDouble(con1)) * 100 / (ToDouble(con2) - ToDouble(con1)), ToDouble(xy));
        }

        /// <summary>
        /// 预配强度
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string ConfigurationStrength(string con1, string con2, string p)
        {
            if (con1 == "砂浆" || string.IsNullOrEmpty(con2))
            {
                return string.Empty;
            }
            else
            {
                string s1 = string.Empty;
                s1 = ReturnDigit(con1);
                double con = 0;
                try
                {
                    con = Convert.ToDouble(s1);
                }
                catch
                {
                    return "";
                }
                // Below 60 the result is grade + 1.645 × con2, so "C30" with 5 gives 38.225. From
                // 60 upward it is grade × 1.15, so "C60" gives 69.
                if (con < 60.0)
                {
                    return RoundingOff.Rounding(con + ToDouble(con2) * 1.645, ToDouble(p));
                }
                else
                {
                    return RoundingOff.Rounding(con * 1.15, ToDouble(p));
                }
            }
        }

        /// <summary>
        /// 计算28D抗压强度(非水泥基)
        /// </summary>
        /// <param name="m"></param>
        /// <param name="N"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string CementMortarstrength28D(string con1, string con2, string p)
        {
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2))
            {
                return "";
            }
            // Plain product of the two inputs, rounded.
            return RoundingOff.Rounding(ToDouble(con1) * ToDouble(con2), ToDouble(p));
        }

        /// <summary>
        /// 计算28D抗压强度(水泥基)
        /// </summary>
        /// <param name="con1"></param>
        /// <param name="con2"></param>
        /// <param name="con3"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string CementitiousMaterialMortarstrength28D(string con1, string con2, string con3, string p)
        {
            if (string.IsNullOrEmpty(con1) || string.IsNullOrEmpty(con2) || string.IsNullOrEmpty(con3))
            {
                return "";
            }
            // Product of the three inputs, rounded.
            return RoundingOff.Rounding(ToDouble(con1) * ToDouble(con2) * ToDouble(con3), ToDouble(p));
        }

        /// <summary>
        /// 原材料算入水胶比
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="jn"></param>
        /// <param name="qd"></param>
        /// <returns></returns>
        public static string WaterBinderRatio(string a, string b, string jn, string qd, string p)
        {
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b) || string.IsNullOrEmpty(jn) || string.IsNullOrEmpty(qd))
            {
                return "";
            }
            // Computes a × jn / (qd + a × b × jn): a = 0.5, b = 1, jn = 40 and qd = 30 give 20 /
            // 50 = 0.4.
            return RoundingOff.Rounding(ToDouble(a) * ToDouble(jn) / (ToDouble(qd) + ToDouble(a) * ToDouble(b) * ToDouble(jn)), ToDouble(p));
        }

        /// <summary>
        /// 施工配合用水量
        /// </summary>
        /// <param name="p"></param>
        /// <param name="con2"></param>
        /// <param name="con3"></param>
        /// <param name="con4"></param>
        /// <returns></returns>
        public static string ConstructiveWaterDemand(string con1, string con2, string con3, string con4, string con5, string p)
        {
            // With no con5 the result is con1 + con2 - con3 + con4. With con5, the first term is
            // first reduced by con5 percent: con1 = 180 with con5 = 20 contributes 144.
            if (string.IsNullOrEmpty(con5))
            {
                return RoundingOff.Rounding(ToDouble(con1) + ToDouble(con2) - ToDouble(con3) + ToDouble(con4), ToDouble(p));
            }
            else
            {
                return RoundingOff.Rounding(ToDouble(con1) * (1 - ToDouble(con5) / 100) + ToDouble(con2) - ToDouble(con3) + ToDouble(con4), ToDouble(p));
            }
        }



        /// <summary>
        /// 扣除砂石含水率
        /// </summary>
        /// <param name="水单方用量"></param>
        /// <param name="石单方用量"></param>
        /// <param name="石含水率"></param>
        /// <param name="砂单方用量"></param>
        /// <param name="砂含水率"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string Adaptation_Calculation_Water(string 水单方用量, string 石单方用量, string 石含水率, string 砂单方用量, string 砂含水率, string 适配量, string p)
        {
            // Only the unit water and the trial volume are required. Missing stone or sand figures
            // read as 0 and take nothing away. Example: 180 water, 1100 stone at 1%, 700 sand at
            // 3% and 20 give (180 - 11 - 21) × 20 / 1000 = 2.96.
            if (string.IsNullOrEmpty(水单方用量) || string.IsNullOrEmpty(适配量))
                return "";
            else
                return RoundingOff.Rounding((ToDouble(水单方用量) - ToDouble(石单方用量) * (ToDouble(石含水率) / 100) - ToDouble(砂单方用量) * (ToDouble(砂含水率) / 100)) * ToDouble(适配量) / 1000, ToDouble(p));
        }


        /// <summary>
        /// Scales a unit amount to the trial volume by dividing by 1000, and adds the moisture when
        /// it is given: 700 with 3 and 20 gives 14 × 1.03 = 14.42. Without moisture it gives 14.
        /// </summary>
        public static string Adaptation_Calculation_Stone_Sand(string 单方用量, string 含水率, string 适配量, string p)
        {
            if (string.IsNullOrEmpty(单方用量) || string.IsNullOrEmpty(适配量))
                return "";
            else if (string.IsNullOrEmpty(含水率))
            {
                return RoundingOff.Rounding(ToDouble(单方用量) * ToDouble(适配量) / 1000, ToDouble(p));
            }
            else
            {
                return RoundingOff.Rounding(ToDouble(单方用量) * ToDouble(适配量) / 1000 * (1 + ToDouble(含水率) / 100), ToDouble(p));
            }
        }
        /// <summary>
        /// Same scaling with no moisture term: 700 and 20 give 14.
        /// </summary>
        public static string Adaptation_Calculation(string 单方用量, string 适配量, string p)
        {
            if (string.IsNullOrEmpty(单方用量) || string.IsNullOrEmpty(适配量))
                return "";
            else
                return RoundingOff.Rounding(ToDouble(适配量) / 1000 * ToDouble(单方用量), ToDouble(p));
        }
        /// <summary>
        /// 掺量计算(比例换成量)
        /// </summary>
        /// <param name="总用量"></param>
        /// <param name="掺量"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string DosageCalculation(string 总用量, string 掺量, string p)
        {
            // Turns a percentage dose into an amount: 400 at 1.2 gives 4.8.
            if (string.IsNullOrEmpty(总用量) || string.IsNullOrEmpty(掺量))
                return "";
            else
                return RoundingOff.Rounding(ToDouble(总用量) * (ToDouble(掺量) / 100), ToDouble(p));

        }

        /// <summary>
        /// 减水剂掺量修正
        /// </summary>
        /// <param name="校正系数"></param>
        /// <param name="材料用量"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string DosageCorrection(string 校正系数, string 材料用量, string p)
        {
            // Multiplies the two values and divides by 100: 1.1 and 5 give 0.055.
            if (string.IsNullOrEmpty(校正系数) || string.IsNullOrEmpty(材料用量))
                return "";
            else
                return RoundingOff.Rounding(ToDouble(校正系数) * ToDouble(材料用量) / 100, ToDouble(p));
        }

        /// <summary>
        /// Computes (断后 - 初始) / 初始 × 100: 60 and 50 give 20.
        /// </summary>
        public static string Elongation(string 断后, string 初始, string p)
        {
            if (string.IsNullOrEmpty(断后) || string.IsNullOrEmpty(初始))
                return "";
            else
                return RoundingOff.Rounding((ToDouble(断后) - ToDouble(初始)) / ToDouble(初始) * 100, ToDouble(p));
        }

        public static string Getintermediatevalues(string[] textBox, string p)
        {
            // Any entry that double.TryParse rejects, including empty or unit-bearing text, makes
            // the result empty. An empty array passes straight through, and Median then indexes an
            // empty array and throws.
            double[] d = new double[textBox.Length];
            double d2 = 0;
            for (int i = 0; i < textBox.Length; i++)
            {
                if (double.TryParse(textBox[i], out d2))
                    d[i] = d2;
                else
                    return string.Empty;
            }
            return Median(d, p);
        }
        public static string Median(double[] arr, string p)
        {
            // Works on a copy, so the caller's array keeps its order.
            double[] t = new double[arr.Length];
            arr.CopyTo(t, 0);
            double Median_exchange; //中间交换值
            // Exchange sort into ascending order; after pass i the smallest remaining value sits
            // at t[i].
            for (int i = 0; i < t.Length; i++)
            {
                for (int j = i; j < t.Length; j++)
                {
                    if (t[i] > t[j])
                    {
                        Median_exchange = t[i];
                        t[i] = t[j];
                        t[j] = Median_exchange;
                    }
                }
            }
            // Odd length returns the middle element. arr and t have the same length, so either
            // length gives the same index.
            if (t.Length % 2 != 0) //判断数据是否为奇数，如果为奇数则直接输出。
            {
                return RoundingOff.Rounding(t[arr.Length / 2], ToDouble(p));
            }
            else  //如果为偶数返回平均数。
            {
                // Even length averages the two middle values: 3, 1, 2, 4 sort to 1, 2, 3, 4 and
                // give 2.5.
                return RoundingOff.Rounding((t[t.Length / 2] + t[t.Length / 2 - 1]) / 2, ToDouble(p));
            }
        }
    }
}
