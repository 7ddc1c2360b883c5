/*
 * Reads and writes rows of T_CK_CheckWorkTimeoutConfig through SQLObbeVik, scoped by ZRCode and FC
 * for listing and by RowID for single-row work. Every read and write filters on IsDel=0, and
 * DeleteConfig only sets IsDel=1, so a deleted row disappears from the list and from GetConfig but
 * stays in the table. Caller text in the list query is quote-doubled by EscapeSql and formatted
 * into the SQL. Add and Update pass their strings as SqlParameters and format only flags and the
 * integer row id into the text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
using ZrMachineManage;
using ZrControl;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using BRARITOR.Base.ZrLog;
using ZrCheckClassSetting;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// 检测时效配置
    /// </summary>
    internal class BllCheckTimeoutConfig
    {
        /// <summary>
        /// 获取检测时效条件配置
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public DataTable GetConfigDataTable(string zrCode, string fc)
        {
            // Columns are aliased to Chinese captions, so callers see those as the DataTable
            // column names. RowID keeps its own name so it can be passed on to GetConfig,
            // DeleteConfig or Update. For example, zrCode "A'B" becomes 'A''B'. A null argument is
            // rendered by string.Format as empty, giving ZRCode=''.
            var sql = string.Format(@"SELECT RowID,IsOpen 启用, AgeDay 龄期, CheckItem 检测项目, Condition 条件, IsRemoveWeekend 移除周末,IsRemoveHoliday 移除节假日,IsCustom 自定义,TimeoutDays 时效天数 FROM {0} WHERE IsDel=0 AND ZRCode='{1}' AND FC='{2}'",
    "T_CK_CheckWorkTimeoutConfig", EscapeSql(zrCode), EscapeSql(fc));
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 获取检测时效条件配置
        /// </summary>
        /// <param name="rowid"></param>
        /// <returns></returns>
        public T_CK_CheckWorkTimeoutConfig GetConfig(int rowid)
        {
            // rowid is an int, so formatting it into the text can only produce an optional minus
            // sign and digits.
            var sql = string.Format(@"SELECT * FROM {0} WHERE IsDel=0 AND RowID={1}",
"T_CK_CheckWorkTimeoutConfig", rowid);
            var dt = SQLObbeVik.QueryTable(sql);
            // Null covers both a missing RowID and a soft-deleted row.
            if (dt == null || dt.Rows.Count == 0)
                return null;

            // Only the first returned row is mapped.
            return new DTOAutoMapper<T_CK_CheckWorkTimeoutConfig>().FillModel(dt.Rows[0]);
        }

        /// <summary>
        /// 删除某个配置
        /// </summary>
        /// <param name="rowid"></param>
        /// <returns></returns>
        public bool DeleteConfig(int rowid)
        {
            // The IsDel=0 condition makes a second delete of the same row affect zero rows, so it
            // returns false.
            var sql = string.Format(@"UPDATE {0} SET IsDel=1 WHERE IsDel=0 AND RowID={1}",
"T_CK_CheckWorkTimeoutConfig", rowid);
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 添加检测时效配置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(T_CK_CheckWorkTimeoutConfig model)
        {
            // The flags are written into the SQL text and the strings are passed as parameters. A
            // parameter whose value is null is treated by ADO.NET as not supplied, so null strings
            // become empty strings.
            var sql =
              string.Format(
                  @"INSERT INTO {0}(FC,ZRCode,IsOpen,CheckItem,AgeDay,TimeoutDays,IsRemoveWeekend,IsRemoveHoliday,IsCustom,Condition)VALUES(@FC,@ZRCode,'{1}',@CheckItem,@AgeDay,@TimeoutDays,'{2}','{3}','{4}',@Condition)",
                  "T_CK_CheckWorkTimeoutConfig", model.IsOpen?1:0,model.IsRemoveWeekend,model.IsRemoveHoliday,model.IsCustom);
            // TimeoutDays is cast to object so that ?? can fall back to a string value; without
            // the cast the two operand types would not combine.
            SqlParameter[] param = new SqlParameter[]
          {   
                 new SqlParameter("@FC", model.FC ?? string.Empty),
                 new SqlParameter("@ZRCode", model.ZRCode ?? string.Empty),
                 new SqlParameter("@CheckItem", model.CheckItem ?? string.Empty),
                 new SqlParameter("@AgeDay", model.AgeDay ?? string.Empty),
                 new SqlParameter("@TimeoutDays", (object)model.TimeoutDays ?? string.Empty),
                 new SqlParameter("@Condition", model.Condition ?? string.Empty), 
          };

            return SQLObbeVik.ExecuteSql(sql, param) > 0;
        }

        /// <summary>
        /// 修改检测时效配置
        /// </summary>
        /// <param name="model"></param>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public bool Update(T_CK_CheckWorkTimeoutConfig model,int rowID)
        {
            // The row is chosen by the rowID argument, not by any id on the model. Each flag is
            // written as 1 or 0, and a soft-deleted row is not matched, so the method returns
            // false.
            var sql =
              string.Format(
                  @"UPDATE {0} SET IsOpen='{1}',CheckItem=@CheckItem,AgeDay=@AgeDay,IsRemoveWeekend='{2}',IsRemoveHoliday='{3}',TimeoutDays=@TimeoutDays,IsCustom='{4}',Condition=@Condition WHERE IsDel=0 AND RowID={5}",
                  "T_CK_CheckWorkTimeoutConfig", model.IsOpen?1:0, model.IsRemoveWeekend?1:0,model.IsRemoveHoliday?1:0,model.IsCustom?1:0,rowID);
            SqlParameter[] param = new SqlParameter[]
          {   
                 new SqlParameter("@CheckItem", model.CheckItem ?? string.Empty),
                 new SqlParameter("@AgeDay", model.AgeDay ?? string.Empty),
                 new SqlParameter("@TimeoutDays", (object)model.TimeoutDays ?? string.Empty),
                 new SqlParameter("@Condition", model.Condition ?? string.Empty),
          };

            // True when at least one row was updated.
            return SQLObbeVik.ExecuteSql(sql, param) > 0;
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside its quoted SQL literal, so "O'K"
        /// becomes "O''K". Null passes through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
