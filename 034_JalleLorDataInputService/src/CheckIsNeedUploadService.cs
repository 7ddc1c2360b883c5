/*
 * Decides whether a category requires regulatory upload by looking it up in a set of category
 * names. The set comes from a comma-separated system configuration value, optionally narrowed by
 * FC and SC. The built-in two-entry default set is used instead when Runtime.InitParam.Is2 is set,
 * or when no configured names are found. Query failures are logged and treated the same as having
 * no configuration.
 */
using System;
using System.Collections.Generic;

using ObbeVik.Infrastructure.Extend;
using ObbeVik.Infrastructure;

namespace JalleLor.DataInputService
{
    /// <summary>
    /// 2022年9月20日 09:58:35 检查是否需要监管数据上传
    /// </summary>
    public class CheckIsNeedUploadService
    {
        /// <summary>
        /// Built-in fallback set. Only the keys matter; the bool values are markers. Lookups use
        /// the default comparer, so matching is exact and case-sensitive.
        /// </summary>
        private static Dictionary<string, bool> upCompactTypeDefault = new Dictionary<string, bool>() {
            { "房建与市政工程检测", true},
            { "预拌混凝土原材料检测", true},
        };

        /// <summary>
        /// 检测是否需要监管码上报
        /// </summary>
        public bool IsNeed(CheckIsNeedUploadParams cp)
        {
            // With Is2 set the database is never consulted.
            if (Runtime.InitParam.Is2)
            {
                return upCompactTypeDefault.ContainsKey(cp.CompactType);
            }
            var upCompactTypeUser = getUpCompactTypeUser(cp);
            // An empty configured set counts as absent, so a blank ConfigValue falls back to the
            // defaults instead of disabling uploads. A null CompactType makes ContainsKey throw
            // ArgumentNullException.
            if (upCompactTypeUser == null || upCompactTypeUser.Count == 0)
                return upCompactTypeDefault.ContainsKey(cp.CompactType);
            return upCompactTypeUser.ContainsKey(cp.CompactType);
        }

        private Dictionary<string, bool> getUpCompactTypeUser(CheckIsNeedUploadParams cp)
        {
            string sql = @"SELECT TOP 1 ConfigValue FROM T_SYS_SystemConfig WHERE ConfigKey='福建省监管检测类别' AND IsDel=0";
            // FC and SC conditions are added only when non-blank, so an omitted filter matches any
            // row. With no ORDER BY, TOP 1 takes whichever matching row the server returns first.
            if (cp.FC.IsNotBlank())
            {
                sql += " AND FC='" + cp.FC.Replace("'", "''") + "'";
            }
            if (cp.SC.IsNotBlank())
            {
                sql += " AND SC='" + cp.SC.Replace("'", "''") + "'";
            }

            System.Data.DataTable dt = null;
            try
            {
                dt = Runtime.InitParam.QueryTable(sql);
                if (dt.NotHasRows())
                    return null;
            }
            catch (Exception ex)
            {
                // The exception is logged without a temp file, and null makes IsNeed fall back to
                // the defaults.
                LogService.WriteException(ObbeVik.Infrastructure.Enums.MarkEnum.QueryFJCheckKindsError, "QueryFJCheckKinds", ex, null, false);
                return null;
            }
            finally
            {
                // The finally block runs on every exit, including both early returns, so the SQL
                // and the table are always logged. The table is null if the query threw.
                LogService.WriteAllText(ObbeVik.Infrastructure.Enums.MarkEnum.QueryFJCheckKinds, "QueryFJCheckKinds", sql);
                LogService.WriteObject(ObbeVik.Infrastructure.Enums.MarkEnum.QueryFJCheckKinds, "QueryFJCheckKinds", dt);
            }

            var dc = new Dictionary<string, bool>();
            var configValue = dt.Rows[0][0].CastTo<string>();
            if (configValue.IsNotBlank())
            {
                var configVals = configValue.SplitComma();
                if (configVals.HasItem())
                {
                    foreach (var s in configVals)
                    {
                        // Repeated names are skipped because Dictionary.Add throws on an existing
                        // key.
                        if (dc.ContainsKey(s))
                        {
                            continue;
                        }
                        dc.Add(s, true);
                    }
                }
            }
            return dc;
        }

    }
}
