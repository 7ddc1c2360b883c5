// Stand-in for the application's web service: turns SQLite result rows into DataTables typed as
// SQL Server would give them (int as Int32, bit as Boolean, datetime as DateTime ...).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace ZrWebApiServer
{
    /// <summary>
    /// Reads SQLite results into DataTables.
    /// </summary>
    public static class ResultReader
    {
        /// <summary>
        /// The form the stand-in stores dates in (SqlValues.DateFormat); an expression column whose
        /// values all have it is read as DateTime. Text such as CONVERT(varchar, d, 120) stays text.
        /// </summary>
        private static readonly Regex dateText = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$");
        private static readonly Regex plainName = new Regex(@"^[\p{L}\p{N}_@#$]+$");

        /// <summary>
        /// The .NET type SQL Server's client gives for a declared column type, or null.
        /// </summary>
        public static Type TypeOf(string declared)
        {
            if (string.IsNullOrWhiteSpace(declared)) return null;
            string t = declared.Trim().ToLowerInvariant();
            int p = t.IndexOf('(');
            if (p >= 0) t = t.Substring(0, p).Trim();
            switch (t)
            {
                case "int":
                case "integer": return typeof(int);
                case "bigint": return typeof(long);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney": return typeof(decimal);
                case "float": return typeof(double);
                case "real": return typeof(float);
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                case "date":
                // A datetimeoffset column reads as DateTime in this stub, unlike SQL Server's
                // client, which gives DateTimeOffset and so keeps the offset.
                case "datetimeoffset": return typeof(DateTime);
                case "time": return typeof(TimeSpan);
                case "char":
                case "varchar":
                case "nchar":
                case "nvarchar":
                case "text":
                case "ntext":
                case "xml":
                case "sysname": return typeof(string);
                case "uniqueidentifier": return typeof(Guid);
                case "binary":
                case "varbinary":
                case "image":
                case "timestamp":
                case "rowversion": return typeof(byte[]);
                case "sql_variant": return typeof(object);
                default: return null;
            }
        }

        /// <summary>
        /// A column's value as SQLite stores it (long, double, string, byte[] or DBNull), with
        /// Mono's typed reading where it works.
        /// </summary>
        public static object Raw(SqliteDataReader r, int i)
        {
            if (r.IsDBNull(i)) return DBNull.Value;
            try
            {
                object v = r.GetValue(i);
                // A bit column holding the text 'True' (SQL Server turns that literal into 1 when it
                // is assigned): Mono reads any text there as false.
                if (v is bool && !(bool)v && "True".Equals(r.GetString(i), StringComparison.OrdinalIgnoreCase)) return true;
                return v;
            }
            catch (Exception)
            {
                try
                {
                    return r.GetString(i);
                }
                catch (Exception)
                {
                    try
                    {
                        return r.GetInt64(i);
                    }
                    catch (Exception)
                    {
                        return DBNull.Value;
                    }
                }
            }
        }

        public static DataTable Read(SqliteDataReader r)
        {
            var table = new DataTable("Table");
            int n = r.FieldCount;
            var declared = new Type[n];
            var names = new List<string>();
            for (int i = 0; i < n; i++)
            {
                string name = r.GetName(i) ?? "";
                // SQL Server gives no name to an expression without an alias; DataTable calls it ColumnN.
                if (name.Length == 0 || !plainName.IsMatch(name)) name = "";
                names.Add(name);
                string decl = null;
                try
                {
                    decl = r.GetDataTypeName(i);
                }
                catch (Exception)
                {
                }
                declared[i] = TypeOf(decl);
            }
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++) row[i] = Raw(r, i);
                rows.Add(row);
            }
            int unnamed = 0;
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < n; i++)
            {
                string name = names[i];
                if (name.Length == 0)
                {
                    do { name = "Column" + (++unnamed); } while (used.Contains(name));
                }
                string baseName = name;
                int k = 0;
                while (used.Contains(name)) name = baseName + (++k);
                used.Add(name);
                Type type = declared[i] ?? infer(rows, i);
                var values = new object[rows.Count];
                bool ok = true;
                for (int j = 0; j < rows.Count && ok; j++)
                {
                    object v;
                    ok = SqlValues.TryConvert(rows[j][i], type, out v);
                    values[j] = v;
                }
                if (!ok)
                {
                    type = infer(rows, i);
                    for (int j = 0; j < rows.Count; j++)
                    {
                        object v;
                        if (!SqlValues.TryConvert(rows[j][i], type, out v)) v = Convert.ToString(rows[j][i], CultureInfo.InvariantCulture);
                        values[j] = v;
                    }
                }
                table.Columns.Add(name, type);
                for (int j = 0; j < rows.Count; j++) rows[j][i] = values[j];
            }
            table.BeginLoadData();
            foreach (var row in rows) table.Rows.Add(row);
            table.EndLoadData();
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// The type of an expression column, from the values it holds.
        /// </summary>
        private static Type infer(List<object[]> rows, int i)
        {
            bool anyLong = false, anyDouble = false, anyString = false, anyBlob = false, allDates = true, anyOther = false;
            long min = 0, max = 0;
            Type other = null;
            foreach (var row in rows)
            {
                var v = row[i];
                if (v is DBNull || v == null) continue;
                if (v is long || v is int || v is short || v is byte)
                {
                    long l = Convert.ToInt64(v);
                    if (!anyLong) { min = l; max = l; }
                    min = Math.Min(min, l);
                    max = Math.Max(max, l);
                    anyLong = true;
                }
                else if (v is double || v is float || v is decimal) anyDouble = true;
                else if (v is string)
                {
                    anyString = true;
                    if (!dateText.IsMatch((string)v)) allDates = false;
                }
                else if (v is byte[]) anyBlob = true;
                else
                {
                    anyOther = true;
                    other = other == null || other == v.GetType() ? v.GetType() : typeof(object);
                }
            }
            if (anyOther && !anyLong && !anyDouble && !anyString && !anyBlob) return other;
            if (anyBlob && !anyLong && !anyDouble && !anyString) return typeof(byte[]);
            if (anyString)
            {
                if (!anyLong && !anyDouble && !anyBlob && !anyOther && allDates) return typeof(DateTime);
                return typeof(string);
            }
            if (anyDouble) return typeof(decimal);
            if (anyLong) return min >= int.MinValue && max <= int.MaxValue ? typeof(int) : typeof(long);
            if (anyOther) return typeof(object);
            return typeof(string);
        }
    }
}
