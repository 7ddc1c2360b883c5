/*
 * Reads and writes T_CK_StorageConfig rows for one class code and one 分场, building each SQL string
 * inline with single quotes doubled by EscapeSql. Deletion only flags IsDel=1 and every read
 * filters on IsDel=0, so a delete followed by AddStorageConfig calls replaces the active set for
 * that pair. FormStorageConfig uses the delete, add and GetStorageConfigInfo calls when saving and
 * loading, and the FormatStr readers return the stored select fragment.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using ObraTo.SmpStorage.Setting.Entity;
using ZrDbComponent;

namespace ObraTo.SmpStorage.Setting.BLL
{
    internal class BLLStorageConfig
    {
        /// <summary>
        /// 删入库配置
        /// </summary>
        /// <param name="zrCode">分类号</param>
        /// <param name="fc">分场</param>
        /// <returns>bool</returns>
        public bool DelStorageConfig(string zrCode, string fc)
        {
            // Soft-deletes every active row for the pair. The result is true when at least one row
            // was flagged, so it is false when nothing was active.
            string strSql = string.Format("UPDATE T_CK_StorageConfig SET IsDel=1  WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'", EscapeSql(zrCode), EscapeSql(fc));
            return BRARITOR.Runtime.SQLObbeVik.ExecuteSql(strSql) > 0;
        }

        /// <summary>
        /// 增入库配置
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>bool</returns>
        public bool AddStorageConfig(T_CK_StorageConfig model)
        {
            ModelSave<T_CK_StorageConfig> modelSave = new ModelSave<T_CK_StorageConfig>();
            // RowID, IsDel and CreateDateTime are named in listField with listFieldNoContain set
            // to true; every other value comes from the caller's model.
            modelSave.modelSaveInfo = new ModelSaveInfo<T_CK_StorageConfig>()
            {
                Table = "T_CK_StorageConfig",
                IsAdd = true,
                Model=model,
                listField = new List<string>() { "RowID", "IsDel", "CreateDateTime" },
                listFieldNoContain = true
            };
            Tuple<bool,string> tupl= modelSave.Save();
            // Only the success flag of the tuple is returned, and the message in Item2 is dropped.
            return tupl.Item1;
        }

        /// <summary>
        /// 取入库配置
        /// </summary>
        /// <param name="zrCode">分类号</param>
        /// <param name="fc">分场</param>
        /// <returns>DataTable</returns>
        public DataTable GetStorageConfigInfo(string zrCode, string fc)
        {
            // The selected columns include FieldName, AscriptionValue and DisplayOrderNo, which
            // the form reads back into its grid.
            string strSql = string.Format("select ZrCode,FieldName ,AscriptionValue,SerialNo,DisplayOrderNo,FormatStr,FC  From T_CK_StorageConfig WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'",
                                            EscapeSql(zrCode), EscapeSql(fc));
            return BRARITOR.Runtime.SQLObbeVik.QueryTable(strSql);
        }

        /// <summary>
        /// 检测是否存在入库配置
        /// </summary>
        /// <param name="zrCode">分类号</param>
        /// <param name="fc">分场</param>
        /// <returns>bool</returns>
        public bool HasStorageConfig(string zrCode, string fc)
        {
            string strSql = string.Format("select top 1 FormatStr from  T_CK_StorageConfig  WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'",
                                             EscapeSql(zrCode), EscapeSql(fc));

            // A missing row and an empty FormatStr both count as no configuration.
            if (BRARITOR.Runtime.SQLObbeVik.GetSingle(strSql) == null || BRARITOR.Runtime.SQLObbeVik.GetSingle(strSql).ToString() == "")
                return false;
            else
                return true;
        }

        /// <summary>
        /// 获取入库配置
        /// </summary>
        /// <param name="zrCode">分类号</param>
        /// <param name="fc">分场</param>
        /// <returns></returns>
        public string GetStorageConfigSql(string zrCode, string fc)
        {
            // Saving writes the same FormatStr to every row of the pair, so any single active row
            // yields the whole fragment. An empty string is returned when no row exists.
            string strSql = string.Format("select top 1 FormatStr from T_CK_StorageConfig  WHERE IsDel=0 AND ZrCode='{0}' AND FC='{1}'",
                                                EscapeSql(zrCode), EscapeSql(fc));
            return BRARITOR.Runtime.SQLObbeVik.GetSingle(strSql) == null ? "" : BRARITOR.Runtime.SQLObbeVik.GetSingle(strSql).ToString();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps the value inside the quoted literal; for example, a'b
            // becomes a''b. A null value passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
