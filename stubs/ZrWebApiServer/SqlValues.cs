// Stand-in for the application's web service: value conversions between the program's SQL
// Server types and what SQLite stores (dates as text 'yyyy-MM-dd HH:mm:ss.fff').
using System;
using System.Globalization;
using System.Text;

namespace ZrWebApiServer
{
    /// <summary>
    /// Conversions of values for SQLite and back.
    /// </summary>
    public static class SqlValues
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private static readonly string[] dateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
            "yyyy/M/d H:mm:ss", "yyyy/M/d H:mm", "yyyy/M/d", "yyyy-M-d H:mm:ss", "yyyy-M-d H:mm", "yyyy-M-d",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy.M.d", "HH:mm:ss", "HH:mm"
        };

        /// <summary>
        /// A value to bind to SQLite: dates as text, booleans as 0/1, GUIDs as text.
        /// </summary>
        public static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is DateTimeOffset) return ((DateTimeOffset)v).DateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is Guid) return ((Guid)v).ToString("D").ToUpperInvariant();
            if (v is decimal) return (double)(decimal)v;
            if (v is TimeSpan) return ((TimeSpan)v).ToString();
            if (v is char) return v.ToString();
            if (v is int || v is short || v is byte || v is sbyte || v is ushort || v is uint) return Convert.ToInt64(v);
            return v;
        }

        public static bool TryParseDate(string s, out DateTime d)
        {
            s = s.Trim();
            if (s.Length == 0)
            {
                // SQL Server reads '' as 1900-01-01.
                d = new DateTime(1900, 1, 1);
                return true;
            }
            if (DateTime.TryParseExact(s, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        public static bool TryNumber(object v, out double d)
        {
            d = 0;
            if (v is long || v is int || v is double || v is decimal || v is float || v is short || v is byte)
            {
                d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                return true;
            }
            var s = v as string;
            return s != null && double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// Converts a SQLite value to the column's .NET type.
        /// </summary>
        public static bool TryConvert(object v, Type t, out object r)
        {
            r = DBNull.Value;
            if (v == null || v is DBNull) return true;
            if (t == typeof(object) || v.GetType() == t)
            {
                r = v;
                return true;
            }
            try
            {
                if (t == typeof(string))
                {
                    if (v is byte[]) r = Encoding.UTF8.GetString((byte[])v);
                    else if (v is DateTime) r = ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
                    else if (v is Guid) r = ((Guid)v).ToString("D").ToUpperInvariant();
                    else if (v is bool) r = (bool)v ? "1" : "0";
                    else r = Convert.ToString(v, CultureInfo.InvariantCulture);
                    return true;
                }
                if (t == typeof(DateTime))
                {
                    if (v is string)
                    {
                        DateTime d;
                        if (!TryParseDate((string)v, out d)) return false;
                        r = d;
                        return true;
                    }
                    return false;
                }
                if (t == typeof(bool))
                {
                    if (v is string)
                    {
                        var s = ((string)v).Trim();
                        if (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)) { r = true; return true; }
                        if (s == "0" || s.Equals("false", StringComparison.OrdinalIgnoreCase)) { r = false; return true; }
                        return false;
                    }
                    double d;
                    if (!TryNumber(v, out d)) return false;
                    r = d != 0;
                    return true;
                }
                if (t == typeof(Guid))
                {
                    if (v is byte[] && ((byte[])v).Length == 16) { r = new Guid((byte[])v); return true; }
                    Guid g;
                    if (v is string && Guid.TryParse((string)v, out g)) { r = g; return true; }
                    return false;
                }
                if (t == typeof(byte[]))
                {
                    if (v is string) { r = Encoding.UTF8.GetBytes((string)v); return true; }
                    return false;
                }
                if (t == typeof(TimeSpan))
                {
                    TimeSpan ts;
                    if (v is string && TimeSpan.TryParse((string)v, CultureInfo.InvariantCulture, out ts)) { r = ts; return true; }
                    return false;
                }
                if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte))
                {
                    if (v is bool) v = (bool)v ? 1L : 0L;
                    if (v is string)
                    {
                        long l;
                        if (!long.TryParse(((string)v).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return false;
                        v = l;
                    }
                    if (v is double || v is decimal || v is float)
                    {
                        double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                        if (d != Math.Truncate(d)) return false;
                    }
                    r = Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
                    return true;
                }
                if (t == typeof(decimal) || t == typeof(double) || t == typeof(float))
                {
                    if (v is bool) v = (bool)v ? 1L : 0L;
                    double d;
                    if (v is string)
                    {
                        decimal m;
                        if (t == typeof(decimal) && decimal.TryParse(((string)v).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out m)) { r = m; return true; }
                        if (!TryNumber(v, out d)) return false;
                        v = d;
                    }
                    if (t == typeof(decimal) && v is double)
                    {
                        // Shortest round-trip text keeps 0.1 as 0.1 rather than 0.1000000000000000055.
                        r = decimal.Parse(((double)v).ToString("R", CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture);
                        return true;
                    }
                    r = Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
                    return true;
                }
                r = Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                r = DBNull.Value;
                return false;
            }
        }

        /// <summary>
        /// Text of a value as the program reads a scalar (dates as yyyy-MM-dd HH:mm:ss.fff).
        /// </summary>
        public static string ToText(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? "True" : "False";
            if (v is Guid) return ((Guid)v).ToString("D").ToUpperInvariant();
            if (v is byte[]) return Convert.ToBase64String((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SQL Server's arithmetic for SET @x += ... and the "+" operator.
        /// </summary>
        public static object Arith(char op, object a, object b)
        {
            if (op == '+') return SqlFunctions.Add(a, b);
            if (op == '-') return SqlFunctions.Sub(a, b);
            if (a == null || a is DBNull || b == null || b is DBNull) return DBNull.Value;
            double x, y;
            if (!TryNumber(a, out x) || !TryNumber(b, out y))
                throw new SqlStandInException("Conversion failed when converting the value to a number.");
            bool ints = (a is long || a is int) && (b is long || b is int);
            switch (op)
            {
                case '-': return ints ? (object)(Convert.ToInt64(a) - Convert.ToInt64(b)) : x - y;
                // Integer operands are computed as 64-bit longs here, so an int product beyond the
                // int range comes back as a larger whole number, whereas SQL Server raises an
                // arithmetic overflow error for int * int.
                case '*': return ints ? (object)(Convert.ToInt64(a) * Convert.ToInt64(b)) : x * y;
                case '/':
                    if (y == 0) throw new SqlStandInException("Divide by zero error encountered.");
                    return ints ? (object)(Convert.ToInt64(a) / Convert.ToInt64(b)) : x / y;
                // Unlike "/", a zero divisor is not checked here. Integer operands throw .NET's
                // DivideByZeroException and float operands give NaN, whereas SQL Server raises its
                // "Divide by zero error encountered." for % just as for /.
                case '%': return ints ? (object)(Convert.ToInt64(a) % Convert.ToInt64(b)) : x % y;
                default: return SqlFunctions.Add(a, b);
            }
        }
    }
}
