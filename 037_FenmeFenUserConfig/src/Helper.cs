/*
 * Static lookups of saved query layouts. The two GetCustomQueryWhere methods return single- or
 * multi-table column header definitions from ZrCache, and load them through BllFenmeFenUserConfig
 * only when the cache misses. GetCustomQueryWhereOrderBy reads a pair of ORDER BY clauses stored
 * under the classify name plus 排序, fills blanks with per-classify defaults, and caches the pair.
 */
using System.Collections.Generic;
using BRARITOR.Base.SystemInfo;
using ZR.ExternalSystemInterface;
using ZR.ExternalSystemInterface.ColumnPoperty;
using ZR.ExternalSystemInterface.DomainModel;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.SystemInfo.bratalinEnum;

namespace FenmeFenUserConfig
{
    public class Helper
    {
        /// <summary>
        /// 查询查找定义
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="classify"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public static ColumnHeaders GetCustomQueryWhere(string zrCode, string classify, string fc)
        {
            // The cache key is zrCode + classify + fc, so each fc is cached separately.
            ColumnHeaders columnHeaders = ZrCache.Helper.Get<ColumnHeaders>(ZrCache.Domain.CommonDataModel, zrCode + classify + fc, () => BllFenmeFenUserConfig.GetColumnHeader(zrCode, classify, fc));
            return columnHeaders;
        }

        /// <summary>
        /// 查询查找定义
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="classify"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public static List<ColumnHeader_Multi> GetCustomQueryWhere_Multi(string zrCode, string classify, string fc)
        {
            // The key holds fc and a suffix distinct from GetCustomQueryWhere in the same cache
            // domain, so each fc and the single- and multi-table results are kept in separate entries.
            List<ColumnHeader_Multi> columnHeaders = ZrCache.Helper.Get<List<ColumnHeader_Multi>>(ZrCache.Domain.CommonDataModel, zrCode + classify + fc + "_Multi", () => BllFenmeFenUserConfig.GetColumnHeader_Multi(zrCode, classify, fc));
            return columnHeaders;
        }

        /// <summary>
        /// 查询查找定义
        /// </summary>
        /// <param name="classify"></param>
        /// <param name="fc"></param>
        /// <param name="isCache"></param>
        /// <returns></returns>
        public static string[] GetCustomQueryWhereOrderBy(string classify, string fc, bool isCache)
        {
            // Ordering is stored under its own classify and always under zrCode ALL, so it is
            // shared across codes; for example, classify 校审批 is looked up as 校审批排序.
            string new_classify = classify + "排序";
            string new_zrCode = "ALL";
            string cacheKey = new_zrCode + new_classify + fc;

            // With isCache false the cached copy is ignored, but the freshly read result still
            // replaces it at the end.
            if (isCache && ZrCache.Helper.Exists(ZrCache.Domain.CommonTable, cacheKey))
            {
                return ZrCache.Helper.Get(ZrCache.Domain.CommonTable, cacheKey) as string[];
            }

            // Single quotes in classify and fc are doubled, and a null fc is treated as empty
            // before either goes into the SQL text.
            string sql = string.Format("SELECT ColumnsArray FROM T_SYS_CustomQueryWhere WHERE IsDel=0 AND zrCode='{0}' AND Classify='{1}' AND FC='{2}'", new_zrCode, new_classify.Replace("'", "''"), (fc ?? "").Replace("'", "''"));
            string[] retV = null;

            string columnsString = BRARITOR.Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
            if (columnsString.IsNotBlank())
            {
                // A non-blank stored value is split into clauses; the defaults below give index 0
                // bare column names and index 1 table-qualified names.
                string[] sqls = columnsString.SplitCaesura();
                if (sqls.HasItem()) retV = sqls;
            }
            // No stored row, or nothing after splitting, yields two blanks so both defaults below
            // apply; classify 校审批 then returns ORDER BY 样品编号 and an empty second clause.
            if (retV == null) retV = new string[] { "", "" };
            if (retV[0].IsBlank())
            {
                if (classify == "待试验列表"
                    || classify == "校审批")
                    retV[0] = "ORDER BY 样品编号";
                else if (classify == QueryTypeEnum.入库委托书.ToString())
                    retV[0] = "ORDER BY CreateDateTime DESC";
                else
                    retV[0] = "ORDER BY SampleID DESC";
            }
            // Only the second clause is checked for length, because a stored value that splits
            // into a single item has no index 1.
            if (retV.Length > 1 && retV[1].IsBlank())
            {
                if (classify == "待试验列表"
                    || classify == "校审批")
                    retV[1] = "";
                else if (classify == QueryTypeEnum.入库委托书.ToString())
                    retV[1] = "ORDER BY T_CK_TrustReportInfo.CreateDateTime DESC";
                else
                    retV[1] = "ORDER BY T_CK_CheckCommonInfo.SampleID DESC";
            }
            // The result is cached under the same key checked above, with 1800 passed as its
            // lifetime.
            ZrCache.Helper.Set(ZrCache.Domain.CommonTable, cacheKey, retV, 1800);
            return retV;
        }

    }
}
