/*
 * Builds the config keys for sample-file number generation by adding a fixed suffix to a sample
 * file name. It also loads that config for a name and FC. The result is served from ZrCache when
 * present; otherwise it is read from T_CK_SystemConfig's JSON value, falling back to a default
 * entity, and then cached.
 */
using System;
using System.Data;
using BRARITOR.SystemExtendFunction;

namespace BRARITOR.Sample.Helpers
{
    /// <summary>
    /// 样品相关
    /// </summary>
    public static class SampleFile
    {
        /// <summary>
        /// 调用样品文件生成配置项
        /// </summary>
        /// <param name="sampleFileName">样品文件名</param>
        /// <returns></returns>
        public static string TranConfigKey(string sampleFileName)
        {
            // Example: name "X" gives "X" followed by the suffix; GetSampleFileConfig uses this
            // same key when it queries the config table.
            return sampleFileName + ".生成配置";
        }

        /// <summary>
        /// 调用样品文件生成配置项
        /// </summary>
        /// <param name="sampleFileNames">样品文件名</param>
        /// <returns></returns>
        public static string[] TranConfigKeys(string[] sampleFileNames)
        {
            // The output array matches the input length and order, so an empty input gives an
            // empty array.
            string[] newConfigKeys = new string[sampleFileNames.Length];
            for (int i = 0; i < sampleFileNames.Length; i++)
            {
                newConfigKeys[i] = sampleFileNames[i] + ".生成配置";
            }
            return newConfigKeys;
        }

        /// <summary>
        /// 获取样品文件编号生成配置
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public static BRARITOR.Model.SampleFileConfigEntity GetSampleFileConfig(string name, string fc)
        {
            string key = name + fc;
            // The cache key joins name and fc with no separator, while the database lookup uses
            // them as separate columns.
            if (ZrCache.Helper.Exists(ZrCache.Domain.SampleFileConfig, key))
            {
                return ZrCache.Helper.Get(ZrCache.Domain.SampleFileConfig, key) as BRARITOR.Model.SampleFileConfigEntity;
            }
            else
            {
                BRARITOR.Model.SampleFileConfigEntity data;
                // When several live rows share the key, the one with the highest RowID is taken.
                const string sqlFormat = "SELECT TOP 1 ConfigValue FROM T_SYS_SystemConfig WHERE FC='{0}' AND IsDel=0 AND ConfigKey='{1}' ORDER BY RowID DESC";
                DataTable dtConfigValue = Runtime.SQLObbeVik.QueryTableWithArrayByte(string.Format(sqlFormat, toSqlValue(fc), toSqlValue(Helpers.SampleFile.TranConfigKey(name))));

                // No matching row is not an error; the default entity is used instead, and it is
                // cached like a loaded value.
                if (dtConfigValue.NotHasRows())
                {
                    data = BRARITOR.Model.SampleFileConfigEntityInstance.GetDefault();
                }
                else
                {
                    data = Newtonsoft.Json.JsonConvert.DeserializeObject<BRARITOR.Model.SampleFileConfigEntity>(dtConfigValue.Rows[0]["ConfigValue"].ToString());
                }
                // The entity is cached whether it was loaded or defaulted, so later calls with the
                // same name and fc skip the query until the cache entry is gone.
                ZrCache.Helper.Set(ZrCache.Domain.SampleFileConfig, key, data, 1800);
                return data;
            }

        }

        /// <summary>
        /// 转义 SQL 字符串值中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string toSqlValue(string value)
        {
            // Each single quote is doubled so the value stays inside the quoted SQL literal; null
            // is passed through, and string.Format writes it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
