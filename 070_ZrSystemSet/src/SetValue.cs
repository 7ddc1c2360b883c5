/*
 * Writes configuration values for a plant. For each key it checks whether a row already exists and
 * builds either an UPDATE or an INSERT statement.
 */
using System;
using System.Collections.Generic;
using static BRARITOR.Runtime;

namespace ZrSystemSet
{
    /// <summary>
    /// 更新配置数值
    /// </summary>
    public class SetValue
    {
        /// <summary>
        /// 批量更新配置
        /// </summary>
        public bool Set(Dictionary<string, string> dict,string fc)
        {
            List<string> list = new List<string>();
            foreach (var item in dict)
            {
                list.Add(getSQL(item.Key, item.Value, fc));
            }
            // Existence is checked while the statements are built, before the transaction runs.
            // Success means the transaction call returned the number of statements, e.g. 3 for a
            // three-entry dictionary.
            return SQLObbeVik.ExecuteSqlTran(list) == list.Count;
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="fc">分厂</param>
        public bool Set(string key, string value ,string fc)
        {
            // Succeeds only when ExecuteSql returns 1.
            return SQLObbeVik.ExecuteSql(getSQL(key, value, fc)) == 1;
        }

        private static string escape(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        private string getSQL(string key, string value, string fc)
        {
            Func<bool> checkDataExist = () =>
            {
                // There is no IsDel filter, so a row marked deleted counts as existing and the
                // UPDATE sets IsDel back to 0.
                object obj = SQLObbeVik.GetSingle(string.Format("SELECT [ConfigValue] FROM [T_SYS_SystemConfig] WHERE [ConfigKey]='{0}' AND FC='{1}'", escape(key),escape(fc)));
                return obj == null ? false : true;
            };

            bool isUpdateRecord = checkDataExist();
            if (isUpdateRecord)
            {
                return string.Format("UPDATE T_SYS_SystemConfig SET IsDel=0,[ConfigValue]='{0}' WHERE [ConfigKey]='{1}' AND FC='{2}'", escape(value), escape(key),escape(fc));
            }
            else
            {
                // The INSERT sets FC, so a new row carries the plant given in fc.
                return string.Format("INSERT INTO T_SYS_SystemConfig([ConfigKey], [ConfigValue], FC)VALUES('{0}','{1}','{2}')", escape(key), escape(value), escape(fc));
            }
        }
    }
}
