/*
 * Reads configuration values from T_SYS_SystemConfig, skipping rows with IsDel set, either with a
 * query per call or from a DataTable loaded earlier by GetAll. The string and bool overloads
 * funnel into Get(string, string, DataTable, string) or getValueFromDataTable: a null table means
 * a database read and a non-null table means a lookup in memory. Overloads without an fc argument
 * use ApplicationData.FC1. The list forms fetch many keys in one query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static BRARITOR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace ZrSystemSet
{
    /// <summary>
    /// 根据配置名称ConfigKey获取配置的ConfigValue
    /// </summary>
    public static class GetValue
    {

        /// <summary>
        /// 获取一个存放所有配置数据的Table
        /// </summary>
        public static DataTable GetAll(string fc)
        {
            // Holds only ConfigKey and ConfigValue, the two columns getValueFromDataTable reads
            // when this table is passed to the DataTable overloads.
            return SQLObbeVik.QueryTable(string.Format("SELECT ConfigKey,ConfigValue FROM T_SYS_SystemConfig WHERE IsDel=0 AND FC='{0}'",escape(fc)));
        }

        /// <summary>
        /// 从数据库获取配置值，返回字符型
        /// </summary>
        public static string Get(string key)
        {
            return Get(key, null, null, ZrApplicationMap.ApplicationData.FC1);
        }
        /// <summary>
        /// 通过枚举值获取,返回空字符串如果空
        /// </summary>
        public static string Get(ConfigKey key)
        {
            return Get(key.ToString());
        }
        /// <summary>
        /// 通过枚举值获取,返回默认值如果不存在
        /// </summary>
        public static string Get(ConfigKey key, string default_value, DataTable dt)
        {
            // Reads only from dt and never queries the database.
            return getValueFromDataTable(key.ToString(), default_value, dt);
        }
        /// <summary>
        /// 全部用的是GetValue的Get方法
        /// </summary>
        public static string Get(ConfigKey key, string default_value = null, DataTable dt = null, string fc = null)
        {
            return Get(key.ToString(), default_value, dt, fc);
        }
        public static string Get(string key, string default_value, DataTable dt, string fc)
        {
            if (dt == null)
            {
                string str =  BRARITOR.SystemExtendFunction.Extend.ObjectToString(SQLObbeVik.GetSingle(string.Format("SELECT ConfigValue FROM T_SYS_SystemConfig WHERE IsDel=0 AND ConfigKey='{0}' AND FC='{1}'", escape(key),escape(fc))));
                // An empty or missing value falls back to default_value, and an empty or null
                // default becomes "": with no row and a null default the result is "", and with
                // default "5" it is "5".
                return string.IsNullOrEmpty(str) ? string.IsNullOrEmpty(default_value)?"":default_value : str.ToString();
            }
            else
            {
                return getValueFromDataTable(key, default_value, dt);
            }
        }
        private static string getValueFromDataTable(string k, string default_value, DataTable dt)
        {
            DataRow[] rows = dt.Select(string.Format("ConfigKey='{0}'", k));
            // Only the first matching row counts; a missing key returns default_value as passed,
            // which may be null, unlike the database path.
            if (rows == null || rows.Length == 0) return default_value;
            return rows[0]["ConfigValue"].ToString();
        }
        private static string escape(string s)
        {
            // Doubles each single quote so the text stays one SQL string literal, e.g. O'Neil
            // becomes O''Neil; a null stays null and string.Format renders it as an empty literal.
            return s == null ? null : s.Replace("'", "''");
        }
        public static bool GetBool(ConfigKey key)
        {
            // Goes through the four-argument overload, so this is a database read for FC1; with no
            // row the default "0" gives false.
            return GetBool(key, false, null, ZrApplicationMap.ApplicationData.FC1);
        }
        public static bool GetBool(ConfigKey key, DataTable dt)
        {
            // Calls the three-argument overload, which does not query the database, so a null dt
            // always gives false.
            return GetBool(key, false, dt);
        }
        public static bool GetBool(ConfigKey key, bool default_value)
        {
            // Resolves to Get(ConfigKey), a database read for FC1; empty text returns
            // default_value, otherwise Extend.ToBool decides.
            string value = Get(key);
            if (string.IsNullOrEmpty(value)) return default_value;
            return BRARITOR.SystemExtendFunction.Extend.ToBool(value);
        }
        public static bool GetBool(ConfigKey key, bool default_value, DataTable dt)
        {
            string target = null;
            if (dt == null)
            {
                return default_value;
            }
            else
            {
                // The default is passed as "1" or "0" so that a missing key converts back through
                // ToBool; an empty stored value falls back to default_value instead.
                target = getValueFromDataTable(key.ToString(), default_value ? "1" : "0", dt);
                return string.IsNullOrEmpty(target) ? default_value : BRARITOR.SystemExtendFunction.Extend.ToBool(target);
            }
        }
        public static bool GetBool(ConfigKey key, bool default_value, DataTable dt, string fc)
        {
            return GetBool(key.ToString(), default_value, dt, fc);
        }
        public static bool GetBool(string key, bool default_value, DataTable dt, string fc)
        {
            string target = null;
            if (dt == null)
            {
                // dt is null here, so this is a database read with the default passed as "1" or
                // "0".
                target = Get(key, default_value ? "1" : "0", dt, fc);
            }
            else
            {
                target = getValueFromDataTable(key.ToString(), default_value ? "1" : "0", dt);
            }
            return string.IsNullOrEmpty(target) ? default_value : BRARITOR.SystemExtendFunction.Extend.ToBool(target);
        }
        public static bool GetBool(ConfigKey key, DataTable dt, string fc)
        {
            return GetBool(key, false, dt,fc);
        }
        public static T_SYS_SystemConfig GetSystemConfig(string key,string fc)
        {
            // TOP 1 picks one row when several match. RowID, IsDel, CreateDateTime and mImgbyte
            // keep their defaults, and null is returned when no live row exists.
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(string.Format("SELECT TOP 1 * FROM T_SYS_SystemConfig WHERE IsDel=0 AND ConfigKey='{0}' AND FC='{1}'", escape(key), escape(fc)));
            if (Extend.NotHasRows(dt)) return null;
            return new T_SYS_SystemConfig
            {
                ConfigKey = dt.Rows[0]["ConfigKey"].ToString(),
                ConfigValue = dt.Rows[0]["ConfigValue"].ToString(),
                Tag = dt.Rows[0]["Tag"].ToString(),
                Classify = Extend.ObjectToByte(dt.Rows[0]["Classify"]),
                Remark = dt.Rows[0]["Remark"].ToString(),
                FC = dt.Rows[0]["FC"].ToString(),
                Hide=Extend.ObjectToBool(dt.Rows[0]["Hide"])
            };
        }
        /// <summary>
        /// 根据ConfigKey 返回 configValue
        /// </summary>
        public static List<string> Get(List<ConfigKey> listKey, string fc)
        {
            List<string> list = new List<string>();
            foreach(ConfigKey k in listKey)
            {
                // list.Count is read before Add, so keys get Seq 0, 1, 2 in order: for [A, B] the
                // parts are SELECT 'A' AS ConfigKey, 0 AS Seq and SELECT 'B' AS ConfigKey, 1 AS
                // Seq, joined by UNION ALL.
                list.Add(string.Format("SELECT '{0}' AS ConfigKey, {1} AS Seq", k.ToString(), list.Count));
            }
            // RIGHT JOIN keeps one row per requested key and ORDER BY b.Seq keeps their order, so the
            // list has the same length and order as listKey and a missing setting shows as null.
            string sql = string.Format("{0} ({1}) {2}", 
               "SELECT t.ConfigValue FROM T_SYS_SystemConfig t  RIGHT JOIN ", 
                string.Join(" UNION ALL ", list),
                "AS b ON b.ConfigKey=t.ConfigKey AND t.IsDel=0 AND t.FC='"+escape(fc)+"' ORDER BY b.Seq");
            List<string> result= SQLObbeVik.QueryTable(sql).AsEnumerable().Select(d => d.Field<string>("ConfigValue")).ToList();
            return result;
        }
        /// <summary>
        /// 根据ConfigKey 返回 configValue
        /// </summary>
        public static List<string> GetNoFC(List<ConfigKey> listKey)
        {
            List<string> list = new List<string>();
            foreach (ConfigKey k in listKey)
            {
                // Numbered as in Get(List<ConfigKey>, string), but the join has no FC condition.
                list.Add(string.Format("SELECT '{0}' AS ConfigKey, {1} AS Seq", k.ToString(), list.Count));
            }
            // A key set for several companies gives one value, the greatest, so the list keeps the
            // length and order of listKey.
            string sql = string.Format("{0} ({1}) {2}",
                "SELECT MAX(t.ConfigValue) AS ConfigValue FROM T_SYS_SystemConfig t  RIGHT JOIN ",
                 string.Join(" UNION ALL ", list),

                "AS b ON b.ConfigKey=t.ConfigKey AND t.IsDel=0 GROUP BY b.Seq ORDER BY b.Seq");
            // MAX compares the values as text, so across plants "9" wins over "10"; a key with no
            // row gives null.
            List<string> result = SQLObbeVik.QueryTable(sql).AsEnumerable().Select(d => d.Field<string>("ConfigValue")).ToList();
            return result;
        }
    }
}
