/*
 * Static extension methods for a WinForms data-entry program, grouped into five jobs. The first
 * turns loosely typed values (boxed objects, DBNull, cell text, control text) into numbers,
 * booleans and dates, giving a fallback instead of throwing. The second formats dates into fixed
 * patterns, and the third appends SQL WHERE fragments built from control values to a caller's
 * StringBuilder. The fourth attaches KeyPress, Enter, Leave and CellFormatting handlers that limit
 * or reshape what controls show, and the fifth reshapes DataTables by swapping columns in place.
 * The methods lean on one another: the ObjectTo* converters fall back to the string To* parsers,
 * the date-string helpers call the ToZr* formatters, and the Control overloads trim the control's
 * text and hand it to the string overloads. Each handler-attaching call adds one more handler, so
 * calling one twice on the same control stacks the handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Newtonsoft.Json;

namespace BRARITOR.SystemExtendFunction
{
    /// <summary>
    /// 项目扩展类
    /// </summary>
    public static class Extend
    {
        /// <summary>
        /// 对对象执行一个操作后返回该对象本身，便于链式书写
        /// </summary>
        public static T Donext<T>(this T obj, Action<T> action)
        {
            // The action runs before the same reference is returned; for a value type T the action
            // receives a copy, so changes it makes to the argument are not seen in the returned
            // value.
            action(obj);
            return obj;
        }

        #region 文本格式转换

        public static string ToUserText(this Exception ex)
        {
            // For an AggregateException the text is the innermost exception's message, then ";",
            // then the outer message, so the concrete cause comes first.
            if (ex is AggregateException) //被其他线程捕获的异常，静止;状态
            {
                var e = GetLastInnerException(ex);
                return e.Message + ";" + ex.Message;
            }
            else if (ex is NullReferenceException)
            {
                // The runtime message is dropped and a fixed text is returned, so nothing from the
                // original exception reaches the user.
                return "系统错误，关键参数未初始化";
            }
            else if (ex is FileLoadException fileLoadException)
            {
                // The curly quotes are stripped for display, but the "Culture" position is looked
                // up in the unstripped message, and that index is then used to cut the stripped
                // copy.
                string unquoted = fileLoadException.Message.Replace("“", "").Replace("”", "");
                var index = fileLoadException.Message.IndexOf("Culture");
                // The test is the same as index <= 3: when "Culture" is absent (-1) or in the
                // first four characters, the whole quote-stripped message is returned, which also
                // keeps Substring from getting a negative length.
                if (index <= 0 || index <= 3)
                {
                    return unquoted;
                }
                else
                {
                    // The text is cut three characters before where "Culture" starts, which drops
                    // the separator text that comes before it.
                    return unquoted.Substring(0, index - 3);
                }
            }
            else if (ex.GetType().FullName == "Aspose.Cells.CellsException")
            {
                // The type is matched by its full name string, so no reference to that spreadsheet
                // library is needed here, and subclasses of it are not matched.
                return "文件格式不正确 " + ex.Message;
            }
            else
                return ex.Message;
        }

        /// <summary>
        /// Follows the InnerException chain recursively and returns the deepest exception, or ex
        /// itself when it has no inner one; a null ex throws.
        /// </summary>
        public static Exception GetLastInnerException(Exception ex)
        {
            if (ex.InnerException == null) return ex;
            return GetLastInnerException(ex.InnerException);
        }

        /// <summary>
        /// Exception.ToString already includes the inner exceptions, so the text for each deeper
        /// level appears again after the outer one; the same builder is returned for chaining.
        /// </summary>
        public static System.Text.StringBuilder ToLogs(this Exception ex, System.Text.StringBuilder logs)
        {
            logs.AppendLine(ex.ToString());
            if (ex.InnerException != null)
                return ex.InnerException.ToLogs(logs);
            return logs;
        }

        /// <summary>
        /// 报告编号和龄期的信息转化
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="ageDay"></param>
        /// <returns></returns>
        public static string ReportIdAgeDayToText(this string reportId, int ageDay)
        {
            // A blank report id gives null rather than an empty string, so callers must expect
            // null. With ageDay 7 the text ends in "7d" followed by a trailing space; with zero or
            // a negative age, only the report label and id are returned.
            if (string.IsNullOrWhiteSpace(reportId))
                return null;
            if (ageDay <= 0)
                return "报告编号：" + reportId;
            else
                return string.Format("报告编号：{0}，龄期：{1}d ", reportId, ageDay);
        }

        /// <summary>
        /// 报告编号和龄期的信息转化
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="ageDay"></param>
        /// <returns></returns>
        public static string ReportIdAgeDayToText(this string reportId, string ageDay)
        {
            // Unlike the int overload, no "d" is appended, so the caller passes the age already
            // formatted (for example "7d"); a blank age leaves out the age part.
            if (string.IsNullOrWhiteSpace(reportId))
                return null;
            if (string.IsNullOrWhiteSpace(ageDay))
                return "报告编号：" + reportId;
            else
                return "报告编号：" + reportId + "，龄期：" + ageDay + " ";
        }

        #endregion
        #region 类型转换

        /// <summary>
        /// 整数1转true，其他转false
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool ToBool(this int i)
        {
            // Only exactly 1 counts as true; 2, -1 and 0 all give false.
            return (i == 1 ? true : false);
        }

        #region decimal

        public static int ToInt(this decimal d)
        {
            // decimal.ToInt32 truncates toward zero (7.9 gives 7, -7.9 gives -7) and throws
            // OverflowException outside the int range.
            return decimal.ToInt32(d);
        }

        /// <summary>
        /// 保留指定小数位数
        /// </summary>
        /// <param name="d"></param>
        /// <param name="decimals"></param>
        /// <returns></returns>
        public static decimal ToRound(this decimal d, int decimals = 2)
        {
            // Math.Round uses banker's rounding by default, so 2.345 gives 2.34 and 2.355 gives
            // 2.36; decimals outside 0..28 throws ArgumentOutOfRangeException.
            return (decimal)Math.Round(d, decimals);
        }

        public static string ToRoundString(this decimal d, int decimals = 2)
        {
            // No padding is added: the number of digits after the point comes from the rounded
            // value's own scale, so 1.5m gives "1.5" and not "1.50". ToString uses the current
            // culture's decimal separator.
            return Math.Round(d, decimals).ToString();
        }

        public static string ToRoundString(this double d, int decimals = 2)
        {
            // Rounds to even at exact midpoints, but many decimal fractions are not exact in
            // binary, so a value that looks like a midpoint may round either way; decimals must be
            // 0..15.
            return Math.Round(d, decimals).ToString();
        }

        /// <summary>
        /// Same rounding as the string overload above, but returns the double.
        /// </summary>
        public static double ToRound(this double d, int decimals = 2)
        {
            return Math.Round(d, decimals);
        }
        #endregion

        /// <summary>
        /// 用于在sql语句集合中增加一个空的sql语句,比如用于最后一次保存结果
        /// </summary>
        /// <param name="listSqlParams"></param>
        /// <param name="count"></param>
        public static void AddEmptyList(this List<List<SqlParameter>> listSqlParams, int count = 1)
        {
            // Each pass adds a separate new, empty list; a count of zero or less adds nothing.
            for (int i = 0; i < count; i++)
            {
                listSqlParams.Add(new List<SqlParameter>());
            }
        }

        /// <summary>
        /// 返回第一个以text结尾的项的索引，没有则返回-1
        /// </summary>
        /// <param name="items"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int IndexOfEndWith(this ComboBox.ObjectCollection items, string text)
        {
            // A null or empty text returns -1 at once, because EndsWith("") would otherwise match
            // the first item. The comparison uses the current culture and the items' ToString
            // text.
            if (string.IsNullOrEmpty(text)) return -1;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].ToString().EndsWith(text))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 返回第一个以text开头的项的索引，没有则返回-1
        /// </summary>
        /// <param name="items"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int IndexOfStartWith(this ComboBox.ObjectCollection items, string text)
        {
            // Same rules as IndexOfEndWith, but it matches at the start of each item's text.
            if (string.IsNullOrEmpty(text)) return -1;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].ToString().StartsWith(text))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 提取ComboBox所有文本
        /// </summary>
        /// <param name="cmb"></param>
        public static List<string> ToList(this ComboBox cmb)
        {
            // Builds a list of the items' texts with duplicates removed, keeping the first
            // occurrence in item order. The list check makes this quadratic in the item count.
            List<string> list = new List<string>();
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                if (list.Contains(cmb.Items[i].ToString()))
                    continue;
                list.Add(cmb.Items[i].ToString());
            }
            // The current Text is added last when it is not already listed, so typed text that is
            // not an item is included, and an empty Text adds an empty entry.
            if (!list.Contains(cmb.Text))
                list.Add(cmb.Text);
            return list;
        }

        /// <summary>
        /// // 返回以定界符为间隔的字符串
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        public static string ToZrString(this ComboBox cmb, string split)
        {
            // Example: items "A", "B", "A" with Text "C" and split "," give "A,B,C".
            List<string> list = cmb.ToList();
            return string.Join(split, list);
        }
        #endregion
        #region object的类型转换



        /// <summary>
        /// 返回字符串是否使以Excel结尾的文件名
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool FileNameIsExcel(this string text)
        {
            // Case-insensitive through ToLower, so "DATA.XLSX" matches while ".xlsm" and ".csv" do
            // not; a null text throws.
            return text.ToLower().EndsWith(".xls") || text.ToLower().EndsWith(".xlsx");
        }

        /// <summary>
        /// 返回是否为空或者DBNull
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsDBNull(this object obj)
        {
            // Treats both a null reference and DBNull.Value, as read from a DataRow, as empty.
            return obj == null || obj == DBNull.Value;
        }

        /// <summary>
        /// null or DBNull to "";
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ObjectToString(this object obj)
        {
            // DBNull.Value and null both give "", so a database null can be shown as empty text.
            return (obj == null || obj == DBNull.Value) ? "" : obj.ToString();
        }

        public static string ObjectToString(this object obj, string default_value)
        {
            // Blank text also falls back, so a cell holding "  " returns default_value, not the
            // spaces.
            if (obj == null || obj == DBNull.Value)
                return default_value;
            return string.IsNullOrWhiteSpace(obj.ToString()) ? default_value : obj.ToString();
        }

        /// <summary>
        /// null or DBNull to false;
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool ObjectToBool(this object obj)
        {
            if (obj == null)
                return false;
            // Only a boxed bool is taken as is; anything else goes through the string ToBool, so
            // the int 1 gives "1" and true, while DBNull gives "" and false.
            if (obj.GetType() == typeof(bool))
                return (bool)obj;
            return obj.ToString().ToBool();
        }

        /// <summary>
        /// null to 0;
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static byte ObjectToByte(this object obj)
        {
            if (obj == null)
                return 0;
            // Parse failure and values outside 0..255 both give 0; the overload below gives its
            // fallback value for them instead.
            return obj.ToString().ToByte();
        }

        /// <summary>
        /// DBNull turns into "", which fails TryParse, so it also gives default_value, as does text
        /// outside 0..255.
        /// </summary>
        public static byte ObjectToByte(this object obj, byte default_value)
        {
            if (obj == null)
                return default_value;
            return byte.TryParse(obj.ToString(), out byte value) ? value : default_value;
        }

        /// <summary>
        /// null or DBNull to 0;
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int ObjectToInt(this object obj)
        {
            // Only a boxed int is unboxed directly. Other types go through their text, so a
            // decimal 3.0m gives "3.0", which int parsing rejects, and the result is 0; DBNull
            // gives 0 the same way.
            if (obj == null)
                return 0;
            if (obj.GetType() == typeof(int))
                return (int)obj;
            return obj.ToString().ToInt();
        }

        public static int ObjectToInt(this object obj, int defaultvalue)
        {
            if (obj == null)
                return defaultvalue;
            // DBNull and unparsable text give defaultvalue too.
            if (obj.GetType() == typeof(int))
                return (int)obj;
            return int.TryParse(obj.ToString(), out int value) ? value : defaultvalue;
        }

        /// <summary>
        /// null or DBNull to 0;
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal ObjectToDecimal(this object obj)
        {
            // Only a boxed decimal is unboxed directly; a double 1.5 goes through "1.5" and is
            // parsed with the current culture, and unparsable text gives 0.
            if (obj == null)
                return 0;
            if (obj.GetType() == typeof(decimal))
                return (decimal)obj;
            return obj.ToString().ToDecimal();
        }

        /// <summary>
        /// null or DBNull to 0;
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static double ObjectToDouble(this object obj)
        {
            if (obj == null)
                return 0;
            // Same scheme as ObjectToDecimal: a boxed double is unboxed, anything else is parsed
            // from its text, and failure gives 0.
            if (obj.GetType() == typeof(double))
                return (double)obj;
            return obj.ToString().ToDouble();
        }
        public static string ObjectToJson(this object obj)
        {
            // Uses Json.NET's default settings; a null obj gives the text "null".
            return JsonConvert.SerializeObject(obj);
        }
        public static DateTime ObjectToDate(this object obj)
        {
            // A null, DBNull or unparsable value returns the current time, so the caller cannot
            // tell a failure from a real value; the string ToDateTime returns 1900-01-01 instead.
            if (obj != null)
            {
                if (obj.GetType() == typeof(DateTime))
                    return (DateTime)obj;
                if (DateTime.TryParse(obj.ToString(), out DateTime date))
                {
                    return date;
                };
            }
            return DateTime.Now;
        }

        public static string ObjectToDateString(this object obj)
        {
            // Gives "yyyy-MM-dd" text for a DateTime or any parsable text, and "" when the value
            // is null, DBNull or unparsable.
            if (obj != null)
            {
                if (obj.GetType() == typeof(DateTime))
                    return ((DateTime)obj).ToZrDate();
                if (DateTime.TryParse(obj.ToString(), out DateTime date))
                {
                    return date.ToZrDate();
                };
            }
            return "";
        }

        public static string ObjectToDateStringTimeAndSecond(this object obj)
        {
            if (obj != null)
            {
                // Same fallback rules as ObjectToDateString, with seconds included.
                if (obj.GetType() == typeof(DateTime))
                    return ((DateTime)obj).ToZrDateTimeAndSecond();
                if (DateTime.TryParse(obj.ToString(), out DateTime date))
                {
                    return date.ToZrDateTimeAndSecond();
                };
            }
            return "";
        }

        public static string ObjectToTimeStringMinute(this object obj)
        {
            if (obj != null)
            {
                // "HH" is the 24-hour clock, so 15:05 stays "15:05"; failure gives "".
                if (obj.GetType() == typeof(DateTime))
                    return ((DateTime)obj).ToString("HH:mm");
                if (DateTime.TryParse(obj.ToString(), out DateTime date))
                {
                    return date.ToString("HH:mm");
                };
            }
            return "";
        }

        public static string ObjectToDateTimeString(this object obj)
        {
            if (obj != null)
            {
                // ToZrDateTime19 and ToZrDateTimeAndSecond produce the same pattern, so this
                // matches ObjectToDateStringTimeAndSecond.
                if (obj.GetType() == typeof(DateTime))
                    return ((DateTime)obj).ToZrDateTime19();
                if (DateTime.TryParse(obj.ToString(), out DateTime date))
                {
                    return date.ToZrDateTime19();
                };
            }
            return "";
        }

        #endregion

        /// <summary>
        /// 类型强制转换 ，如果转换失败，返回类型的默认值 2023.12.09 修改
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">转换目标值</param>
        /// <returns></returns>
        public static T CastTo<T>(this object value)
        {
            object result;
            // The branches are tried in order: enums go through Enum.Parse (names or numeric
            // text), Guid through Guid.Parse, and everything else through Convert.ChangeType,
            // which needs an IConvertible source and uses the current culture.
            Type conversionType = typeof(T);
            try
            {
                if (conversionType.IsEnum)
                {
                    // A null value throws on ToString here, and the catch turns that into
                    // default(T).
                    result = Enum.Parse(conversionType, value.ToString());
                }
                else if (conversionType == typeof(Guid))
                {
                    result = Guid.Parse(value.ToString());
                }
                else
                {
                    // Convert.ChangeType does not convert into Nullable<> types, so a nullable T
                    // ends in the catch and yields null.
                    result = Convert.ChangeType(value, conversionType);
                }
            }
            catch
            {
                // Any failure, including overflow such as 300 to byte, is swallowed and yields
                // default(T): 0, false or null.
                result = default(T);
            }
            return (T)result;
        }

        /// <summary>
        /// 类型强制转换 ，如果转换失败，返回指定的默认值 2023.12.09 修改
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">转换目标值</param>
        /// <param name="defaultValue">默认值</param>
        /// <returns></returns>
        public static T CastTo<T>(this object value, T defaultValue)
        {
            // Unlike the overload above there is no Guid branch, so a Guid target goes through
            // Convert.ChangeType, and a string input ends in the catch and yields defaultValue.
            object result;
            Type conversionType = typeof(T);
            try
            {
                result = conversionType.IsEnum ? Enum.Parse(conversionType, value.ToString()) : Convert.ChangeType(value, conversionType);
            }
            catch
            {
                result = defaultValue;
            }
            return (T)result;
        }

        /// <summary>
        /// 深克隆对象 2023.12.09的增加 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static object Clone(this object obj)
        {
            // Copies the whole object graph through binary serialization, so every type in the
            // graph must be marked [Serializable] or SerializationException is thrown; the caller
            // casts the returned object.
            MemoryStream mStream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(mStream, obj);
            // The stream must be rewound after writing, or Deserialize would start reading at the
            // end.
            mStream.Position = 0;
            return formatter.Deserialize(mStream);
        }

        public static string NoteText(this Cell Cell)
        {
            // Removes the literal "_x000D_" marker in both letter cases from the spread cell's
            // note and trims trailing whitespace; a null Note throws.
            return Cell.Note.Replace("_x000D_", "").Replace("_x000d_", "").TrimEnd();
        }

        #region 字符串扩展

        /// <summary>
        /// 是否为null、空或空白字符
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsBlank(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }

        /// <summary>
        /// 是否不为null、空或空白字符
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsNotBlank(this string s)
        {
            return !string.IsNullOrWhiteSpace(s);
        }

        /// <summary>
        /// 1、是、true、yes、ok 转true，其他转false
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool ToBool(this string s)
        {
            // "1" and "是" are compared exactly, while "true", "yes" and "ok" are compared
            // case-insensitively; surrounding spaces are not trimmed, so " yes" gives false.
            if (s.IsBlank()) return false;
            string lower = s.ToLower();
            return s == "1" || s == "是" || lower == "true" || lower == "yes" || lower == "ok";
        }

        /// <summary>
        /// 转换失败返回0
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int ToInt(this string s)
        {
            // Uses the current culture; leading and trailing whitespace is accepted, but "3.5",
            // null and anything outside the int range give 0.
            if (int.TryParse(s, out int value))
                return value;
            return 0;
        }

        /// <summary>
        /// 转换失败返回0
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte ToByte(this string s)
        {
            // Text outside 0..255, such as "256" or "-1", gives 0, the same as unparsable text.
            if (byte.TryParse(s, out byte value))
                return value;
            return 0;
        }

        /// <summary>
        /// 转换失败返回0
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static decimal ToDecimal(this string s)
        {
            // Parses with the current culture's separators, so the same text can give different
            // values on machines with different regional settings.
            if (decimal.TryParse(s, out decimal value))
                return value;
            return 0;
        }

        /// <summary>
        /// 转换失败返回0
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static double ToDouble(this string s)
        {
            // Same culture-dependent parsing as ToDecimal, but into a double.
            if (double.TryParse(s, out double value))
                return value;
            return 0;
        }

        /// <summary>
        /// 转换失败返回0
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static float ToFloat(this string s)
        {
            if (float.TryParse(s, out float value))
                return value;
            return 0;
        }

        /// <summary>
        /// @@,可以作为特殊标记,用@@而不用\r\n,因为自定义的标记中可能包含\r\n
        /// </summary>
        private static readonly char[] splitTwoAt = new[] { '@', '@' };

        /// <summary>
        /// @
        /// </summary>
        private static readonly char[] splitAt = new[] { '@' };

        /// <summary>
        /// 空白字符
        /// </summary>
        private static readonly char[] splitEmpty = new[] { ' ' };

        /// <summary>
        /// 冒号
        /// </summary>
        private static readonly char[] splitColon = new[] { ':' };

        /// <summary>
        /// 中文那种顿号
        /// </summary>
        private static readonly char[] splitCaesura = new[] { '、' };

        /// <summary>
        /// 分号
        /// </summary>
        private static readonly char[] splitSemicolon = new[] { ';' };

        /// <summary>
        /// 逗号
        /// </summary>
        private static readonly char[] splitComma = new[] { ',' };

        /// <summary>
        /// =
        /// </summary>
        private static readonly char[] splitEqual = new[] { '=' };

        public static string[] SplitTwoAt(this string text)
        {
            if (text.IsBlank()) return null;
            return text.Split(splitTwoAt, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Same result as SplitTwoAt, because both arrays hold only '@'.
        /// </summary>
        public static string[] SplitAt(this string text)
        {
            if (text.IsBlank()) return null;
            return text.Split(splitAt, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Splits on the space character only; tabs and line breaks stay inside the parts.
        /// </summary>
        public static string[] SplitEmptyChar(this string text)
        {
            if (text.IsBlank()) return null;
            return text.Split(splitEmpty, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Runs of colons collapse because empty entries are removed: "a::b" gives ["a","b"].
        /// </summary>
        public static string[] SplitColon(this string text)
        {
            if (text.IsBlank()) return null;
            return text.Split(splitColon, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Every '=' splits, so "k=v=w" gives three parts, not a key and a value.
        /// </summary>
        public static string[] SplitEqual(this string text)
        {
            if (text.IsBlank()) return null;
            return text.Split(splitEqual, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Splits on the ASCII comma only, not the full-width comma.
        /// </summary>
        public static string[] SplitComma(this string text)
        {
            if (text.IsBlank()) return null;
            return text.Split(splitComma, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Splits on the ASCII semicolon only.
        /// </summary>
        public static string[] SplitSemicolon(this string text)
        {
            if (text.IsBlank()) return null;
            return text.Split(splitSemicolon, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Splits on the enumeration comma character, used in Chinese lists.
        /// </summary>
        public static string[] SplitCaesura(this string text)
        {
            if (text.IsBlank()) return null;
            return text.Split(splitCaesura, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 提取字符串中第一个整数，没有则返回0
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static int GetInt(this string s)
        {
            // The pattern starts at the first non-zero digit, so zeros and signs are skipped:
            // "A007B" gives 7, "-5" gives 5, and "0" finds no match and gives 0. A run too long
            // for int fails ToInt and gives 0; a null s throws.
            string pattern = "[1-9]\\d*";
            Match matchResult = new Regex(pattern).Match(s);
            if (matchResult.Success)
            {
                return matchResult.Value.ToInt();
            }
            return 0;
        }

        /// <summary>
        /// 字符串转时间，转换失败返回1900-01-01
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static DateTime ToDateTime(this string s)
        {
            // Failure returns 1900-01-01, which IsZrValidDate with its default year treats as not
            // valid.
            if (DateTime.TryParse(s, out DateTime date))
                return date;
            return new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// 处理特殊字符串,剔除括号、符号等字符
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string RemoveSpecialChar(this string text)
        {
            // Removes each listed character, in ASCII and full-width forms.
            text = text.Replace("(", "").Replace(")", "").Replace(")", "").Replace("%", "").Replace("-", "")
                 .Replace("+", "").Replace("：", "").Replace(":", "").Replace("*", "").Replace("#", "").Replace("@", "")
                 .Replace("<", "").Replace(">", "").Replace("（", "").Replace("）", "");
            // If the stripped text begins with letters, then CJK ideographs, then letters or
            // digits, only that leading run is returned and the rest is dropped; for example
            // "Ab中C1 rest" gives "Ab中C1". Otherwise the whole stripped text is returned.
            string pattern = "^[a-zA-Z]+[\u4E00-\u9FA5]+[a-zA-Z0-9]+";
            Match matchResult = new Regex(pattern).Match(text);
            if (matchResult.Success)
            {
                return matchResult.Value;
            }
            return text;
        }

        /// <summary>
        /// 将Base64转换为字节数组
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static byte[] Base64ToByteArray(this string text)
        {
            // Invalid Base64 throws FormatException, and null throws ArgumentNullException;
            // nothing is caught here.
            return Convert.FromBase64String(text);
        }

        /// <summary>
        /// 是否是数值（可带正负号和小数点）
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsNumeric(this string text)
        {
            // Every part of the pattern is optional, so "", "+", "." and "-." all return true; a
            // null text throws.
            return Regex.IsMatch(text, @"^[+-]?\d*[.]?\d*$");
        }

        /// <summary>
        /// 是否是整数（可带正负号）
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsInt(this string text)
        {
            // Digits are optional, so "" and "-" return true, as does "+007".
            return Regex.IsMatch(text, @"^[+-]?\d*$");
        }

        /// <summary>
        /// 是否是正整数
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsPositiveInteger(this string text)
        {
            // Only digits are allowed, so "" and "0" return true and "-1" returns false.
            return Regex.IsMatch(text, @"^\d*?\d*$");
        }

        /// <summary>
        /// 是否是正数
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsPositiveNumber(this string text)
        {
            // Digits and one optional point, so "", "." and "0" return true.
            return Regex.IsMatch(text, @"^\d*[.]?\d*$");
        }

        /// <summary>
        /// 是否包含带区号的电话号码
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsTel(this string text)
        {
            // The pattern is not anchored, so any text that contains 3 digits, a hyphen and 8
            // digits, or 4 digits, a hyphen and 7 digits, anywhere returns true; for example
            // "x123-12345678y".
            return Regex.IsMatch(text, @"\d{3}-\d{8}|\d{4}-\d{7}");
        }

        /// <summary>
        /// "宽,高" 转 Size，格式不对返回(0,0)
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Size ToSize(this string text)
        {
            // There must be exactly one comma; parts that fail to parse become 0, so "10,x" gives
            // (10,0) and "1,2,3" gives (0,0). A null text throws.
            if (!text.Contains(",")) return new Size(0, 0);
            string[] parts = text.Split(',');
            if (parts.Length == 2) return new Size(parts[0].ToInt(), parts[1].ToInt());
            return new Size(0, 0);
        }

        /// <summary>
        /// "x,y" 转 Point，格式不对返回(0,0)
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Point ToPoint(this string text)
        {
            // Same parsing rules as ToSize.
            if (!text.Contains(",")) return new Point(0, 0);
            string[] parts = text.Split(',');
            if (parts.Length == 2) return new Point(parts[0].ToInt(), parts[1].ToInt());
            return new Point(0, 0);
        }

        /// <summary>
        /// 长度是否大于指定长度
        /// </summary>
        /// <param name="text"></param>
        /// <param name="compareLength"></param>
        /// <returns></returns>
        public static bool IsLengthThan(this string text, int compareLength)
        {
            // Null or empty text gives false whatever compareLength is.
            return !string.IsNullOrEmpty(text) && text.Length > compareLength;
        }

        /// <summary>
        /// 长度大于指定长度时截取
        /// </summary>
        /// <param name="text"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static string SubStringIfLengthThan(this string text, int maxLength)
        {
            // Null and short texts are returned unchanged; "abcdef" with a maxLength of 3 gives
            // "abc".
            if (!string.IsNullOrEmpty(text) && text.Length > maxLength)
                return text.Substring(0, maxLength);
            return text;
        }

        /// <summary>
        /// 是否不含文件名非法字符
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsValidFileName(this string text)
        {
            // Blank text counts as valid here. The set of invalid characters comes from
            // Path.GetInvalidFileNameChars, which depends on the platform.
            if (string.IsNullOrWhiteSpace(text)) return true;
            return text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// 是否可以转换成double
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsCan2Double(this string text)
        {
            // Parses with the current culture, so "1,5" may or may not pass depending on the
            // machine.
            return double.TryParse(text, out _);
        }

        /// <summary>
        /// 指定字符出现的次数
        /// </summary>
        /// <param name="text"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static int GetCharCount(this string text, char c)
        {
            // Exits early when the text is blank or lacks c, then counts exact char matches:
            // "a,b,,c" with ',' gives 3.
            if (text.IsBlank() || !text.Contains(c.ToString())) return 0;
            int count = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == c)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// 字符串数组转double数组，ignoreErrorValue为true时跳过无法转换的值，出错返回空数组
        /// </summary>
        /// <param name="strArray"></param>
        /// <param name="ignoreErrorValue"></param>
        /// <returns></returns>
        public static double[] ToDoubleArray(this string[] strArray, bool ignoreErrorValue = false)
        {
            double[] result;
            try
            {
                // In strict mode a single bad item, or a null item, throws inside ConvertAll, and
                // the catch returns an empty array, so all values are lost. In lenient mode bad
                // items are only skipped. A null strArray also ends in the catch.
                if (!ignoreErrorValue)
                {
                    result = Array.ConvertAll(strArray, s => double.Parse(s));
                }
                else
                {
                    var list = new List<double>();
                    foreach (string item in strArray)
                    {
                        if (double.TryParse(item, out double value))
                            list.Add(value);
                    }
                    result = list.ToArray();
                }
            }
            catch (Exception)
            {
                result = new double[0];
            }
            return result;
        }

        /// <summary>
        /// 按分隔符把每行拆成键值对
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static Dictionary<string, string> ToDictionary(this string[] lines, char separator = '=')
        {
            // Null or empty input gives null, not an empty dictionary.
            if (lines == null || lines.Length == 0) return null;
            var dict = new Dictionary<string, string>();
            foreach (string line in lines)
            {
                // Lines without the separator are skipped.
                if (line.Contains(separator.ToString()))
                {
                    // Each separator splits, but only the first two parts are kept: "a=b=c" gives
                    // key "a" and value "b". Keys are not trimmed, and a repeated key makes
                    // Dictionary.Add throw ArgumentException.
                    string[] parts = line.Split(separator);
                    dict.Add(parts[0], parts[1]);
                }
            }
            return dict;
        }
        #endregion

        #region 正则以及新建控件
        /// <summary>
        /// 字符型正则对应
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ToRegex(this string text)
        {
            // Maps four Chinese type labels (integer, positive integer, decimal, positive decimal)
            // to patterns; any other text is taken to be a pattern already and returned as is.
            switch (text)
            {
                case "整数":
                    // The digits are optional, so an empty string and a lone "-" match; both
                    // decimal patterns also accept a trailing point such as "0.".
                    return "^(-)?\\d*$";
                case "正整数":
                    return "^\\d*$";
                case "小数":
                    return "^(-)?([1-9]\\d*|0)(\\.\\d*)?$";
                case "正小数":
                    return "^([1-9]\\d*|0)(\\.\\d*)?$";
                default:
                    return text;
            }
        }

        /// <summary>
        ///这个方法和直接用正则是一样的.自己封装一个就是说以后如果需要改动只需要改动此地方,如果直接用的话如果改了正则就得改好多遍
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static MatchCollection RegexBrackets(this string text)
        {
            // Finds bracketed runs of non-whitespace, taking the shortest match: "[a][b c]" gives
            // only "[a]", because "b c" contains a space, and "[[x]]" gives "[[x]".
            return Regex.Matches(text, _regexBrackets);
        }

        private static readonly string _regexBrackets = @"\[\S+?\]";

        /// <summary>
        /// 判断字符串是否是电话
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsTelephoneNumber(this string text)
        {
            // Anchored at both ends: an optional 3- or 4-digit area code with a hyphen, then 6 to
            // 8 digits; for example "010-1234567" passes.
            return !text.IsBlank() && Regex.IsMatch(text, @"^(\d{3,4}-)?\d{6,8}$");
        }

        /// <summary>
        /// 判断字符串是是否是手机号码
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsMobileNumber(this string text)
        {
            // Anchored only at the start, so any text whose beginning matches, such as
            // "13812345678xyz", returns true.
            return !text.IsBlank() && Regex.IsMatch(text, @"^[1]+[3,4,5,6,7,8,9]+\d{9}");
        }

        /// <summary>
        /// 判断是否为身份证号
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsIDcard(this string text)
        {
            // Accepts only all-digit strings of exactly 15 or 18 characters; no checksum is
            // tested.
            return !text.IsBlank() && Regex.IsMatch(text, @"(^\d{18}$)|(^\d{15}$)");
        }

        /// <summary>
        /// 判断是否是纯数字
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsNumber(this string text)
        {
            // The blank guard makes "" return false, even though the pattern alone would accept
            // it.
            return !text.IsBlank() && Regex.IsMatch(text, @"^[0-9]*$");
        }

        /// <summary>
        /// 判断字符串是否是邮政编码
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsPostalcode(this string text)
        {
            // Exactly six digits, anchored at both ends.
            return !text.IsBlank() && Regex.IsMatch(text, @"^\d{6}$");
        }

        /// <summary>
        /// 字符串开头是否是数字
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsStartNumber(this string text)
        {
            // Only the first character is tested, so "1abc" passes.
            return !text.IsBlank() && Regex.IsMatch(text, @"^[0-9]");
        }

        /// <summary>
        /// 返回字符串是否是日期时间类型字符串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsTypeOfDateTime(this string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            // Parsing uses the current culture, so what counts as a date depends on the machine's
            // regional settings.
            if (DateTime.TryParse(text, out _)) return true;
            return false;
        }

        /// <summary>
        /// 如果是字符，并且可以转换成功，则返回true,并返回数值
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Tuple<bool, DateTime> IfTypeOfDateTime(this string text)
        {
            // On failure Item2 holds the current time, so callers must check Item1 before using
            // the date.
            if (!string.IsNullOrWhiteSpace(text))
            {
                if (DateTime.TryParse(text, out DateTime tempDate))
                    return new Tuple<bool, DateTime>(true, tempDate);
            }
            return new Tuple<bool, DateTime>(false, DateTime.Now);
        }

        /// <summary>
        /// 返回字符串是否可以转换成Int32
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsTypeOfInt32(this string text)
        {
            // True only when int.TryParse succeeds, so overflowing digits return false.
            if (string.IsNullOrWhiteSpace(text)) return false;
            if (int.TryParse(text, out _)) return true;
            return false;
        }

        /// <summary>
        /// 返回字符串是否可以转换成Int64
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsTypeOfInt64(this string text)
        {
            // Same test as IsTypeOfInt32, but for the long range.
            if (string.IsNullOrWhiteSpace(text)) return false;
            if (long.TryParse(text, out _)) return true;
            return false;

        }

        #endregion

        #region datetime转zr自定义格式

        /// <summary>
        /// 转yyyyMMdd
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZrDate8(this DateTime date)
        {
            // Digits only, so the text can be used in file names and sortable keys.
            return date.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 转yyyy-MM-dd
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZrDate(this DateTime date)
        {
            // In these custom formats "-" is copied as a literal, while ":" is the current
            // culture's time separator.
            return date.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 转yyyy-MM-dd 00:00:00
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZrDateTime0Hour(this DateTime date)
        {
            // The "00:00:00" part is copied literally, giving the start of that day, and serves as
            // the lower bound of date filters.
            return date.ToString("yyyy-MM-dd 00:00:00");
        }

        public static string ToZrDateTime23Hour(this DateTime date)
        {
            // The literal "23:59:59" gives the last whole second of the day, used as the inclusive
            // upper bound in the date WHERE helpers.
            return date.ToString("yyyy-MM-dd 23:59:59");
        }

        /// <summary>
        /// 转yyyy-MM-dd HH:mm
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZrDateTime(this DateTime date)
        {
            // Minutes precision, 24-hour clock.
            return date.ToString("yyyy-MM-dd HH:mm");
        }

        public static string ToZrDateTimeAndSecond(this DateTime date)
        {
            // Produces the same text as ToZrDateTime19.
            return date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 转yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZrDateTime19(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 转yyyy-MM-dd HH:mm:ss.fff
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZrDateTime23(this DateTime date)
        {
            // Three fraction digits, which suits values that keep milliseconds.
            return date.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        /// <summary>
        /// 转HH:mm
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZrTime(this DateTime date)
        {
            return date.ToString("HH:mm");
        }

        /// <summary>
        /// 转yyyyMMdd HHmmss
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZryyyyMMdd_HHmmss(this DateTime date)
        {
            // A space separates the date and time parts, so this text cannot serve as a file name
            // part without a space.
            return date.ToString("yyyyMMdd HHmmss");
        }

        /// <summary>
        /// 转yyyyMMdd HHmmssfff
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZryyyyMMdd_HHmmssfff(this DateTime date)
        {
            // Milliseconds are joined directly to the seconds with no separator.
            return date.ToString("yyyyMMdd HHmmssfff");
        }

        /// <summary>
        /// 转yyyyMMddHHmmssfff
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string ToZryyyyMMddHHmmssfff(this DateTime date)
        {
            // Seventeen digits with no separators, in an order that sorts by time.
            return date.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// 两日期之间的秒数
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        public static double IntervalSeconds(this System.DateTime date1, System.DateTime date2)
        {
            // The result is positive when date2 is later: 10:00:00 to 10:01:30 gives 90.
            // DateTimeKind is not taken into account.
            return date2.Subtract(date1).TotalSeconds;
        }

        /// <summary>
        /// 两日期之间的分钟数
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        public static double IntervalMinutes(this System.DateTime date1, System.DateTime date2)
        {
            return date2.Subtract(date1).TotalMinutes;
        }

        /// <summary>
        /// 两日期之间的小时数
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        public static double IntervalHours(this System.DateTime date1, System.DateTime date2)
        {
            return date2.Subtract(date1).TotalHours;
        }
        public static bool IsZrValidDate(this DateTime date, int year = 2000)
        {
            // Strictly greater, so with the default 2000, the year 2000 itself counts as invalid,
            // as do the 1900 fallback from ToDateTime and DateTime.MinValue.
            return date.Year > year;
        }
        #endregion

        #region sql拼接where
        public static StringBuilder AppendSqlWhere(this StringBuilder where, string text, string tableName, string filedName)
        {
            // Blank text adds nothing. Each fragment starts with " AND ", so the builder must
            // already hold a condition for it to follow. Single quotes in the value are doubled;
            // the table and field names are inserted as given.
            if (text.IsBlank()) return where;
            where.AppendFormat(" AND {0}.{1}='{2}'", tableName, filedName, text.Replace("'", "''"));
            return where;
        }

        public static StringBuilder AppendSqlWhere(this StringBuilder where, Control c, string tableName, string filedName)
        {
            // The control's text is trimmed before the blank check, so whitespace-only input adds
            // no condition.
            return where.AppendSqlWhere(c.Text.Trim(), tableName, filedName);
        }

        /// <summary>
        /// Equal
        /// </summary>
        /// <param name="where"></param>
        /// <param name="c"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static StringBuilder AppendSqlWhere(this StringBuilder where, Control c, string tableName)
        {
            // The field name is the control's Name without its first three characters, so
            // "txtCode" filters the Code column; a Name shorter than three characters throws
            // ArgumentOutOfRangeException.
            return where.AppendSqlWhere(c.Text.Trim(), tableName, c.Name.Remove(0, 3));
        }

        public static StringBuilder AppendSqlWhereLike(this StringBuilder where, string text, string tableName, string filedName, int model = 0)
        {
            if (text.IsBlank()) return where;
            string value = text.Replace("'", "''");
            // The modes are: 0 for contains, 1 for ends with, 2 for starts with, 3 for an exact
            // match; any other value adds nothing. '[' is written as "[[]" so SQL Server's LIKE
            // takes it literally, while a typed '%' or '_' stays a wildcard.
            if (model == 0) where.AppendFormat(" AND {0}.{1} LIKE '%{2}%'", tableName, filedName, value.Replace("[", "[[]"));
            else if (model == 1) where.AppendFormat(" AND {0}.{1} LIKE '%{2}'", tableName, filedName, value.Replace("[", "[[]"));
            else if (model == 2) where.AppendFormat(" AND {0}.{1} LIKE '{2}%'", tableName, filedName, value.Replace("[", "[[]"));
            else if (model == 3) where.AppendFormat(" AND {0}.{1}='{2}'", tableName, filedName, value);//Equal
            return where;
        }

        public static StringBuilder AppendSqlWhereLike(this StringBuilder where, Control c, string tableName, string filedName, int model = 0)
        {
            // Trims the control's text and uses the same mode codes as the string overload.
            return where.AppendSqlWhereLike(c.Text.Trim(), tableName, filedName, model);
        }

        /// <summary>
        /// LikeOperator.Llike gives LIKE '%v%', LikeOperator.LikeEqual gives ='v'
        /// </summary>
        public static StringBuilder AppendSqlWhereLike(this StringBuilder where, Control c, string tableName, string filedName, LikeOperator likeOperator)
        {
            // The enum values are the mode codes 0 and 3; modes 1 and 2 are reached only through
            // the int overloads.
            return where.AppendSqlWhereLike(c.Text.Trim(), tableName, filedName, (int)likeOperator);
        }

        /// <summary>
        /// Like中缀命名一致
        /// </summary>
        /// <param name="where"></param>
        /// <param name="c"></param>
        /// <param name="tableName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static StringBuilder AppendSqlWhereLike(this StringBuilder where, Control c, string tableName, int model = 0)
        {
            // Takes the field name from the control's Name without its first three characters, as
            // in the Equal overload above.
            return where.AppendSqlWhereLike(c.Text.Trim(), tableName, c.Name.Remove(0, 3), model);
        }

        public static StringBuilder AppendSqlWhereLike(this StringBuilder where, Control c, string tableName, LikeOperator likeOperator)
        {
            // Casts the enum to its mode code and uses the name-derived field overload.
            return where.AppendSqlWhereLike(c, tableName, (int)likeOperator);
        }

        public static StringBuilder AppendSqlWhereDate(this StringBuilder where, DateTimePicker dtp1, DateTimePicker dtp2, string tableName, string filedName)
        {
            // Each bound is added only when its picker's check box is ticked. The lower bound
            // starts at the first day's 00:00:00 and the upper bound ends at the last day's
            // 23:59:59, so the whole end day is included.
            if (dtp1.Checked)
            {
                where.AppendFormat(" AND {0}.{1}>='{2}'", tableName, filedName, dtp1.Value.ToZrDateTime0Hour());
            }
            if (dtp2.Checked)
            {
                where.AppendFormat(" AND {0}.{1}<='{2}'", tableName, filedName, dtp2.Value.ToZrDateTime23Hour());
            }
            return where;
        }

        public static StringBuilder AppendSqlWhereDateCheckBox(this StringBuilder where, CheckBox ckb, DateTimePicker dtp1, DateTimePicker dtp2, string tableName, string filedName)
        {
            // One check box turns both bounds on or off together; the pickers' own Checked states
            // are ignored.
            if (ckb.Checked)
                where.AppendFormat(" AND {0}.{1}>='{2}'", tableName, filedName, dtp1.Value.ToZrDateTime0Hour())
                  .AppendFormat(" AND {0}.{1}<='{2}'", tableName, filedName, dtp2.Value.ToZrDateTime23Hour());
            return where;
        }

        /// <summary>
        /// Both bounds are always added, whatever state the pickers are in.
        /// </summary>
        public static StringBuilder AppendSqlWhereDateAlways(this StringBuilder where, DateTimePicker dtp1, DateTimePicker dtp2, string tableName, string filedName)
        {
            where.AppendFormat(" AND {0}.{1}>='{2}'", tableName, filedName, dtp1.Value.ToZrDateTime0Hour())
                 .AppendFormat(" AND {0}.{1}<='{2}'", tableName, filedName, dtp2.Value.ToZrDateTime23Hour());
            return where;
        }

        #endregion


        /// <summary>
        /// 移除最后的几个字符
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static StringBuilder RemoveLast(this StringBuilder sb, int count = 1)
        {
            // Example: "a,b," with the default count gives "a,b". The builder is changed in place
            // and returned; a count larger than its length, or below zero, throws
            // ArgumentOutOfRangeException.
            if (sb == null) return null;
            if (count == 0) return sb;
            return sb.Remove(sb.Length - count, count);
        }

        /// <summary>
        /// 适应老接口中的ids,该方法用以生成一个临时表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="ids"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static StringBuilder AppendTable(this StringBuilder sql, string[] ids, string tableName)
        {
            // Builds an inline derived table from UNION ALL selects: ids {"1","2"} with name "t"
            // give "(SELECT keyid FROM(SELECT '1' keyid UNION ALL SELECT '2' keyid) keyids) t". An
            // empty ids array throws on ids[0]; a null id gives '' and duplicates are kept.
            sql.Append("(SELECT keyid FROM(").AppendFormat("SELECT '{0}' keyid", ids[0]?.Replace("'", "''"));
            for (int i = 1; i < ids.Length; i++)
            {
                sql.AppendFormat(" UNION ALL SELECT '{0}' keyid", ids[i]?.Replace("'", "''"));
            }
            sql.Append(") keyids) ").Append(tableName);
            return sql;
        }

        /// <summary>
        /// 龄期字符串7d等转换为具体的天数
        /// </summary>
        /// <param name="ageDay"></param>
        /// <returns></returns>
        public static int AgeDayToInt(this string ageDay)
        {
            // Removes every d or D, so "7d" and "7D" give 7 while "7天" fails parsing and gives 0.
            return string.IsNullOrEmpty(ageDay) ? 0 : ageDay.Replace("d", "").Replace("D", "").ToInt();
        }

        /// <summary>
        /// 数组Copy
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array"></param>
        /// <param name="len"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static T[] Copy<T>(this T[] array, int len, int start = 0)
        {
            // Copies len elements starting at start; if start + len runs past the source,
            // Array.Copy throws ArgumentException.
            T[] f = new T[len];
            Array.Copy(array, start, f, 0, len);
            return f;
        }

        /// <summary>
        /// 判断是否含有元素
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool HasItem<T>(this IEnumerable<T> list)
        {
            // A null sequence counts as having no items rather than throwing.
            if (list == null) return false;
            return list.Any();
        }

        /// <summary>
        /// 判断是否不包含元素
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool NotHasItem<T>(this IEnumerable<T> list)
        {
            // The negation of HasItem, so null gives true.
            if (list == null) return true;
            return !list.Any();
        }

        public static bool RemoveIfContains<T>(this IList<T> list, T item)
        {
            // Removes only the first equal item and returns false for a null list, an empty list
            // or an absent item; a fixed-size list such as an array throws NotSupportedException
            // on Remove.
            if (list.NotHasItem()) return false;
            return list.Contains(item) ? list.Remove(item) : false;
        }

        public static Dictionary<byte, string> ByteEnumToDictionary(this Type t)
        {
            var dict = new Dictionary<byte, string>();

            // The keys are positions in Enum.GetNames order, which is sorted by underlying value,
            // not the enum values themselves: an enum {A=5, B=10} gives {0:"A", 1:"B"}. With 256
            // or more names the byte counter overflows and the method throws.
            var names = Enum.GetNames(t);
            for (byte i = 0; i < names.Length; i++)
            {
                dict.Add(i, names[i]);
            }
            return dict;
        }

        public static Dictionary<int, string> IntEnumToDictionary(this Type t)
        {
            var dict = new Dictionary<int, string>();

            // Same position-based keys as ByteEnumToDictionary, with no overflow limit in
            // practice.
            var names = Enum.GetNames(t);
            for (int i = 0; i < names.Length; i++)
            {
                dict.Add(i, names[i]);
            }
            return dict;
        }

        public static void SetReadOnly(this TextBox txb, bool read)
        {
            // Sets the read-only flag and its matching background colour together.
            if (read)
            {
                txb.SetReadOnlyTrue();
            }
            else
            {
                txb.SetReadOnlyFalse();
            }
        }

        public static void SetReadOnlyTrue(this TextBox txb)
        {
            txb.ReadOnly = true;
            // The grey background is the visible cue for read-only text boxes.
            txb.BackColor = Color.LightGray;
        }

        public static void SetReadOnlyFalse(this TextBox txb)
        {
            txb.ReadOnly = false;
            // Turning read-only off sets a white background, not whatever colour the box had
            // before.
            txb.BackColor = Color.White;
        }

        public static void SetFirstCharNot0(this TextBox txb)
        {
            // Suppresses a typed '0' only when the caret is at position 0, so a leading zero is
            // blocked even if other text follows the caret. Each call adds another handler.
            txb.KeyPress += (s, e) =>
            {
                if (e.KeyChar == '0' && ((TextBox)s).SelectionStart == 0)
                    e.Handled = true;
            };
        }

        /// <summary>
        /// 设置textBox的占位符提示,当text为空时提示生效,选框事件
        /// </summary>
        /// <param name="txb"></param>
        /// <param name="tips"></param>
        public static void SetPlaceholder(this TextBox txb, string tips)
        {
            // The tip is stored in Tag, replacing any earlier Tag, and is shown as real Text in
            // gray, so Text returns the tip while it is displayed; read the value through
            // TextWithoutPlaceholder.
            txb.Tag = tips;
            if (string.IsNullOrEmpty(txb.Text))
            {
                txb.Text = txb.Tag.ToString();
                txb.ForeColor = Color.Gray;
            }
            txb.Enter += (s, e) =>
            {
                // On focus the tip is cleared only when Text equals it exactly, so user text that
                // happens to equal the tip is cleared as well.
                if (txb.Text == txb.Tag.ToString())
                {
                    txb.Text = "";
                    txb.ForeColor = Color.Black;
                }
            };
            txb.Leave += (s, e) =>
            {
                // The trimmed text is tested, so whitespace-only input is replaced by the tip when
                // focus leaves.
                if (string.IsNullOrEmpty(txb.Text.Trim()))
                {
                    txb.Text = txb.Tag.ToString();
                    txb.ForeColor = Color.Gray;
                }
            };
        }

        public static string TextWithoutPlaceholder(this TextBox txb)
        {
            // Any non-null Tag is taken to be the placeholder; text equal to it gives null, not
            // "", so callers must check for null.
            if (txb.Tag == null)
                return txb.Text.Trim();
            else
            {
                if (txb.Text.Trim() == txb.Tag.ToString())
                    return null;
                return txb.Text.Trim();
            }
        }

        public static int ToInt(this bool b)
        {
            // The reverse of the int ToBool: true gives 1 and false gives 0.
            return b ? 1 : 0;
        }

        public static string ToChineseYesNo(this bool b)
        {
            // Returns the Chinese word for yes or for no.
            return b ? "是" : "否";
        }

        /// <summary>
        /// dict只读取第一条数据
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static Model.IdInfo SplitDictionary(this Dictionary<string, int> dict)
        {
            string name = null;
            int id = 0;
            // Takes only the first pair the dictionary enumerates, whose order Dictionary does not
            // guarantee; an empty dictionary leaves the name null and the id 0.
            foreach (var item in dict)
            {
                name = item.Key;
                id = item.Value;
                break;
            }
            return new Model.IdInfo(name, id, 0);
        }

        public static byte[] StreamToBytes(this Stream stream)
        {
            // The stream must support Length and Seek, or NotSupportedException is thrown. The
            // buffer size is the whole stream length, reading starts at the current position, and
            // the position is reset to 0 afterwards so the stream can be read again.
            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            stream.Seek(0, SeekOrigin.Begin);
            return buffer;
        }

        public static Stream BytesToStream(this byte[] bytes)
        {
            // The MemoryStream is a fixed-size stream over the given array, positioned at 0.
            Stream ms = new MemoryStream(bytes);
            return ms;
        }

        public static System.Data.DataTable Merge(this System.Data.DataSet ds)
        {
            // Joins all tables of the DataSet side by side into one wide table. The first table to
            // define a column name supplies that column, and the columns map records which table
            // it came from.
            System.Data.DataTable dt = new System.Data.DataTable();
            Dictionary<string, int> columns = new Dictionary<string, int>();
            int max_rows = 0;
            for (int i = 0; i < ds.Tables.Count; i++)
            {
                if (ds.Tables[i].Rows.Count > max_rows)
                    max_rows = ds.Tables[i].Rows.Count;
                for (int j = 0; j < ds.Tables[i].Columns.Count; j++)
                {
                    // DataColumnCollection.Contains ignores case, so a later column "A" is skipped
                    // when "a" already exists, and the first table keeps it.
                    if (dt.Columns.Contains(ds.Tables[i].Columns[j].ColumnName))
                        continue;

                    dt.Columns.Add(ds.Tables[i].Columns[j].ColumnName, ds.Tables[i].Columns[j].DataType);
                    columns.Add(ds.Tables[i].Columns[j].ColumnName, i);
                }
            }
            // The result has as many rows as the longest table. Example: table 0 has three rows
            // with column A, table 1 has one row with column B; the result has three rows, and
            // each repeats table 1's only B value.
            for (int i = 0; i < max_rows; i++)
            {
                // m is the source row for each column: row i, or row 0 when that column's table
                // is shorter.
                int m = i;
                var row = dt.NewRow();
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    int _id = columns[dt.Columns[j].ColumnName];
                    // A column whose source table has no rows stays DBNull in every result row.
                    if (ds.Tables[_id].Rows.Count == 0)
                        continue;
                    if (!(ds.Tables[_id].Rows.Count > i))
                        m = 0;
                    else
                        m = i;
                    row[dt.Columns[j].ColumnName] = ds.Tables[_id].Rows[m][dt.Columns[j].ColumnName];
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 递归获取控件的子控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="control"></param>
        /// <returns></returns>
        public static IEnumerable<T> GetControls<T>(this Control control) where T : Control
        {
            if (control == null || control.Controls.Count == 0) return Enumerable.Empty<T>();
            // Deferred and recursive: it yields direct children of type T first, then those found
            // in each child's subtree. The root control itself is never included, and the tree is
            // read when the result is enumerated.
            return control.Controls.OfType<T>().Concat(control.Controls.OfType<Control>().SelectMany(GetControls<T>));
        }

        /// <summary>
        /// DataGridView 单元格格式化 以"日期"结尾格式化为String
        /// </summary>
        /// <param name="dgv"></param>
        public static void AddEvent_CellFormatting_ForDate(this DataGridView dgv)
        {
            // The choice is made by header text: headers ending in the word for date get
            // "yyyy-MM-dd", and headers ending in the word for time get "yyyy-MM-dd HH:mm:ss". A
            // value that does not parse is shown as "", and the handler runs each time a cell is
            // formatted.
            dgv.CellFormatting += (s, e) =>
            {
                if (e.Value != null && dgv.Columns[e.ColumnIndex].HeaderText.EndsWith("日期"))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
                else if (e.Value != null && dgv.Columns[e.ColumnIndex].HeaderText.EndsWith("时间"))
                {
                    e.Value = e.Value.ObjectToDateTimeString();
                }
            };
        }

        /// <summary>
        /// 指定文本框只接受整数
        /// </summary>
        /// <param name="txb"></param>
        public static void SetAcceptInt(this Control txb)
        {
            txb.KeyPress += (s, e) =>
            {
                // SendKeys sends a Tab, so Enter moves focus to the next control, and the Enter
                // key itself is suppressed.
                if (e.KeyChar == '\r') //将回车键当成tab键处理
                {
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                    return;
                }
                // Only backspace (8) and the digits '0'-'9' (48-57) get through; every other
                // character, including control keys such as Ctrl+V, is suppressed.
                if (e.KeyChar == 8 || (e.KeyChar > 47 && e.KeyChar < 58))//数字和退格键
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// 指定文本框只接受整数和 ','
        /// </summary>
        /// <param name="txb"></param>
        public static void SetAcceptIntAnd44(this Control txb)
        {
            txb.KeyPress += (s, e) =>
            {
                if (e.KeyChar == '\r') //将回车键当成tab键处理
                {
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                    return;
                }
                // The same as SetAcceptInt plus the comma (44), which may be typed any number of
                // times and anywhere.
                if (e.KeyChar == 8 || e.KeyChar == 44 || (e.KeyChar > 47 && e.KeyChar < 58)) e.Handled = false;//数字和退格键    逗号  44
                else
                {
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// 指定文本框只接受整数和 负
        /// </summary>
        /// <param name="txb"></param>
        public static void SetAcceptIntAnd45(this Control txb)
        {
            txb.KeyPress += (s, e) =>
            {
                if (e.KeyChar == '\r') //将回车键当成tab键处理
                {
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                    return;
                }
                // The same as SetAcceptInt plus '-' (45), with no limit on where or how often it
                // appears.
                if (e.KeyChar == 8 || e.KeyChar == 45 || (e.KeyChar > 47 && e.KeyChar < 58)) e.Handled = false;//数字和退格键    负号  45
                else
                {
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// 指定文本框只接受小数
        /// </summary>
        /// <param name="txb"></param>
        public static void SetAcceptFloat(this Control txb)
        {
            txb.KeyPress += (s, e) =>
            {
                if (e.KeyChar == '\r') //将回车键当成tab键处理
                {
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                    return;
                }
                // Adds the point (46) to digits and backspace, with no limit on how many points
                // are typed.
                if (e.KeyChar == 8 || e.KeyChar == 46 || (e.KeyChar > 47 && e.KeyChar < 58)) e.Handled = false;//数字和退格键
                else
                {
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// 指定文本框只接受小数、负
        /// </summary>
        /// <param name="txb"></param>
        public static void SetAcceptFloatWithMinus(this Control txb)
        {
            txb.KeyPress += (s, e) =>
            {
                if (e.KeyChar == '\r') //将回车键当成tab键处理
                {
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                    return;
                }
                else if (e.KeyChar == 45)//只能在首位按负号
                {
                    // A '-' is accepted only at caret position 0. The control must be a TextBox,
                    // or the cast gives null and throws.
                    e.Handled = (s as TextBox).SelectionStart > 0;
                }
                else if (e.KeyChar == 8 || e.KeyChar == 46 || (e.KeyChar > 47 && e.KeyChar < 58)) e.Handled = false;//数字和退格键
                else
                {
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// 给numericUpDown设值，若超出范围，按setMin设置最小值或最大值
        /// </summary>
        public static void SetValue(this NumericUpDown nud, int value, bool setMin = true)
        {
            // Out-of-range values are clamped to Minimum when setMin is true and to Maximum
            // otherwise, whichever side was exceeded: with a range of 0..10, 15 and setMin true
            // give 0.
            if (value < nud.Minimum || value > nud.Maximum)
            {
                nud.Value = setMin ? nud.Minimum : nud.Maximum;
            }
            else
            {
                nud.Value = value;
            }
        }

        /// <summary>
        /// 获取父窗体，通过递归
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static System.Windows.Forms.Form GetOwnerForm(this Control c)
        {
            // Walks up the Parent chain starting from c.Parent, so c itself is never returned;
            // with no Form ancestor the walk reaches a null parent and throws
            // NullReferenceException.
            if ((c.Parent is System.Windows.Forms.Form)) return c.Parent as System.Windows.Forms.Form;
            else return GetOwnerForm(c.Parent);
        }

        /// <summary>
        /// 指定文本框小数位数
        /// </summary>
        /// <param name="txb"></param>
        /// <param name="digits"></param>
        public static void SetAcceptFloat(this Control txb, int digits)
        {
            txb.KeyPress += (s, e) =>
            {
                if (e.KeyChar == '\r') //将回车键当成tab键处理
                {
                    SendKeys.Send("{TAB}");
                    e.Handled = true;
                    return;
                }
                else if (e.KeyChar == 8 || e.KeyChar == 46 || (e.KeyChar > 47 && e.KeyChar < 58))
                {
                    if (e.KeyChar == 8) e.Handled = false;//数字和退格键
                    else if (e.KeyChar == 46 && txb.Text.Length == 0) e.Handled = true;
                    else
                    {
                        // Once a point exists at index 1 or later, a second point is refused, and
                        // a digit is refused when the characters after the point already number
                        // digits. With 2 digits, "1.2" (3 - 1 = 2) still takes a digit, while
                        // "1.23" (4 - 1 = 3) does not. The whole text length is tested, not the
                        // caret, so a digit typed before the point is also refused then.
                        int result = txb.Text.IndexOf(".");
                        if (result > 0)
                        {
                            if (e.KeyChar == 46) e.Handled = true;
                            else
                            {
                                int lengh = txb.Text.Length;
                                if (lengh - result > digits) e.Handled = true;
                                else e.Handled = false;
                            }
                        }
                        else
                        {
                            e.Handled = false;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                }
            };
        }

        #region 16:DataTable 、DataRow[]扩展方法

        /// <summary>
        /// dt != null && dt.Rows.Count > 0
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool HasRows(this DataTable dt)
        {
            // Null is treated as having no rows, so callers need no separate null check.
            return dt != null && dt.Rows.Count > 0;
        }

        /// <summary>
        /// dt == null || dt.Rows.Count == 0
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool NotHasRows(this DataTable dt)
        {
            return dt == null || dt.Rows.Count == 0;
        }

        /// <summary>
        ///  drs != null && drs.Length != 0
        /// </summary>
        /// <param name="drs"></param>
        /// <returns></returns>
        public static bool HasRows(this DataRow[] drs)
        {
            // The same test for a row array, as returned by DataTable.Select.
            return drs != null && drs.Length != 0;
        }

        /// <summary>
        /// drs == null || drs.Length == 0
        /// </summary>
        /// <param name="drs"></param>
        /// <returns></returns>
        public static bool NotHasRows(this DataRow[] drs)
        {
            return drs == null || drs.Length == 0;
        }

        /// <summary>
        /// DateTime --> string
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="format"></param>
        public static void FormattingTypeDateTime(this DataTable dt, string format = "yyyy-MM-dd")
        {
            // Replaces each DateTime column with a string column in the same position. The loop
            // runs from the last column down, so inserting at ordinal i only moves columns already
            // visited. Lookups use the column's Caption, which must equal its ColumnName.
            var columns = new Dictionary<string, string>();
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                if (dt.Columns[i].DataType == typeof(DateTime))
                {
                    string columnName = Guid.NewGuid().ToString();
                    columns.Add(columnName, dt.Columns[i].Caption);
                    // The temporary column gets a GUID name so it cannot clash with an existing
                    // column.
                    dt.Columns.Add(columnName, typeof(string));
                    dt.Columns[columnName].SetOrdinal(i);
                }
            }
            if (columns.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    foreach (var item in columns)
                    {
                        // Null cells are skipped and stay DBNull in the new string column.
                        if (dt.Rows[i][item.Value] == null || dt.Rows[i][item.Value] == DBNull.Value) continue;
                        dt.Rows[i][item.Key] = dt.Rows[i][item.Value].ObjectToDate().ToString(format);
                    }
                }
                foreach (var item in columns)
                {
                    // The original column is removed before the rename, so the new column can take
                    // its name; afterwards the column holds strings and sorts as text.
                    dt.Columns.Remove(item.Value);
                    dt.Columns[item.Key].ColumnName = item.Value;
                }
            }
        }

        /// <summary>
        /// bool --> string
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="trueValue"></param>
        /// <param name="falseValue"></param>
        public static void FormattingTypeBool(this DataTable dt, string trueValue = "是", string falseValue = "否")
        {
            // Same column-swapping scheme as FormattingTypeDateTime, turning bool columns into
            // text that defaults to the Chinese words for yes and no.
            var columns = new Dictionary<string, string>();
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                if (dt.Columns[i].DataType == typeof(bool))
                {
                    string columnName = Guid.NewGuid().ToString();
                    columns.Add(columnName, dt.Columns[i].Caption);
                    dt.Columns.Add(columnName, typeof(string));
                    dt.Columns[columnName].SetOrdinal(i);
                }
            }
            if (columns.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    foreach (var item in columns)
                    {
                        if (dt.Rows[i][item.Value] == null || dt.Rows[i][item.Value] == DBNull.Value) continue;
                        // The unboxing cast needs the cell to hold a real bool, which the DataType
                        // check above ensures.
                        dt.Rows[i][item.Key] = (bool)dt.Rows[i][item.Value] ? trueValue : falseValue;
                    }
                }
                foreach (var item in columns)
                {
                    dt.Columns.Remove(item.Value);
                    dt.Columns[item.Key].ColumnName = item.Value;
                }
            }
        }

        public static void FormattingTypeKeyValuePair<T>(this DataTable dt, KeyValuePair<string, Dictionary<T, string>> columns)
        {
            // A table without the named column is left untouched.
            if (!dt.Columns.Contains(columns.Key)) return;
            var column_dic = new KeyValuePair<string, string>(Guid.NewGuid().ToString(), columns.Key);
            dt.Columns.Add(column_dic.Key, typeof(string));
            dt.Columns[column_dic.Key].SetOrdinal(dt.Columns.IndexOf(columns.Key));
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][column_dic.Value] == null || dt.Rows[i][column_dic.Value] == DBNull.Value) continue;
                // The cast is an unboxing cast, so T must be the column's exact stored type; for
                // example an int column with T set to byte throws InvalidCastException. Values not
                // found in the map are left DBNull.
                if (columns.Value.ContainsKey((T)dt.Rows[i][column_dic.Value]))
                    dt.Rows[i][column_dic.Key] = columns.Value[(T)dt.Rows[i][column_dic.Value]];
            }
            dt.Columns.Remove(column_dic.Value);
            // The original column is removed first so the text column can take its name and
            // position.
            dt.Columns[column_dic.Key].ColumnName = column_dic.Value;
        }

        /// <summary>
        /// to Decimal
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="columns"></param>
        public static void ConvertDataTypeToDecimal(this DataTable dt, params string[] columns)
        {
            // A table with no rows is returned without any type change. Only listed columns whose
            // type is not already decimal are swapped, and they are matched by Caption.
            if (dt.NotHasRows() || columns == null || columns.Length == 0) return;
            Type dataType = typeof(decimal);
            var columns_dic = new Dictionary<string, string>();
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                if (Array.IndexOf(columns, dt.Columns[i].Caption) > -1 && dt.Columns[i].DataType != dataType)
                {
                    string columnName = Guid.NewGuid().ToString();
                    columns_dic.Add(columnName, dt.Columns[i].Caption);
                    dt.Columns.Add(columnName, dataType);
                    dt.Columns[columnName].SetOrdinal(i);
                }
            }
            if (columns_dic.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    foreach (var item in columns_dic)
                    {
                        if (dt.Rows[i][item.Value] == null || dt.Rows[i][item.Value] == DBNull.Value) continue;
                        // Unparsable text gives 0, and values are rounded to even at two places,
                        // so "12.345" gives 12.34.
                        dt.Rows[i][item.Key] = dt.Rows[i][item.Value].ObjectToDecimal().ToRound(2);
                    }
                }
                foreach (var item in columns_dic)
                {
                    dt.Columns.Remove(item.Value);
                    dt.Columns[item.Key].ColumnName = item.Value;
                }
            }
        }

        /// <summary>
        /// to T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <param name="columns"></param>
        public static void ConvertDataType<T>(this DataTable dt, params string[] columns)
        {
            // Same scheme as ConvertDataTypeToDecimal, with any target type. DataColumn does not
            // accept Nullable<> types, so a nullable T throws when the column is added.
            if (dt.NotHasRows() || columns == null || columns.Length == 0) return;
            Type dataType = typeof(T);
            var columns_dic = new Dictionary<string, string>();
            for (int i = dt.Columns.Count - 1; i >= 0; i--)
            {
                if (Array.IndexOf(columns, dt.Columns[i].Caption) > -1 && dt.Columns[i].DataType != dataType)
                {
                    string columnName = Guid.NewGuid().ToString();
                    columns_dic.Add(columnName, dt.Columns[i].Caption);
                    dt.Columns.Add(columnName, dataType);
                    dt.Columns[columnName].SetOrdinal(i);
                }
            }
            if (columns_dic.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    foreach (var item in columns_dic)
                    {
                        if (dt.Rows[i][item.Value] == null || dt.Rows[i][item.Value] == DBNull.Value) continue;
                        // CastTo swallows failures, so a value that does not convert becomes
                        // default(T), such as 0 for int, rather than DBNull.
                        dt.Rows[i][item.Key] = dt.Rows[i][item.Value].CastTo<T>();
                    }
                }
                foreach (var item in columns_dic)
                {
                    dt.Columns.Remove(item.Value);
                    dt.Columns[item.Key].ColumnName = item.Value;
                }
            }
        }

        public static DataTable Sort(this DataTable dt, string order)
        {
            // A null or empty table comes back as the same instance; otherwise a new sorted copy
            // is returned.
            if (dt == null || dt.Rows.Count == 0) return dt;
            var dv = dt.DefaultView;
            // Setting Sort changes the source table's DefaultView as well. The order uses DataView
            // syntax such as "Name ASC, Age DESC", and an unknown column throws.
            dv.Sort = order;
            return dv.ToTable();
        }
        #endregion
    }
    /// <summary>
    /// 模糊查询方式，值为 AppendSqlWhereLike 的 model
    /// </summary>
    public enum LikeOperator
    {
        /// <summary>
        /// The values are the AppendSqlWhereLike mode codes: 0 for contains and 3 for an exact
        /// match.
        /// </summary>
        Llike = 0,
        LikeEqual = 3,
    }
}
