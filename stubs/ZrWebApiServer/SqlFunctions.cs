// Stand-in for the application's web service: SQL Server's built-in functions (GETDATE, NEWID,
// LEN, QUOTENAME, CHARINDEX, DATEADD, DATEDIFF, CONVERT ...) and its "+" as SQLite functions.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace ZrWebApiServer
{
    /// <summary>
    /// Registers the functions with Mono.Data.Sqlite and holds their logic.
    /// </summary>
    public static class SqlFunctions
    {
        [ThreadStatic]
        public static string LastError;

        /// <summary>
        /// An error raised inside a function; SQLite gets NULL and the statement fails after it.
        /// </summary>
        [ThreadStatic]
        public static string PendingError;

        /// <summary>
        /// Throws the error a function raised during the last statement, if any.
        /// </summary>
        public static void Check()
        {
            var e = PendingError;
            PendingError = null;
            if (e != null) throw new SqlStandInException(e);
        }

        /// <summary>
        /// A SQLite function whose errors do not cross into native code.
        /// </summary>
        public abstract class ZrFunction : SqliteFunction
        {
            public sealed override object Invoke(object[] args)
            {
                try
                {
                    return Call(args);
                }
                catch (Exception e)
                {
                    if (PendingError == null) PendingError = e.Message;
                    return DBNull.Value;
                }
            }

            protected abstract object Call(object[] a);
        }

        public static void Register()
        {
            foreach (var t in typeof(SqlFunctions).GetNestedTypes())
                if (t.IsSubclassOf(typeof(SqliteFunction)) && !t.IsAbstract) SqliteFunction.RegisterFunction(t);
        }

        private static bool isNull(object o)
        {
            return o == null || o is DBNull;
        }

        private static string str(object o)
        {
            if (isNull(o)) return null;
            if (o is byte[]) return Encoding.UTF8.GetString((byte[])o);
            return Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        private static long lng(object o)
        {
            double d;
            if (!SqlValues.TryNumber(o, out d)) throw new SqlStandInException("Conversion failed when converting the value '" + o + "' to data type int.");
            return (long)d;
        }

        private static DateTime date(object o)
        {
            if (o is DateTime) return (DateTime)o;
            DateTime d;
            var s = str(o);
            if (s != null && SqlValues.TryParseDate(s, out d)) return d;
            double n;
            if (SqlValues.TryNumber(o, out n)) return new DateTime(1900, 1, 1).AddDays(n);
            throw new SqlStandInException("Conversion failed when converting date and/or time from character string.");
        }

        private static string dateText(DateTime d)
        {
            return d.ToString(SqlValues.DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL Server's "+": numbers add, strings join, a date plus a number adds days, NULL gives NULL.
        /// </summary>
        public static object Add(object a, object b)
        {
            if (isNull(a) || isNull(b)) return DBNull.Value;
            bool sa = a is string, sb = b is string;
            if (sa && sb) return (string)a + (string)b;
            if (a is byte[] && b is byte[]) return ((byte[])a).Concat((byte[])b).ToArray();
            if (sa || sb)
            {
                string s = sa ? (string)a : (string)b;
                object other = sa ? b : a;
                DateTime d;
                double n;
                if (Regex.IsMatch(s, @"^\d{4}-\d{2}-\d{2}") && SqlValues.TryParseDate(s, out d) && SqlValues.TryNumber(other, out n))
                    return dateText(d.AddDays(n));
                double x;
                if (SqlValues.TryNumber(s, out x) && SqlValues.TryNumber(other, out n))
                {
                    if (other is long && x == Math.Truncate(x) && !s.Contains(".")) return (long)x + (long)other;
                    return x + n;
                }
                // Where the text is not a number, this stub joins the two values as text. SQL
                // Server instead converts the text to the number's type and fails, as 'abc' + 1
                // does.
                return sa ? s + str(b) : str(a) + s;
            }
            if ((a is long || a is int) && (b is long || b is int)) return Convert.ToInt64(a) + Convert.ToInt64(b);
            return Convert.ToDouble(a, CultureInfo.InvariantCulture) + Convert.ToDouble(b, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL Server's "-": numbers subtract, a date minus a number goes back that many days, a
        /// date minus a date gives the days between them, NULL gives NULL.
        /// </summary>
        public static object Sub(object a, object b)
        {
            if (isNull(a) || isNull(b)) return DBNull.Value;
            DateTime d, e;
            double n;
            var sa = a as string;
            if (sa != null && Regex.IsMatch(sa, @"^\d{4}-\d{2}-\d{2}") && SqlValues.TryParseDate(sa, out d))
            {
                var sb = b as string;
                if (sb != null && Regex.IsMatch(sb, @"^\d{4}-\d{2}-\d{2}") && SqlValues.TryParseDate(sb, out e))
                    return (d - e).TotalDays;
                if (SqlValues.TryNumber(b, out n)) return dateText(d.AddDays(-n));
            }
            if ((a is long || a is int) && (b is long || b is int)) return Convert.ToInt64(a) - Convert.ToInt64(b);
            double x, y;
            if (!SqlValues.TryNumber(a, out x) || !SqlValues.TryNumber(b, out y))
                throw new SqlStandInException("Conversion failed when converting the value to a number.");
            if (x == Math.Truncate(x) && y == Math.Truncate(y) && !(a is double) && !(b is double) && Math.Abs(x) < 9e15 && Math.Abs(y) < 9e15)
                return (long)x - (long)y;
            return x - y;
        }

        private static string part(object o)
        {
            string p = (str(o) ?? "").Trim().ToLowerInvariant();
            switch (p)
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                default: throw new SqlStandInException("'" + p + "' is not a recognized datepart option.");
            }
        }

        public static object DateAdd(object p, object n, object d)
        {
            if (isNull(n) || isNull(d)) return DBNull.Value;
            var x = date(d);
            long k = lng(n);
            switch (part(p))
            {
                case "year": x = x.AddYears((int)k); break;
                case "quarter": x = x.AddMonths((int)k * 3); break;
                case "month": x = x.AddMonths((int)k); break;
                case "dayofyear":
                case "day":
                case "weekday": x = x.AddDays(k); break;
                case "week": x = x.AddDays(7 * k); break;
                case "hour": x = x.AddHours(k); break;
                case "minute": x = x.AddMinutes(k); break;
                case "second": x = x.AddSeconds(k); break;
                case "millisecond": x = x.AddMilliseconds(k); break;
            }
            return dateText(x);
        }

        public static object DateDiff(object p, object a, object b)
        {
            if (isNull(a) || isNull(b)) return DBNull.Value;
            var x = date(a);
            var y = date(b);
            switch (part(p))
            {
                case "year": return (long)(y.Year - x.Year);
                case "quarter": return (long)((y.Year * 4 + (y.Month - 1) / 3) - (x.Year * 4 + (x.Month - 1) / 3));
                case "month": return (long)((y.Year * 12 + y.Month) - (x.Year * 12 + x.Month));
                case "dayofyear":
                case "day":
                case "weekday": return (long)(y.Date - x.Date).TotalDays;
                case "week": return (long)Math.Floor((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7);
                case "hour": return (long)(new DateTime(y.Year, y.Month, y.Day, y.Hour, 0, 0) - new DateTime(x.Year, x.Month, x.Day, x.Hour, 0, 0)).TotalHours;
                case "minute": return (long)(trim(y, TimeSpan.TicksPerMinute) - trim(x, TimeSpan.TicksPerMinute)).TotalMinutes;
                case "second": return (long)(trim(y, TimeSpan.TicksPerSecond) - trim(x, TimeSpan.TicksPerSecond)).TotalSeconds;
                default: return (long)(y - x).TotalMilliseconds;
            }
        }

        private static DateTime trim(DateTime d, long ticks)
        {
            return new DateTime(d.Ticks - d.Ticks % ticks);
        }

        public static object DatePart(object p, object d)
        {
            if (isNull(d)) return DBNull.Value;
            var x = date(d);
            switch (part(p))
            {
                case "year": return (long)x.Year;
                case "quarter": return (long)((x.Month - 1) / 3 + 1);
                case "month": return (long)x.Month;
                case "dayofyear": return (long)x.DayOfYear;
                case "day": return (long)x.Day;
                case "week": return (long)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(x, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (long)x.DayOfWeek + 1;
                case "hour": return (long)x.Hour;
                case "minute": return (long)x.Minute;
                case "second": return (long)x.Second;
                default: return (long)x.Millisecond;
            }
        }

        /// <summary>
        /// CONVERT(type, value[, style]) and CAST(value AS type).
        /// </summary>
        public static object ConvertTo(object typeArg, object v, object styleArg, bool tryOnly)
        {
            if (isNull(v)) return DBNull.Value;
            string type = (str(typeArg) ?? "").Trim().ToLowerInvariant();
            string baseType = type;
            int length = -1;
            var m = Regex.Match(type, @"^([a-z_ ]+?)\s*\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\)$");
            int scale = -1;
            if (m.Success)
            {
                baseType = m.Groups[1].Value.Trim();
                int.TryParse(m.Groups[2].Value, out length);
                if (m.Groups[3].Success) scale = int.Parse(m.Groups[3].Value);
            }
            int style = isNull(styleArg) ? 0 : (int)lng(styleArg);
            try
            {
                switch (baseType)
                {
                    case "char":
                    case "varchar":
                    case "nchar":
                    case "nvarchar":
                    case "text":
                    case "ntext":
                    case "sysname":
                        {
                            string s;
                            DateTime d;
                            if (v is string && style != 0 && Regex.IsMatch((string)v, @"^\d{4}-\d{2}-\d{2}") && SqlValues.TryParseDate((string)v, out d))
                                s = formatDate(d, style);
                            else if (v is double)
                                s = ((double)v).ToString("0.################", CultureInfo.InvariantCulture);
                            else
                                s = str(v);
                            if (length == -1 && m.Success == false && (baseType == "varchar" || baseType == "nvarchar" || baseType == "char" || baseType == "nchar")) length = 30;
                            if (length > 0 && s.Length > length) s = s.Substring(0, length);
                            if ((baseType == "char" || baseType == "nchar") && length > 0) s = s.PadRight(length);
                            return s;
                        }
                    case "int":
                    case "bigint":
                    case "smallint":
                    case "tinyint":
                        {
                            // No range check is made for the target type, so converting 300 to
                            // tinyint gives 300 here, where SQL Server fails with an arithmetic
                            // overflow error.
                            if (v is string)
                            {
                                long l;
                                if (!long.TryParse(((string)v).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                                    throw new SqlStandInException("Conversion failed when converting the varchar value '" + v + "' to data type " + baseType + ".");
                                return l;
                            }
                            return (long)Math.Truncate(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                        }
                    case "bit":
                        {
                            if (v is string)
                            {
                                var s = ((string)v).Trim();
                                if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                                if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                            }
                            return lng(v) != 0 ? 1L : 0L;
                        }
                    case "decimal":
                    case "numeric":
                    case "money":
                    case "smallmoney":
                    case "float":
                    case "real":
                        {
                            double d;
                            if (!SqlValues.TryNumber(v, out d))
                                throw new SqlStandInException("Error converting data type varchar to numeric.");
                            if (baseType == "money" || baseType == "smallmoney") scale = 4;
                            if (baseType == "decimal" || baseType == "numeric") scale = scale < 0 ? 0 : scale;
                            if (scale >= 0) d = Math.Round(d, scale, MidpointRounding.AwayFromZero);
                            return d;
                        }
                    // smalldatetime keeps its seconds and milliseconds here, while SQL Server
                    // rounds it to the minute.
                    case "datetime":
                    case "datetime2":
                    case "smalldatetime":
                        return dateText(date(v));
                    case "date":
                        return date(v).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    case "time":
                        return date(v).ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);
                    case "uniqueidentifier":
                        return Guid.Parse(str(v)).ToString("D").ToUpperInvariant();
                    case "varbinary":
                    case "binary":
                    case "image":
                        return v is byte[] ? v : Encoding.UTF8.GetBytes(str(v));
                    default:
                        // An unknown type name gives the value back unchanged in this stub; SQL
                        // Server rejects a type it does not define with an error.
                        return v;
                }
            }
            catch (Exception) when (tryOnly)
            {
                return DBNull.Value;
            }
            catch (FormatException e)
            {
                throw new SqlStandInException("Conversion failed: " + e.Message);
            }
        }

        private static string formatDate(DateTime d, int style)
        {
            string f;
            switch (style)
            {
                case 1: f = "MM/dd/yy"; break;
                case 101: f = "MM/dd/yyyy"; break;
                case 2: f = "yy.MM.dd"; break;
                case 102: f = "yyyy.MM.dd"; break;
                case 3: f = "dd/MM/yy"; break;
                case 103: f = "dd/MM/yyyy"; break;
                case 4: f = "dd.MM.yy"; break;
                case 104: f = "dd.MM.yyyy"; break;
                case 5: f = "dd-MM-yy"; break;
                case 105: f = "dd-MM-yyyy"; break;
                case 8: case 108: case 24: f = "HH:mm:ss"; break;
                case 10: f = "MM-dd-yy"; break;
                case 110: f = "MM-dd-yyyy"; break;
                case 11: f = "yy/MM/dd"; break;
                case 111: f = "yyyy/MM/dd"; break;
                case 12: f = "yyMMdd"; break;
                case 112: f = "yyyyMMdd"; break;
                case 14: case 114: f = "HH:mm:ss:fff"; break;
                case 20: case 120: f = "yyyy-MM-dd HH:mm:ss"; break;
                case 21: case 121: case 25: f = "yyyy-MM-dd HH:mm:ss.fff"; break;
                case 23: f = "yyyy-MM-dd"; break;
                case 126: case 127: f = "yyyy-MM-ddTHH:mm:ss.fff"; break;
                default: f = "yyyy-MM-dd HH:mm:ss.fff"; break;
            }
            return d.ToString(f, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The last part of an object name given as text (N'[dbo].[T_X]' gives T_X).
        /// </summary>
        public static object ObjName(object o)
        {
            var s = str(o);
            return s == null ? (object)DBNull.Value : TSql.ObjectName(s);
        }

        private static readonly int[] noLength = new int[0];

        public static object XType(object typeName)
        {
            string t = (str(typeName) ?? "").ToLowerInvariant();
            int p = t.IndexOf('(');
            if (p >= 0) t = t.Substring(0, p).Trim();
            switch (t)
            {
                case "image": return 34L;
                case "text": return 35L;
                case "uniqueidentifier": return 36L;
                case "date": return 40L;
                case "time": return 41L;
                case "datetime2": return 42L;
                case "tinyint": return 48L;
                case "smallint": return 52L;
                case "int":
                case "integer": return 56L;
                case "smalldatetime": return 58L;
                case "real": return 59L;
                case "money": return 60L;
                case "datetime": return 61L;
                case "float": return 62L;
                case "ntext": return 99L;
                case "bit": return 104L;
                case "decimal": return 106L;
                case "numeric": return 108L;
                case "smallmoney": return 122L;
                case "bigint": return 127L;
                case "varbinary": return 165L;
                case "varchar": return 167L;
                case "binary": return 173L;
                case "char": return 175L;
                case "timestamp": return 189L;
                case "nvarchar": return 231L;
                case "nchar": return 239L;
                case "xml": return 241L;
                case "sysname": return 231L;
                default: return 98L;
            }
        }

        /// <summary>
        /// SQL Server's storage length of a column type (nvarchar counts two bytes a character;
        /// max gives -1).
        /// </summary>
        public static object ColLength(object typeName)
        {
            string t = (str(typeName) ?? "").ToLowerInvariant().Trim();
            var m = Regex.Match(t, @"^([a-z_ ]+?)\s*(?:\((\w+)(?:\s*,\s*\d+)?\))?$");
            string b = m.Success ? m.Groups[1].Value.Trim() : t;
            int n;
            bool hasN = m.Success && int.TryParse(m.Groups[2].Value, out n);
            int len = 0;
            if (hasN) int.TryParse(m.Groups[2].Value, out len);
            switch (b)
            {
                case "nvarchar":
                case "nchar": return hasN ? 2L * len : (b == "nchar" ? 2L : -1L);
                case "varchar":
                case "char":
                case "varbinary":
                case "binary": return hasN ? (long)len : (b == "char" || b == "binary" ? 1L : -1L);
                case "sysname": return 256L;
                case "int":
                case "integer":
                case "real":
                case "smallmoney": return 4L;
                case "bigint":
                case "datetime":
                case "float":
                case "money":
                case "timestamp": return 8L;
                case "smallint": return 2L;
                case "tinyint":
                case "bit": return 1L;
                case "smalldatetime": return 4L;
                case "date": return 3L;
                case "time": return 5L;
                case "datetime2": return 8L;
                case "uniqueidentifier": return 16L;
                case "decimal":
                case "numeric":
                    {
                        int prec = hasN ? len : 18;
                        return prec <= 9 ? 5L : prec <= 19 ? 9L : prec <= 28 ? 13L : 17L;
                    }
                case "text":
                case "ntext":
                case "image": return 16L;
                default: return -1L;
            }
        }

        #region SQLite function classes

        /// <summary>
        /// SQL Server's default comparison (Chinese_PRC_CI_AS): case and trailing spaces do not count.
        /// It takes the place of SQLite's NOCASE, which the stand-in gives to text columns.
        /// </summary>
        [SqliteFunction(Name = "NOCASE", FuncType = FunctionType.Collation)]
        public class CNoCase : SqliteFunction
        {
            public override int Compare(string x, string y)
            {
                // Ordering here is by character code with case ignored, while the Chinese_PRC
                // collation sorts by its own linguistic order, so ORDER BY on Chinese or accented
                // text can come out differently.
                return string.Compare((x ?? "").TrimEnd(' '), (y ?? "").TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
            }
        }

        [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class FGetDate : ZrFunction
        {
            protected override object Call(object[] a) { return dateText(DateTime.Now); }
        }

        [SqliteFunction(Name = "getutcdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class FGetUtcDate : ZrFunction
        {
            protected override object Call(object[] a) { return dateText(DateTime.UtcNow); }
        }

        [SqliteFunction(Name = "newid", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class FNewId : ZrFunction
        {
            protected override object Call(object[] a) { return Guid.NewGuid().ToString("D").ToUpperInvariant(); }
        }

        /// <summary>
        /// No argument is taken here, so RAND(seed) is not available. SQL Server accepts an
        /// optional seed that makes the sequence repeatable.
        /// </summary>
        [SqliteFunction(Name = "rand", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class FRand : ZrFunction
        {
            private static readonly Random random = new Random();
            protected override object Call(object[] a) { lock (random) return random.NextDouble(); }
        }

        [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FLen : ZrFunction
        {
            protected override object Call(object[] a)
            {
                var s = str(a[0]);
                return s == null ? (object)DBNull.Value : (long)s.TrimEnd(' ').Length;
            }
        }

        /// <summary>
        /// QUOTENAME(name [, quote]): the name in brackets (or the given quote), its closing quote
        /// doubled; NULL for a name over 128 characters or an unknown quote.
        /// </summary>
        [SqliteFunction(Name = "quotename", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FQuoteName : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (a.Length < 1 || isNull(a[0])) return DBNull.Value;
                string s = str(a[0]);
                string q = a.Length > 1 && !isNull(a[1]) ? str(a[1]) : "[";
                if (s.Length > 128 || q.Length != 1) return DBNull.Value;
                string close = q == "[" || q == "]" ? "]" : q == "(" || q == ")" ? ")" : q == "<" || q == ">" ? ">" : q == "{" || q == "}" ? "}" : q;
                string open = close == "]" ? "[" : close == ")" ? "(" : close == ">" ? "<" : close == "}" ? "{" : close;
                if (open == close && "'\"`".IndexOf(close, StringComparison.Ordinal) < 0) return DBNull.Value;
                return open + s.Replace(close, close + close) + close;
            }
        }

        [SqliteFunction(Name = "datalength", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FDataLength : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (isNull(a[0])) return DBNull.Value;
                if (a[0] is byte[]) return (long)((byte[])a[0]).Length;
                // All text counts two bytes a character here, so DATALENGTH('abc') gives 6. SQL
                // Server gives 3 for varchar and 6 only for nvarchar.
                return (long)Encoding.Unicode.GetByteCount(str(a[0]));
            }
        }

        [SqliteFunction(Name = "charindex", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FCharIndex : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (a.Length < 2 || isNull(a[0]) || isNull(a[1])) return DBNull.Value;
                string find = str(a[0]), s = str(a[1]);
                int start = a.Length > 2 && !isNull(a[2]) ? Math.Max((int)lng(a[2]), 1) : 1;
                if (start > s.Length) return 0L;
                return (long)(s.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
            }
        }

        [SqliteFunction(Name = "__left", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class FLeft : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (isNull(a[0]) || isNull(a[1])) return DBNull.Value;
                var s = str(a[0]);
                // A negative length gives an empty string here, while SQL Server's LEFT fails with
                // an invalid length error.
                int n = (int)Math.Max(0, lng(a[1]));
                return n >= s.Length ? s : s.Substring(0, n);
            }
        }

        [SqliteFunction(Name = "__right", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class FRight : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (isNull(a[0]) || isNull(a[1])) return DBNull.Value;
                var s = str(a[0]);
                // A negative length gives an empty string here, while SQL Server's RIGHT fails
                // with an invalid length error.
                int n = (int)Math.Max(0, lng(a[1]));
                return n >= s.Length ? s : s.Substring(s.Length - n);
            }
        }

        [SqliteFunction(Name = "space", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FSpace : ZrFunction
        {
            /// <summary>
            /// A negative count gives an empty string here; SQL Server's SPACE gives NULL.
            /// </summary>
            protected override object Call(object[] a) { return isNull(a[0]) ? (object)DBNull.Value : new string(' ', (int)Math.Max(0, lng(a[0]))); }
        }

        [SqliteFunction(Name = "replicate", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class FReplicate : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (isNull(a[0]) || isNull(a[1])) return DBNull.Value;
                // A negative count gives an empty string here; SQL Server's REPLICATE gives NULL.
                return string.Concat(Enumerable.Repeat(str(a[0]), (int)Math.Max(0, lng(a[1]))));
            }
        }

        [SqliteFunction(Name = "stuff", Arguments = 4, FuncType = FunctionType.Scalar)]
        public class FStuff : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (isNull(a[0]) || isNull(a[1]) || isNull(a[2])) return DBNull.Value;
                var s = str(a[0]);
                int start = (int)lng(a[1]), len = (int)lng(a[2]);
                if (start < 1 || start > s.Length || len < 0) return DBNull.Value;
                var ins = str(a[3]) ?? "";
                int remove = Math.Min(len, s.Length - start + 1);
                return s.Substring(0, start - 1) + ins + s.Substring(start - 1 + remove);
            }
        }

        [SqliteFunction(Name = "reverse", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FReverse : ZrFunction
        {
            protected override object Call(object[] a)
            {
                var s = str(a[0]);
                return s == null ? (object)DBNull.Value : new string(s.Reverse().ToArray());
            }
        }

        [SqliteFunction(Name = "isnumeric", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FIsNumeric : ZrFunction
        {
            protected override object Call(object[] a)
            {
                double d;
                return !isNull(a[0]) && SqlValues.TryNumber(a[0], out d) ? 1L : 0L;
            }
        }

        [SqliteFunction(Name = "isdate", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FIsDate : ZrFunction
        {
            protected override object Call(object[] a)
            {
                DateTime d;
                var s = str(a[0]);
                return s != null && s.Trim().Length > 0 && SqlValues.TryParseDate(s, out d) ? 1L : 0L;
            }
        }

        [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FYear : ZrFunction
        {
            protected override object Call(object[] a) { return DatePart("year", a[0]); }
        }

        [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FMonth : ZrFunction
        {
            protected override object Call(object[] a) { return DatePart("month", a[0]); }
        }

        [SqliteFunction(Name = "day", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FDay : ZrFunction
        {
            protected override object Call(object[] a) { return DatePart("day", a[0]); }
        }

        [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class FDateAdd : ZrFunction
        {
            protected override object Call(object[] a) { return DateAdd(a[0], a[1], a[2]); }
        }

        [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class FDateDiff : ZrFunction
        {
            protected override object Call(object[] a) { return DateDiff(a[0], a[1], a[2]); }
        }

        [SqliteFunction(Name = "datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class FDatePart : ZrFunction
        {
            protected override object Call(object[] a) { return DatePart(a[0], a[1]); }
        }

        [SqliteFunction(Name = "datename", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class FDateName : ZrFunction
        {
            protected override object Call(object[] a)
            {
                var v = DatePart(a[0], a[1]);
                // The part comes back as its number in text, so a month gives '3' where SQL Server
                // gives 'March', and a weekday gives a digit where SQL Server gives the day's
                // name.
                return v is DBNull ? v : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Only one argument is registered, so the optional month_to_add that SQL Server's EOMONTH
        /// takes is not accepted here.
        /// </summary>
        [SqliteFunction(Name = "eomonth", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FEoMonth : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (isNull(a[0])) return DBNull.Value;
                var d = date(a[0]);
                return new DateTime(d.Year, d.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
        }

        [SqliteFunction(Name = "__convert", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FConvert : ZrFunction
        {
            protected override object Call(object[] a) { return ConvertTo(a[0], a[1], a.Length > 2 ? a[2] : null, false); }
        }

        [SqliteFunction(Name = "__tryconvert", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FTryConvert : ZrFunction
        {
            protected override object Call(object[] a) { return ConvertTo(a[0], a[1], a.Length > 2 ? a[2] : null, true); }
        }

        [SqliteFunction(Name = "__add", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class FAdd : ZrFunction
        {
            protected override object Call(object[] a) { return Add(a[0], a[1]); }
        }

        [SqliteFunction(Name = "__sub", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class FSub : ZrFunction
        {
            protected override object Call(object[] a) { return Sub(a[0], a[1]); }
        }

        [SqliteFunction(Name = "__objname", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FObjName : ZrFunction
        {
            protected override object Call(object[] a) { return ObjName(a[0]); }
        }

        [SqliteFunction(Name = "__objtype", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FObjType : ZrFunction
        {
            protected override object Call(object[] a) { return isNull(a[0]) ? (object)DBNull.Value : str(a[0]).Trim().ToUpperInvariant(); }
        }

        /// <summary>
        /// The name of a column's default for sys.default_constraints: its CONSTRAINT name in the
        /// table's definition, else DF__table__column (which ALTER TABLE DROP CONSTRAINT takes).
        /// </summary>
        [SqliteFunction(Name = "__dfname", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class FDefaultName : ZrFunction
        {
            protected override object Call(object[] a)
            {
                var m = System.Text.RegularExpressions.Regex.Match(str(a[0]) ?? "", "\"" + System.Text.RegularExpressions.Regex.Escape(str(a[2])) + "\"\\s[^,]*?CONSTRAINT\\s+\"((?:[^\"]|\"\")+)\"\\s+DEFAULT",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // A default with no CONSTRAINT name gets DF__table__column here. SQL Server names
                // such a default itself, with shortened table and column names and a generated
                // suffix, so the two names differ.
                return m.Success ? m.Groups[1].Value.Replace("\"\"", "\"") : "DF__" + str(a[1]) + "__" + str(a[2]);
            }
        }

        [SqliteFunction(Name = "__xtype", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FXType : ZrFunction
        {
            protected override object Call(object[] a) { return XType(a[0]); }
        }

        [SqliteFunction(Name = "__collength", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FColLength : ZrFunction
        {
            protected override object Call(object[] a) { return ColLength(a[0]); }
        }

        [SqliteFunction(Name = "__basetype", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FBaseType : ZrFunction
        {
            protected override object Call(object[] a)
            {
                string t = (str(a[0]) ?? "").ToLowerInvariant();
                int p = t.IndexOf('(');
                return (p >= 0 ? t.Substring(0, p) : t).Trim();
            }
        }

        [SqliteFunction(Name = "concat", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FConcat : ZrFunction
        {
            protected override object Call(object[] a) { return string.Concat(a.Select(x => isNull(x) ? "" : SqlValues.ToText(x))); }
        }

        [SqliteFunction(Name = "format", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FFormat : ZrFunction
        {
            protected override object Call(object[] a)
            {
                if (a.Length < 2 || isNull(a[0]) || isNull(a[1])) return DBNull.Value;
                string f = str(a[1]);
                // Without a culture argument this stub formats with the invariant culture, while
                // SQL Server's FORMAT uses the session's language.
                var culture = a.Length > 2 && !isNull(a[2]) ? new CultureInfo(str(a[2])) : CultureInfo.InvariantCulture;
                DateTime d;
                double n;
                // Text is read as a date or a number here, or else given back as it is. SQL
                // Server's FORMAT rejects a text first argument with an error.
                if (a[0] is string && Regex.IsMatch((string)a[0], @"^\d{4}-\d{2}-\d{2}") && SqlValues.TryParseDate((string)a[0], out d))
                    return d.ToString(f, culture);
                if (SqlValues.TryNumber(a[0], out n)) return n.ToString(f, culture);
                return str(a[0]);
            }
        }

        [SqliteFunction(Name = "user_name", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FUserName : ZrFunction
        {
            /// <summary>
            /// Always 'dbo' here, whatever the argument. SQL Server's USER_NAME gives the current
            /// user's name, or the name of the user id passed in.
            /// </summary>
            protected override object Call(object[] a) { return "dbo"; }
        }

        [SqliteFunction(Name = "suser_sname", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FSUserName : ZrFunction
        {
            /// <summary>
            /// Always 'sa' here, whatever the argument. SQL Server's SUSER_SNAME gives the caller's
            /// login name, or the login of the security id passed in.
            /// </summary>
            protected override object Call(object[] a) { return "sa"; }
        }

        [SqliteFunction(Name = "db_name", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FDbName : ZrFunction
        {
            /// <summary>
            /// Always the same name here, and any database id passed in is ignored, where SQL
            /// Server's DB_NAME looks the id up.
            /// </summary>
            protected override object Call(object[] a) { return "ObbeVik"; }
        }

        [SqliteFunction(Name = "host_name", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class FHostName : ZrFunction
        {
            protected override object Call(object[] a) { return Environment.MachineName; }
        }

        [SqliteFunction(Name = "error_message", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class FErrorMessage : ZrFunction
        {
            protected override object Call(object[] a) { return LastError ?? (object)DBNull.Value; }
        }

        [SqliteFunction(Name = "error_number", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class FErrorNumber : ZrFunction
        {
            /// <summary>
            /// Any error gives 50000 here, while SQL Server gives the number of the error actually
            /// raised.
            /// </summary>
            protected override object Call(object[] a) { return LastError == null ? (object)DBNull.Value : 50000L; }
        }

        [SqliteFunction(Name = "square", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FSquare : ZrFunction
        {
            protected override object Call(object[] a)
            {
                double d;
                // Text that is not a number gives NULL here, while SQL Server's SQUARE fails with
                // a conversion error.
                return SqlValues.TryNumber(a[0], out d) ? (object)(d * d) : DBNull.Value;
            }
        }

        [SqliteFunction(Name = "power", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class FPower : ZrFunction
        {
            protected override object Call(object[] a)
            {
                double x, y;
                // Text that is not a number gives NULL here, while SQL Server's POWER fails with a
                // conversion error.
                return SqlValues.TryNumber(a[0], out x) && SqlValues.TryNumber(a[1], out y) ? (object)Math.Pow(x, y) : DBNull.Value;
            }
        }

        [SqliteFunction(Name = "floor", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FFloor : ZrFunction
        {
            protected override object Call(object[] a)
            {
                double d;
                // Text that is not a number gives NULL here, where SQL Server fails to convert it.
                // The result is also always an integer, while SQL Server keeps the argument's
                // type.
                return SqlValues.TryNumber(a[0], out d) ? (object)(long)Math.Floor(d) : DBNull.Value;
            }
        }

        [SqliteFunction(Name = "ceiling", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FCeiling : ZrFunction
        {
            protected override object Call(object[] a)
            {
                double d;
                // As with floor, text that is not a number gives NULL instead of a conversion
                // error, and the result is always an integer rather than the argument's type.
                return SqlValues.TryNumber(a[0], out d) ? (object)(long)Math.Ceiling(d) : DBNull.Value;
            }
        }

        [SqliteFunction(Name = "str", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class FStr : ZrFunction
        {
            protected override object Call(object[] a)
            {
                double d;
                if (a.Length == 0 || !SqlValues.TryNumber(a[0], out d)) return DBNull.Value;
                int len = a.Length > 1 ? (int)lng(a[1]) : 10;
                int dec = a.Length > 2 ? (int)lng(a[2]) : 0;
                var s = Math.Round(d, dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture);
                return s.Length > len ? new string('*', len) : s.PadLeft(len);
            }
        }

        [SqliteFunction(Name = "ascii", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FAscii : ZrFunction
        {
            protected override object Call(object[] a)
            {
                var s = str(a[0]);
                return string.IsNullOrEmpty(s) ? (object)DBNull.Value : (long)s[0];
            }
        }

        [SqliteFunction(Name = "nchar", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class FNChar : ZrFunction
        {
            protected override object Call(object[] a) { return isNull(a[0]) ? (object)DBNull.Value : ((char)lng(a[0])).ToString(); }
        }

        #endregion
    }
}
