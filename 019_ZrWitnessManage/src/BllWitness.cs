/*
 * Builds the SQL text and save descriptors for the T_SYS_Witness table: a paging query, inserts,
 * field-limited updates, soft deletes and a duplicate-number check. Every text value put into
 * hand-built SQL first goes through SqlText. Each save method fills a ModelSaveInfo, passes it to
 * a new ModelSave and keeps only the success flag of the (success, message) result. Rows with
 * IsDel set stay in the table but are left out of both the paging filter and the existence check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZR.Runtime;
using ZrDbComponent;
using ZrApplicationMap;
namespace ZrWitnessManage
{
    public class BllWitness
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public ZrDbComponent.PageInfo GetPageInfo(string UserType, string SearchKey, string fc)
        {
            PageInfo pageInfo = new PageInfo();
            pageInfo.OrderByFields = " order by RowID desc";
            pageInfo.SelectFields = "*";
            pageInfo.TableName = "T_SYS_Witness";
            // A null fc concatenates as an empty string, giving FC=''; deleted rows are always
            // excluded.
            pageInfo.Where = " where IsDel=0 AND FC='" + SqlText(fc) + "'";
            // A null or empty UserType adds no type filter. The same holds for SearchKey below,
            // which otherwise matches as a substring of the number, name or unit.
            if (!string.IsNullOrEmpty(UserType))
            {
                pageInfo.Where += string.Format(" and UserType='{0}' ", SqlText(UserType));
            }
            if (!string.IsNullOrEmpty(SearchKey))
            {
                pageInfo.Where += string.Format(@" and (WitnessNO like '%{0}%' or
                 WitnessName like '%{0}%' or WitnessUnit like'%{0}%')", SqlText(SearchKey));
            }
            return pageInfo;
        }

        public bool AddWitness(T_SYS_Witness model)
        {
            // Set here so a new row is never created already deleted; only the eight listed
            // columns are written, and RowID is not among them.
            model.IsDel = false;
            ModelSaveInfo<T_SYS_Witness> saveinfo = new ModelSaveInfo<T_SYS_Witness>()
            {
                Table = "T_SYS_Witness",
                IsAdd = true,
                Model = model,
                listField = new List<string>() { "UserType", "WitnessNO", "WitnessName", "WitnessUnit", "WitnessTel", "ZipCode", "IsDel", "FC" },
                listFieldNoContain = false
            };

            ModelSave<T_SYS_Witness> modelsave = new ModelSave<T_SYS_Witness>();
            modelsave.modelSaveInfo = saveinfo;
            Tuple<bool, string> reTuple = modelsave.Save();
            return reTuple.Item1;
        }

        public bool UpdateWitness(T_SYS_Witness model)
        {
            // Writes six columns keyed by RowID; IsDel and FC are not in the list, so an update
            // leaves them as stored.
            ModelSaveInfo<T_SYS_Witness> saveinfo = new ModelSaveInfo<T_SYS_Witness>()
            {
                Table = "T_SYS_Witness",
                IsAdd = false,
                Model = model,
                listField = new List<string>() { "UserType", "WitnessNO", "WitnessName", "WitnessUnit", "WitnessTel", "ZipCode" },
                KeyField = "RowID",
                KeyValue = model.RowID.ToString(),
                listFieldNoContain = false
            };

            ModelSave<T_SYS_Witness> modelsave = new ModelSave<T_SYS_Witness>();
            modelsave.modelSaveInfo = saveinfo;
            Tuple<bool, string> reTuple = modelsave.Save();
            return reTuple.Item1;
        }

        public bool DeleteWitness(T_SYS_Witness model)
        {
            // Soft delete: marks the passed model itself and writes only IsDel for its RowID.
            model.IsDel = true;
            ModelSaveInfo<T_SYS_Witness> saveinfo = new ModelSaveInfo<T_SYS_Witness>()
            {
                Table = "T_SYS_Witness",
                IsAdd = false,
                Model = model,
                listField = new List<string>() { "IsDel" },
                KeyField = "RowID",
                KeyValue = model.RowID.ToString(),
                listFieldNoContain = false
            };

            ModelSave<T_SYS_Witness> modelsave = new ModelSave<T_SYS_Witness>();
            modelsave.modelSaveInfo = saveinfo;
            Tuple<bool, string> reTuple = modelsave.Save();
            return reTuple.Item1;
        }

        public bool ExistWitnessNO(string UserType, string WitnessNO, string fc)
        {
            string sql = string.Format("select top 1 1 from T_SYS_Witness where IsDel=0 AND WitnessNO='{0}' AND FC='{1}' and UserType='{2}'", SqlText(WitnessNO), SqlText(fc), SqlText(UserType));
            object obj = SQLObbeVik.GetSingle(sql);
            // True only when a non-deleted row matches the number, FC and type; a null or empty
            // scalar counts as no match.
            return obj != null && obj.ToString() != "";
        }
    }
}
