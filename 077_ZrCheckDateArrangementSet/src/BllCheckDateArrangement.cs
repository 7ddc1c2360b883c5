/*
 * Reads and writes rows of T_CK_CheckDateArrangementConfig and maps them to and from the model
 * class. The shared Fields list builds the SELECT columns, the INSERT columns and parameter names,
 * and the UPDATE SET clause. getParameters must supply a parameter for every name in that list, so
 * a new column has to be added to both in step. Reads and updates only touch rows with IsDel=0
 * that belong to the given FC.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZR.Runtime;

namespace ZrCheckDateArrangementSet
{
    /// <summary>
    /// 检测日期安排设置的读写
    /// </summary>
    public class BllCheckDateArrangement
    {
        /// <summary>
        /// Each name here must match a parameter in getParameters after adding "@". ZrCode and FC
        /// sit outside the list because Update never changes them.
        /// </summary>
        private const string Fields = "Disabled,TimeValue,TriggerDescription,TriggerType,TriggerControlOrField,TriggerScriptTableNames,TriggerCondition,CalculatedControlOrField,UsedToComputeControlOrField,CalculationFormula,AgeDay,CurrentStep";

        /// <summary>
        /// 按 RowID 读取本单位的一条设置；没有时返回 null
        /// </summary>
        public T_CK_CheckDateArrangementConfig GetConfig(int rowid, string fc)
        {
            // rowid is an int, so formatting it into the query adds only digits. The FC match is
            // checked after loading rather than in the WHERE clause.
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT RowID,ZrCode,FC," + Fields + " FROM T_CK_CheckDateArrangementConfig WHERE IsDel=0 AND RowID={0}", rowid));
            // Returns null when the row is missing, deleted, or belongs to another FC. The FC
            // comparison is an exact string match.
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["FC"].ToString() != fc) return null;
            DataRow dr = dt.Rows[0];
            return new T_CK_CheckDateArrangementConfig()
            {
                RowID = Convert.ToInt32(dr["RowID"]),
                ZrCode = dr["ZrCode"].ToString(),
                FC = dr["FC"].ToString(),
                Disabled = dr["Disabled"] != DBNull.Value && Convert.ToBoolean(dr["Disabled"]),
                TimeValue = dr["TimeValue"] == DBNull.Value ? 0 : Convert.ToInt32(dr["TimeValue"]),
                TriggerDescription = dr["TriggerDescription"].ToString(),
                TriggerType = dr["TriggerType"].ToString(),
                TriggerControlOrField = dr["TriggerControlOrField"].ToString(),
                TriggerScriptTableNames = dr["TriggerScriptTableNames"].ToString(),
                TriggerCondition = dr["TriggerCondition"].ToString(),
                CalculatedControlOrField = dr["CalculatedControlOrField"].ToString(),
                UsedToComputeControlOrField = dr["UsedToComputeControlOrField"].ToString(),
                CalculationFormula = dr["CalculationFormula"].ToString(),
                AgeDay = dr["AgeDay"].ToString(),
                CurrentStep = dr["CurrentStep"].ToString()
            };
        }

        public bool Add(T_CK_CheckDateArrangementConfig model)
        {
            // The value list is built by prefixing "@" and turning each comma into ",@", so
            // "Disabled,TimeValue" becomes "@Disabled,@TimeValue". Returns true when at least one
            // row was inserted.
            string sql = "INSERT INTO T_CK_CheckDateArrangementConfig(ZrCode,FC," + Fields + ") VALUES(@ZrCode,@FC,@" + Fields.Replace(",", ",@") + ")";
            return SQLObbeVik.ExecuteSql(sql, getParameters(model).ToArray()) > 0;
        }

        public bool Update(T_CK_CheckDateArrangementConfig model, int rowid)
        {
            // Builds "Disabled=@Disabled,TimeValue=@TimeValue,..." for every field. The FC in the
            // WHERE clause comes from the model, so a model whose FC differs from the stored row
            // updates nothing and returns false.
            string sql = "UPDATE T_CK_CheckDateArrangementConfig SET " + string.Join(",", Array.ConvertAll(Fields.Split(','), f => f + "=@" + f))
                + " WHERE RowID=@RowID AND FC=@FC AND IsDel=0";
            var list = getParameters(model);
            // The row to update comes from the argument; model.RowID is not used.
            list.Add(new SqlParameter("@RowID", rowid));
            return SQLObbeVik.ExecuteSql(sql, list.ToArray()) > 0;
        }

        private List<SqlParameter> getParameters(T_CK_CheckDateArrangementConfig m)
        {
            // ZrCode and FC are sent as DBNull when null. Every text field is sent as "" instead
            // of null, so saving never writes NULL into them.
            return new List<SqlParameter>()
            {
                new SqlParameter("@ZrCode", (object)m.ZrCode ?? DBNull.Value),
                new SqlParameter("@FC", (object)m.FC ?? DBNull.Value),
                new SqlParameter("@Disabled", m.Disabled),
                new SqlParameter("@TimeValue", m.TimeValue),
                new SqlParameter("@TriggerDescription", m.TriggerDescription ?? ""),
                new SqlParameter("@TriggerType", m.TriggerType ?? ""),
                new SqlParameter("@TriggerControlOrField", m.TriggerControlOrField ?? ""),
                new SqlParameter("@TriggerScriptTableNames", m.TriggerScriptTableNames ?? ""),
                new SqlParameter("@TriggerCondition", m.TriggerCondition ?? ""),
                new SqlParameter("@CalculatedControlOrField", m.CalculatedControlOrField ?? ""),
                new SqlParameter("@UsedToComputeControlOrField", m.UsedToComputeControlOrField ?? ""),
                new SqlParameter("@CalculationFormula", m.CalculationFormula ?? ""),
                new SqlParameter("@AgeDay", m.AgeDay ?? ""),
                new SqlParameter("@CurrentStep", m.CurrentStep ?? ""),
            };
        }
    }
}
