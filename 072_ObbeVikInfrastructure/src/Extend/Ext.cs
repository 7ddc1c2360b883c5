/*
 * Extension helpers for converting loosely typed values, turning age days into text and back,
 * testing strings, collections and tables for emptiness, formatting dates, sizes and durations,
 * splitting delimited text, and building key ids. Most helpers accept null: conversions fall back
 * to a default, and splitters return null for blank input instead of throwing. A temporary report
 * id carries a '|', and the real id is the part after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ObbeVik.Infrastructure.Extend
{
    public static class Ext
    {

        /// <summary>
        /// Strings never fail, and null becomes empty. Any other target goes through Enum.Parse,
        /// Guid.Parse or Convert.ChangeType, and any exception, including one from a null value,
        /// yields default(T). For example, "abc".CastTo&lt;int&gt;() gives 0.
        /// </summary>
        public static T CastTo<T>(this object value)
        {
            var targetType = typeof(T);

            object result;

            if (targetType == typeof(string))
            {
                result = value == null ? string.Empty : value.ToString();
            }
            else
            {
                try
                {
                    if (targetType.IsEnum)
                    {
                        result = Enum.Parse(targetType, value.ToString());
                    }
                    else if (targetType == typeof(Guid))
                    {
                        result = Guid.Parse(value.ToString());
                    }
                    else
                    {
                        result = Convert.ChangeType(value, targetType);
                    }
                }
                catch
                {
                    result = default(T);
                }
            }

            return (T)result;
        }

        /// <summary>
        /// A positive age such as 28 gives "28d". Zero or a negative age gives an empty string,
        /// which AgeDayToInt turns back into 0.
        /// </summary>
        public static string AgeDayIntToText(this int ageDay)
        {
            if (ageDay > 0) return string.Format("{0}d", ageDay);
            return "";
        }


        /// <summary>
        /// Reverses AgeDayIntToText: "28d", "28D" and "28" all give 28, and blank or unparsable
        /// text gives 0. Every d or D is removed, not only the trailing one.
        /// </summary>
        public static int AgeDayToInt(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return 0;
            if (s.EndsWith("d", StringComparison.OrdinalIgnoreCase))
                return s.Replace("d", "").Replace("D", "").ToInt();
            else return s.ToInt();
        }

        public static bool IsBlank(this string s) { return string.IsNullOrWhiteSpace(s); }
        public static bool IsNotBlank(this string s) { return !string.IsNullOrWhiteSpace(s); }

        /// <summary>
        /// A null sequence counts as empty, so callers need no null check first. NotHasItem is the
        /// exact negation.
        /// </summary>
        public static bool HasItem<T>(this IEnumerable<T> list)
        {
            if (list == null) return false;
            return list.Any();
        }

        public static bool NotHasItem<T>(this IEnumerable<T> list)
        {
            if (list == null) return true;
            return !list.Any();
        }

        /// <summary>
        /// A null table counts as having no rows. NotHasRows is the exact negation.
        /// </summary>
        public static bool HasRows(this DataTable dt)
        {
            return dt != null && dt.Rows.Count > 0;
        }

        public static bool NotHasRows(this DataTable dt)
        {
            return dt == null || dt.Rows.Count == 0;
        }

        public static string ToDateString(this DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd");
        }

        public static string ToDateTimeString(this DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }


        /// <summary>
        /// A boxed DateTime is returned as it is. Other objects are parsed from their ToString text
        /// using the current culture, and null or unparsable input falls back to CONST.Date2000.
        /// </summary>
        public static DateTime ObjectToDate(this object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(DateTime))
                    return (DateTime)obj;

                DateTime date;
                if (DateTime.TryParse(obj.ToString(), out date))
                {
                    return date;
                }
            }
            return CONST.Date2000;
        }


        /// <summary>
        /// The result is positive when date2 is later than date1. For example, 10:00 to 10:30 gives
        /// 30.
        /// </summary>
        public static double IntervalMinutes(this DateTime date1, DateTime date2)
        {
            return date2.Subtract(date1).TotalMinutes;
        }

        /// <summary>
        /// The comparison is ordinal and ignores case. Two nulls count as equal, but null and any
        /// string do not.
        /// </summary>
        public static bool IsEqualIgnoreCase(this string text1, string text2)
        {
            return string.Compare(text1, text2, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public static int ToInt(this string s)
        {
            return ToInt(s, 0);
        }

        /// <summary>
        /// Returns defaultValue for null, blank, non-numeric or out-of-range text, because
        /// int.TryParse fails on all of these.
        /// </summary>
        public static int ToInt(this string s, int defaultValue)
        {
            int result;
            if (int.TryParse(s, out result))
            {
                return result;
            }
            return defaultValue;
        }

        static char[] splitTwoAt = new char[] { '@', '@' };
        static char[] splitColon = new char[] { ':' };
        static char[] splitColonCN = new char[] { '：' };
        static char[] splitComma = new char[] { ',' };

        /// <summary>
        /// Each splitter returns null for blank text rather than an empty array, so check the
        /// result before indexing.
        /// </summary>
        public static string[] SplitTwoAt(this string text)
        {
            if (IsBlank(text))
                return null;
            return text.Split(splitTwoAt, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string[] SplitColon(this string text)
        {
            if (IsBlank(text))
                return null;
            return text.Split(splitColon, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Splits only on the full-width colon. ASCII colons stay inside the pieces.
        /// </summary>
        public static string[] SplitColonCN(this string text)
        {
            if (IsBlank(text))
                return null;
            return text.Split(splitColonCN, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string[] SplitComma(this string text)
        {
            if (IsBlank(text))
                return null;
            return text.Split(splitComma, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Besides null and whitespace, a lone "/" or "\" counts as empty. A padded " / " does not.
        /// </summary>
        public static bool IsEmptyValue(this string text)
        {
            return string.IsNullOrWhiteSpace(text) ||
                        text == "/" ||
                        text == "\\";
        }

        /// <summary>
        /// Keeps the first maxLength characters. Null, empty or shorter text comes back unchanged.
        /// </summary>
        public static string SubStringIfLengthThan(this string text, int maxLength)
        {
            if (!string.IsNullOrEmpty(text)
                && text.Length > maxLength)
                return text.Substring(0, maxLength);
            return text;
        }


        /// <summary>
        /// Moves to the next unit at each 1024 step and rounds to two decimals. For example, 1536
        /// gives "1.5KB" and 1048576 gives "1MB". Sizes of 1024 GB and above stay in GB.
        /// </summary>
        public static string FileSizeToText(this long size)
        {
            if (size < 1024)
            {
                return String.Format("{0}B", size);
            }
            else
            {
                var kb = size / 1024d;
                if (kb < 1024)
                {
                    return String.Format("{0}KB", Math.Round(kb, 2));
                }
                else
                {
                    var mb = kb / 1024d;
                    if (mb < 1024)
                    {
                        return String.Format("{0}MB", Math.Round(mb, 2));
                    }
                    else
                    {
                        var gb = mb / 1024d;
                        return String.Format("{0}GB", Math.Round(gb, 2));
                    }
                }
            }
        }

        /// <summary>
        /// Under a minute the seconds are truncated, so 59999 gives "59s". From one minute up the
        /// raw milliseconds are appended: 3723000 gives "1h2m3s(3723000)".
        /// </summary>
        public static string MSToText(this long size)
        {
            if (size < 1000)
            {
                return String.Format("{0}ms", size);
            }
            else if (size < 60000)
            {
                return String.Format("{0}s", (size / 1000));
            }
            else
            {
                if (size < 3600000)
                {
                    long m = size / 60000;
                    long s = (size % 60000) / 1000;
                    return String.Format("{0}m{1}s({2})", m, s, size);
                }
                else
                {
                    long h = size / 3600000;
                    long leftSize = size % 3600000;
                    long m = leftSize / 60000;
                    long s = (leftSize % 60000) / 1000;
                    return String.Format("{0}h{1}m{2}s({3})", h, m, s, size);
                }
            }
        }

        /// <summary>
        /// Blank input gives null, which adds nothing when concatenated. Any other text is prefixed
        /// with " Error:".
        /// </summary>
        public static string ErrorToText(this string error)
        {
            return (string.IsNullOrWhiteSpace(error)) ? null : " Error:" + error;
        }

        /// <summary>
        /// Builds "name:id", so ToKeyId("42", "ReportId") gives "ReportId:42". The long overload
        /// produces the same shape.
        /// </summary>
        public static string ToKeyId(this string keyId, string keyIdName)
        {
            return keyIdName + ":" + keyId;
        }

        public static string ToKeyId(this long keyId, string keyIdName)
        {
            return string.Format("{0}:{1}", keyIdName, keyId);
        }

        /// <summary>
        /// 替代报告（外观验证不合格时，每次保存都临时生成Id，加上|）
        /// </summary>
        public static bool ReportIsTemp(this string id)
        {
            return IsNotBlank(id) && id.Contains("|");
        }

        /// <summary>
        /// 替代报告（外观验证不合格时，每次保存都临时生成Id，加上|）
        /// </summary>
        public static string GetRealIdFromTempReportIfIs(this string id)
        {
            // Returns the text after the first '|', so "tmp|abc" gives "abc". An id ending in '|'
            // gives an empty string.
            if (ReportIsTemp(id))
            {
                var strs = id.Split('|');
                return strs[1];
            }
            else return id;
        }
    }
}
