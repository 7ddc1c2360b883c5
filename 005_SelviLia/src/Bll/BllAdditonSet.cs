/*
 * Reads and maintains rows of T_CHR_AdditonSet, the additional-charge rules that BllChargeDetail
 * later evaluates for a sample. GetData and Delete build their SQL text directly, while add and
 * update pass a model and a field list to ModelSave. Rows are never removed: Delete only sets
 * isdel=1, and GetData hides rows with that flag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZrDbComponent;
using SelviLia.Model;
using ZR.Runtime;

namespace SelviLia.Bll
{
    public class BllAdditonSet
    {
        public DataTable GetData(string ZrCode, string fc)
        {
            // Both filters go through SqlText before being placed in quotes, so a value such as
            // O'Neil becomes O''Neil inside the literal.
            string strSql = string.Format(@"select * from T_CHR_AdditonSet where isdel=0 and ZrCode='{0}' and FC='{1}' order by OrderNumber", SqlText(ZrCode), SqlText(fc));
            return SQLObbeVik.QueryTable(strSql);
        }

        public bool AddAdditonSet(T_CHR_AdditonSet Model)
        {
            // Insert path: listField names the model properties passed to ModelSave, and it
            // includes IsDel and FC, so a new rule takes its delete flag and FC from the model.
            ModelSaveInfo<T_CHR_AdditonSet> modelSaveInfo = new ModelSaveInfo<T_CHR_AdditonSet>()
            {
                Table = "T_CHR_AdditonSet",
                IsAdd = true,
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
                    "ZrCode","IsDel","FC","Remark"
                },
                listFieldNoContain = false
            };
            ModelSave<T_CHR_AdditonSet> modelSave = new ModelSave<T_CHR_AdditonSet>() { modelSaveInfo = modelSaveInfo };
            var ret = modelSave.Save();
            // Only the success flag of the tuple that Save returns is passed back.
            return ret.Item1;
        }

        public bool UpdateAdditonSet(T_CHR_AdditonSet Model)
        {
            // Update path keyed on RowID. IsDel and FC are left out of this list, unlike the
            // insert list. Model.RowID must hold the existing row's key; a default of 0 targets
            // RowID 0.
            ModelSaveInfo<T_CHR_AdditonSet> modelSaveInfo = new ModelSaveInfo<T_CHR_AdditonSet>()
            {
                Table = "T_CHR_AdditonSet",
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
                    "ZrCode","Status",
                },
                listFieldNoContain = false,

                KeyField = "RowID",
                KeyValue = Model.RowID.ToString()
            };
            ModelSave<T_CHR_AdditonSet> modelSave = new ModelSave<T_CHR_AdditonSet>() { modelSaveInfo = modelSaveInfo };
            var ret = modelSave.Save();
            return ret.Item1;
        }

        public bool Delete(int RowID)
        {
            // RowID is an int, so it goes into the text without quotes. The result is true only
            // when at least one row was flagged, so an unknown RowID gives false.
            string strSql = string.Format(@"update T_CHR_AdditonSet set isdel=1 where RowID={0}", RowID);
            return SQLObbeVik.ExecuteSql(strSql) > 0;
        }

        private static string SqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' literal. Null passes
            // through, and string.Format then renders it as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
