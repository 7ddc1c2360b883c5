/*
 * Maintains the per-check-item price rules in T_CHR_CheckItemSet that
 * GetCheckItemChargeByZrCodeDetailsSub reads when pricing. GetData lists one item's rules for one
 * charge system, add and update pass a model and a field list to ModelSave, and Delete only flags
 * rows. Rows with isdel=1 are dropped from both the listing and the pricing query.
 */
using SelviLia.Model;
using ZrDbComponent;
using ZR.Runtime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SelviLia.Bll
{
    public class BllCheckItemChargeSub
    {
        public DataTable GetData(string CheckItemGuid, string fc, string chargeSystem)
        {
            // Columns are aliased to Chinese display headings. RowID keeps its name so a selected
            // row can be mapped back to Model.RowID for update or delete. Rows are sorted by
            // OrderNumber, the same field the pricing query uses to decide which rule is tried
            // first.
            string strSql = string.Format(@"select RowID,OrderNumber 序号,ChargeSystem 价格体系,TypeName 收费项目,ProjectType 工程类型,UnitPrice 单位价格,QuantityFormula 数量表达式,UseWhere 使用条件,Status 状态,Remark 备注 from T_CHR_CheckItemSet where isdel=0 and FC='{0}' and CheckItemGuid='{1}' AND ChargeSystem='{2}' ORDER BY OrderNumber,RowID",
                SqlText(fc), SqlText(CheckItemGuid), SqlText(chargeSystem));
            return SQLObbeVik.QueryTableWithArrayByte(strSql);
        }

        public bool AddCheckItemChargeSub(T_CHR_CheckItemSet Model)
        {
            // The insert writes ChargeSystem, CheckItemGuid and FC, which tie the rule to its item
            // and its price table.
            ModelSaveInfo<T_CHR_CheckItemSet> modelSaveInfo = new ModelSaveInfo<T_CHR_CheckItemSet>()
            {
                Table = "T_CHR_CheckItemSet",
                IsAdd = true,
                Model = Model,
                listField = new List<string>()
                {
                    "TypeName",
                    "OrderNumber",
                    "ChargeSystem",
                    "ProjectType",
                    "UnitPrice",
                    "QuantityFormula",
                    "UseWhere",
                    "Remark",
                    "Status",
                    "CheckItemGuid","IsDel","FC",
                },
                listFieldNoContain = false
            };
            ModelSave<T_CHR_CheckItemSet> modelSave = new ModelSave<T_CHR_CheckItemSet>() { modelSaveInfo = modelSaveInfo };
            var ret = modelSave.Save();
            return ret.Item1;
        }

        public bool UpdateCheckItemChargeSub(T_CHR_CheckItemSet Model)
        {
            // The update list leaves out ChargeSystem, CheckItemGuid, FC and IsDel, so only the
            // rule's content fields are passed; RowID selects the row.
            ModelSaveInfo<T_CHR_CheckItemSet> modelSaveInfo = new ModelSaveInfo<T_CHR_CheckItemSet>()
            {
                Table = "T_CHR_CheckItemSet",
                IsAdd = false,
                Model = Model,
                listField = new List<string>()
                {
                    "TypeName",
                    "OrderNumber",
                    "ProjectType",
                    "UnitPrice",
                    "QuantityFormula",
                    "UseWhere",
                    "Remark",
                    "Status",
                },
                listFieldNoContain = false,

                KeyField = "RowID",
                KeyValue = Model.RowID.ToString()
            };
            ModelSave<T_CHR_CheckItemSet> modelSave = new ModelSave<T_CHR_CheckItemSet>() { modelSaveInfo = modelSaveInfo };
            var ret = modelSave.Save();
            return ret.Item1;
        }

        public bool Delete(int RowID)
        {
            // Soft delete. The result is true only when a row with this RowID was flagged; an
            // unknown RowID gives false.
            string strSql = string.Format(@"UPDATE T_CHR_CheckItemSet SET IsDel=1 where RowID={0}", RowID);
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
