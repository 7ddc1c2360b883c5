/*
 * Maintains the shared conclusion format rows of T_CK_CheckConclusionCommonFormatSet, which belong
 * to an FC rather than to a single check item. Reads filter on FC and IsDel=0 and order by
 * OrderNumber. Writes go through ModelSave keyed on RowID, and deletion only sets IsDel.
 * BllConclusion copies these rows when an item has no formats of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
using ZrDbComponent;
using BRARITOR.SystemExtendFunction;

namespace ZrCheckConclusion
{
    public class BllConclusionCommon
    {
        /// <summary>
        /// Uses the same quote doubling as BllConclusion: each ' becomes '' and null stays null.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable GetConclusionFormat(string fc)
        {
            // Returns RowID with each live row, so a selected row can be passed back for update or
            // delete.
            string strsql = string.Format(@"select t2.RowID, t2.ResultName,t2.FlowWhere,t2.ResultWhere,t2.CustomWhere,t2.ResultFormat,t2.OrderNumber
                    from T_CK_CheckConclusionCommonFormatSet t2 where  t2.IsDel=0 AND FC='{0}' order by t2.OrderNumber", SqlValue(fc));
            return SQLObbeVik.QueryTable(strsql);
        }
        //bv添加生成格式
        public bool AddConclusionFormat(T_CK_CheckConclusionCommonFormatSet ConclusionModel)
        {
            // Sets IsDel to false and doubles quotes in CustomWhere and ResultFormat on the
            // caller's object in place. Both fields must be non-null, or Replace throws.
            ConclusionModel.IsDel = false;
            ConclusionModel.CustomWhere = ConclusionModel.CustomWhere.Replace("'", "''");
            ConclusionModel.ResultFormat = ConclusionModel.ResultFormat.Replace("'", "''");
            ModelSaveInfo<T_CK_CheckConclusionCommonFormatSet> modelSaveInfo = new ModelSaveInfo<T_CK_CheckConclusionCommonFormatSet>()
            {
                Table = "T_CK_CheckConclusionCommonFormatSet",
                IsAdd = true,
                Model = ConclusionModel,
                listField = new List<string> { "ResultName", "FlowWhere", "ResultWhere", "CustomWhere", "ResultFormat", "OrderNumber", "IsDel", "FC" },
                listFieldNoContain = false,
            };

            ModelSave<T_CK_CheckConclusionCommonFormatSet> modelSave = new ModelSave<T_CK_CheckConclusionCommonFormatSet> { modelSaveInfo = modelSaveInfo };
            var vResult = modelSave.Save();

            return vResult.Item1;

        }

        //更新生成格式
        public bool UpdateConclusionFormat(T_CK_CheckConclusionCommonFormatSet ConclusionModel)
        {
            // The row is matched by RowID, and FC is not among the listed fields. CustomWhere and
            // ResultFormat must be non-null for the quote doubling.
            ConclusionModel.CustomWhere = ConclusionModel.CustomWhere.Replace("'", "''");
            ConclusionModel.ResultFormat = ConclusionModel.ResultFormat.Replace("'", "''");
            ModelSaveInfo<T_CK_CheckConclusionCommonFormatSet> modelSaveInfo = new ModelSaveInfo<T_CK_CheckConclusionCommonFormatSet>()
            {
                Table = "T_CK_CheckConclusionCommonFormatSet",
                IsAdd = false,
                Model = ConclusionModel,
                listField = new List<string> { "ResultName", "FlowWhere", "ResultWhere", "CustomWhere", "ResultFormat", "OrderNumber", "IsDel" },
                listFieldNoContain = false,
                KeyField = "RowID",
                KeyValue = ConclusionModel.RowID.ToString()
            };
            ModelSave<T_CK_CheckConclusionCommonFormatSet> modelSave = new ModelSave<T_CK_CheckConclusionCommonFormatSet> { modelSaveInfo = modelSaveInfo };
            var vResult = modelSave.Save();

            return vResult.Item1;
        }
        //删除生成格式
        public bool DeleteConclusionFormat(T_CK_CheckConclusionCommonFormatSet ConclusionModel)
        {
            // Deletion is a soft delete: only IsDel, now true, is listed. The reads in this class
            // and in BllConclusion skip such rows.
            ConclusionModel.IsDel = true;
            ModelSaveInfo<T_CK_CheckConclusionCommonFormatSet> modelSaveInfo = new ModelSaveInfo<T_CK_CheckConclusionCommonFormatSet>()
            {
                Table = "T_CK_CheckConclusionCommonFormatSet",
                IsAdd = false,
                Model = ConclusionModel,
                listField = new List<string> { "IsDel" },
                listFieldNoContain = false,
                KeyField = "RowID",
                KeyValue = ConclusionModel.RowID.ToString()
            };
            ModelSave<T_CK_CheckConclusionCommonFormatSet> modelSave = new ModelSave<T_CK_CheckConclusionCommonFormatSet> { modelSaveInfo = modelSaveInfo };
            var vResult = modelSave.Save();

            return vResult.Item1;
        }
        //取得结论用语字典
        public DataTable GetConclusionDictionary(string fc)
        {
            string strSql = string.Format("select * from T_CK_CheckConclusionDictionary WHERE FC='{0}' order by OrderNumber", SqlValue(fc));
            return SQLObbeVik.QueryTable(strSql);
        }
        
        public List<T_CK_CheckConclusionCommonFormatSet> GetCheckConclusionFormat(string fc)
        {
            string strSql = string.Format(@" select * from T_CK_CheckConclusionCommonFormatSet where IsDel=0 AND FC='{0}' order by OrderNumber", SqlValue(fc));
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            // Maps every live row of the FC to a model in OrderNumber order. Unlike the item-level
            // read in BllConclusion, there is no fallback here.
            return new DTOAutoMapper<T_CK_CheckConclusionCommonFormatSet>().FillModel(dt);
        }
    }
}
