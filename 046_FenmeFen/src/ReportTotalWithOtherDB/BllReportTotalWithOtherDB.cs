/*
 * Reads the enabled, non-deleted site configurations for one FC, ordered by name, and turns each
 * row into a SiteInfo carrying the name, web API address, credentials and URL classification.
 */
using System.Collections.Generic;
using System.Data;
using BRARITOR.Model;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace FenmeFen.ReportTotalWithOtherDB
{
    /// <summary>
    /// 其他站点（数据库）的报告汇总：站点取自 T_RP_TrustReportData_OtherDB_Config（TalriDex V2018071703 建立）
    /// </summary>
    public class BllReportTotalWithOtherDB
    {
        /// <summary>
        /// 启用的站点，按名称排序；没有时返回 null
        /// </summary>
        public List<SiteInfo> GetAllSite(string fc)
        {
            // A null fc is treated as empty, and single quotes are doubled before the value is
            // placed in the SQL literal.
            var dtb = SQLObbeVik.QueryTable("SELECT Name,WebApiURL,UserCode,UserPassword,UrlClassify FROM T_RP_TrustReportData_OtherDB_Config WHERE IsDel=0 AND Status=1 AND FC='" + (fc ?? string.Empty).Replace("'", "''") + "' ORDER BY Name");
            // Callers get null instead of an empty list when no site matches, so they must check
            // for null before iterating.
            if (dtb == null || dtb.Rows.Count == 0) return null;
            List<SiteInfo> list = new List<SiteInfo>();
            foreach (DataRow dr in dtb.Rows)
            {
                list.Add(new SiteInfo()
                {
                    Name = dr["Name"].ToString(),
                    WebApiUrl = dr["WebApiURL"].ToString(),
                    UserCode = dr["UserCode"].ToString(),
                    PWD = dr["UserPassword"].ToString(),
                    UrlClassify = (UrlClassifyEnum)dr["UrlClassify"].ObjectToInt()
                });
            }
            return list;
        }
    }
}
