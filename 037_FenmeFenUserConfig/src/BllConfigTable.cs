/*
 * Stores and reads the custom query table settings in T_SYS_CustomQueryTable, where rows are
 * scoped by FC and are flagged with isdel instead of being removed. Save replaces the live set for
 * one FC, GetConfigTable reads one live row by Classify and FC, and Query lists every live row for
 * an FC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace FenmeFenUserConfig
{
    public class BllConfigTable
    {
        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. Null stays null, and string.Format writes it as empty text.
        /// </summary>
        static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public bool Save(List<T_SYS_CustomQueryTable> ListModel)
        {
            List<string> SQLStringList = new List<string>();
            // ListModel must hold at least one item, because its first FC scopes the soft delete,
            // and an empty list throws here. The update is queued ahead of the statements from
            // SaveForSQL.
            string sql_delete = string.Format("Update T_SYS_CustomQueryTable set isdel=1 where isdel=0 and FC='{0}' ",SafeSql(ListModel[0].FC));
            SQLStringList.Add(sql_delete);
            ZrDbComponent.ModelSaveInfo<T_SYS_CustomQueryTable> msi = new ZrDbComponent.ModelSaveInfo<T_SYS_CustomQueryTable>()
            {
                Table = "T_SYS_CustomQueryTable",
                IsAdd = true,
                listModel = ListModel,
                listField = new List<string>() { "Classify", "AllTables", "DefaultColumn", "IsDel", "FC", "UseWhere" },
                listFieldNoContain = false
            };
            ZrDbComponent.ModelSave<T_SYS_CustomQueryTable> m = new ZrDbComponent.ModelSave<T_SYS_CustomQueryTable>()
            {
                modelSaveInfo = msi
            };
            var v = m.SaveForSQL();
            // When SaveForSQL reports failure, nothing is executed and the method returns false.
            if (!v.Item1)
            {
                return false;
            }
            SQLStringList.AddRange(v.Item3);
            var i = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(SQLStringList);

            // The method returns true only when the transaction call reports a positive count.
            return i > 0;
        }
        /// <param name="Classify"></param>
        /// <returns>item1 联合表，item2 默认列</returns>
        public Tuple<string,string> GetConfigTable(string Classify,string fc)
        {
            string sql = string.Format("select top 1 * from T_SYS_CustomQueryTable where isdel=0 and Classify='{0}' and FC='{1}'",SafeSql(Classify),SafeSql(fc));
            var dt = BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
            // When no live row matches, the method returns null rather than a pair of empty
            // values, so callers must check for null.
            if (dt == null || dt.Rows.Count == 0)
                return null;
            string item1 = BRARITOR.Base.CommonFunctions.StringTool.GetNullValueForEmpty(dt.Rows[0]["AllTables"]);
            string item2 = BRARITOR.Base.CommonFunctions.StringTool.GetNullValueForEmpty(dt.Rows[0]["DefaultColumn"]);
            return new Tuple<string, string>(item1,item2);
        }

        public DataTable Query(string fc)
        {
            string sql = string.Format("select * from T_SYS_CustomQueryTable where isdel=0 and FC='{0}'",SafeSql(fc));
            var dt = BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
            return dt;
        }
    }
}
