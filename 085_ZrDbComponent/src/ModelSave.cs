/*
 * Turns entities into SQL Server INSERT or UPDATE text. It reflects over the public properties of
 * T and formats each value as a literal. SaveForSQL builds one statement per entity and picks
 * INSERT or UPDATE from IsAdd. Save then does one of two things: it runs a single insert with
 * SCOPE_IDENTITY to get the new key, or it runs every statement in one ExecuteSqlTran call.
 * modelSaveInfo must be set before either method is used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ZrDbComponent
{
    /// <summary>
    /// 按 ModelSaveInfo 把实体保存到表：生成 INSERT/UPDATE 语句，或直接执行。
    /// 字段取实体的公共属性（简单类型），属性名即列名。
    /// 值按原样写进 SQL 文本：含单引号的值由调用方先转义（如 Replace("'", "''")）。
    /// </summary>
    public class ModelSave<T>
    {
        public ModelSaveInfo<T> modelSaveInfo { get; set; }

        /// <summary>
        /// 保存并执行。新增一行且 NoReturnIDForAddOneRow 为 false 时，新 ID 写回实体并作为 Item2 返回；
        /// 失败时 Item2 为原因。
        /// </summary>
        public Tuple<bool, string> Save()
        {
            var sqls = SaveForSQL();
            if (!sqls.Item1) return new Tuple<bool, string>(false, sqls.Item2);
            try
            {
                var info = modelSaveInfo;
                // The identity branch applies only to a single Model. SaveForSQL turned that Model
                // into exactly one statement, so Item3[0] is the whole batch.
                if (info.IsAdd && info.Model != null && !info.NoReturnIDForAddOneRow)
                {
                    // SCOPE_IDENTITY in the same batch returns the identity created by that
                    // INSERT. For a table without an identity column it is NULL, which gives an
                    // empty id that setKey ignores.
                    object id = BRARITOR.Runtime.SQLObbeVik.GetSingle(sqls.Item3[0] + ";SELECT SCOPE_IDENTITY()");
                    string newId = id == null || id == DBNull.Value ? "" : id.ToString();
                    setKey(info.Model, newId);
                    return new Tuple<bool, string>(true, newId);
                }
                int i = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(sqls.Item3);
                // A result of zero or less is treated as nothing saved.
                return i > 0 ? new Tuple<bool, string>(true, "") : new Tuple<bool, string>(false, "保存失败，没有数据被保存。");
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, ex.Message);
            }
        }

        /// <summary>
        /// 只生成保存语句（Model 一条，listModel 每行一条），不执行
        /// </summary>
        public Tuple<bool, string, List<string>> SaveForSQL()
        {
            var info = modelSaveInfo;
            var list = new List<string>();
            if (info == null || string.IsNullOrWhiteSpace(info.Table))
                return new Tuple<bool, string, List<string>>(false, "没有设置保存的表。", list);
            // Model wins over listModel; when both are set, listModel is ignored.
            var models = info.Model != null ? new List<T> { info.Model } : info.listModel ?? new List<T>();
            if (models.Count == 0)
                return new Tuple<bool, string, List<string>>(false, "没有要保存的数据。", list);
            try
            {
                foreach (var model in models)
                {
                    list.Add(info.IsAdd ? getInsertSQL(model) : getUpdateSQL(model, info.DictTableKeyValue));
                }
            }
            catch (Exception ex)
            {
                // One failing entity throws away every statement, so the result is all or nothing.
                // A null entry in listModel also fails here, because reading its properties
                // throws.
                return new Tuple<bool, string, List<string>>(false, ex.Message, new List<string>());
            }
            return new Tuple<bool, string, List<string>>(true, "", list);
        }

        /// <summary>
        /// 新增语句（值为空的字段不写，由表的默认值填）
        /// </summary>
        public string getInsertSQL(T model)
        {
            // Only SQL NULL is dropped; a string whose text is NULL still becomes N'NULL'. E.g.
            // Name "A", Age 3 and a null OutDateTime give INSERT INTO T ([Name],[Age]) VALUES
            // (N'A',3).
            var fields = getFields(model).Where(f => f.Value != "NULL").ToList();
            if (fields.Count == 0) throw new Exception("没有要保存的字段。");
            return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", modelSaveInfo.Table,
                string.Join(",", fields.Select(f => "[" + f.Key + "]")), string.Join(",", fields.Select(f => f.Value)));
        }

        /// <summary>
        /// 修改语句：条件为 dictTableKeyValue（为空时 KeyField = KeyValue，KeyValue 为空时取实体的 KeyField 属性）
        /// </summary>
        public string getUpdateSQL(T model, Dictionary<string, string> dictTableKeyValue)
        {
            var where = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (dictTableKeyValue != null && dictTableKeyValue.Count > 0)
            {
                // Keys are compared ignoring case, so RowID and rowid in the dictionary collapse
                // into one condition.
                foreach (var kv in dictTableKeyValue) where[kv.Key] = kv.Value;
            }
            else if (!string.IsNullOrWhiteSpace(modelSaveInfo.KeyField))
            {
                string keyValue = modelSaveInfo.KeyValue;
                // With a single Model, a set KeyValue is used as is. In list mode, each entity's
                // own KeyField property supplies its key, and KeyValue is used only if that
                // property does not exist.
                if (string.IsNullOrEmpty(keyValue) || modelSaveInfo.Model == null)
                {
                    var p = getProperty(modelSaveInfo.KeyField);
                    keyValue = p == null ? keyValue : p.GetValue(model, null)?.ToString();
                }
                if (!string.IsNullOrEmpty(keyValue)) where[modelSaveInfo.KeyField] = keyValue;
            }
            // An update with no condition is refused, so it can never touch every row.
            if (where.Count == 0) throw new Exception("没有设置修改条件。");
            // 条件字段不再修改
            var fields = getFields(model).Where(f => !where.ContainsKey(f.Key)).ToList();
            if (fields.Count == 0) throw new Exception("没有要保存的字段。");
            // Null properties are written as =NULL here, unlike in the insert, so any column that
            // must keep its value has to be excluded through listField. Condition values are
            // always sent as N'...' text, e.g. [RowID]=N'5'.
            return string.Format("UPDATE {0} SET {1} WHERE {2}", modelSaveInfo.Table,
                string.Join(",", fields.Select(f => "[" + f.Key + "]=" + f.Value)),
                string.Join(" AND ", where.Select(w => "[" + w.Key + "]=N'" + w.Value + "'")));
        }

        /// <summary>
        /// 要保存的字段（列名-SQL 值）
        /// </summary>
        private List<KeyValuePair<string, string>> getFields(T model)
        {
            var names = new HashSet<string>(modelSaveInfo.listField ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
            var result = new List<KeyValuePair<string, string>>();
            foreach (var p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0) continue;
                // When listFieldNoContain is false, listField is the set of properties to keep, so
                // an empty list keeps none and both statement builders throw. When it is true,
                // listField names the properties to leave out. Names are matched ignoring case.
                if (names.Contains(p.Name) == modelSaveInfo.listFieldNoContain) continue;
                string value;
                // Properties of types that toSqlValue does not handle, such as classes or
                // collections, are left out.
                if (!toSqlValue(p.PropertyType, p.GetValue(model, null), out value)) continue;
                result.Add(new KeyValuePair<string, string>(p.Name, value));
            }
            return result;
        }

        /// <summary>
        /// 属性值写成 SQL Server 常量；不是列类型的属性返回 false
        /// </summary>
        private static bool toSqlValue(Type type, object value, out string sql)
        {
            // Nullable types are unwrapped, so int? is formatted like int; a null value of any
            // handled type stays NULL.
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            sql = "NULL";
            if (t == typeof(string) || t == typeof(char))
            {
                if (value != null) sql = "N'" + value + "'";
                return true;
            }
            if (t == typeof(bool))
            {
                if (value != null) sql = (bool)value ? "1" : "0";
                return true;
            }
            if (t == typeof(DateTime))
            {
                // 未赋值的日期（DateTime.MinValue）按空值保存
                if (value != null && (DateTime)value != DateTime.MinValue) sql = "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
                return true;
            }
            if (t == typeof(Guid))
            {
                if (value != null) sql = "'" + value + "'";
                return true;
            }
            if (t == typeof(byte[]))
            {
                // Bytes become a hex literal: {1, 255} gives 0x01FF.
                if (value != null) sql = "0x" + BitConverter.ToString((byte[])value).Replace("-", "");
                return true;
            }
            if (t.IsEnum)
            {
                if (value != null) sql = Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
                return true;
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                // The invariant culture keeps a dot as the decimal separator, so 1.5 is written as
                // 1.5 whatever the machine's culture.
                if (value != null) sql = ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }

        private static PropertyInfo getProperty(string name)
        {
            return typeof(T).GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>
        /// 新 ID 写回实体的 KeyField 属性（默认 RowID）
        /// </summary>
        private void setKey(T model, string id)
        {
            if (string.IsNullOrEmpty(id)) return;
            var p = getProperty(string.IsNullOrWhiteSpace(modelSaveInfo.KeyField) ? "RowID" : modelSaveInfo.KeyField);
            if (p == null || !p.CanWrite) return;
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            // The id arrives as text. Numeric keys go through decimal.Parse because SCOPE_IDENTITY
            // yields a decimal, so "15" becomes int 15. Key types other than string and numbers
            // are left unchanged.
            if (t == typeof(string)) p.SetValue(model, id, null);
            else if (t.IsPrimitive || t == typeof(decimal)) p.SetValue(model, Convert.ChangeType(decimal.Parse(id, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture), null);
        }
    }
}
