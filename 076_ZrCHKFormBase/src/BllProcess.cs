/*
 * Reads check item and conclusion-mode settings for one ZrCode and FC, escaping both values with
 * sqlText before they go into the SQL text.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;

namespace ZrCHKFormBase
{
    public class BllProcess
    {
        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public DataTable GetCheckItems(string ZrCode, string fc)
        {
            
            // Returns only active, non-deleted items in OrderNumber order. An empty or NULL alias
            // falls through the CASE to CheckItemName, because NULL <> '' is not true.
            string sql = string.Format(
@"select IsAuto, CheckItemName, CASE WHEN  CheckItemAlias <>'' THEN CheckItemAlias ELSE CheckItemName end as 'CheckItemAlias'
                                from T_CK_CheckItem where IsDel=0 and Status=1 and ZrCode='{0}' AND FC='{1}' Order by OrderNumber"
                                , sqlText(ZrCode), sqlText(fc));
            return SQLObbeVik.QueryTable(sql);
        }
        public bool GetConclusionAuto(string ZrCode,string fc)
        {
            string sql = string.Format("select top 1 IsAuto from T_CK_CheckConclusionModeSet where IsDel=0 AND ZrCode='{0}' AND FC='{1}'", sqlText(ZrCode), sqlText(fc));
            object isAutoObj = SQLObbeVik.GetSingle(sql);
            // When no row matches, the result is false, so automatic conclusion mode is off unless
            // a row enables it.
            if (isAutoObj != null) 
            { 
                return Convert.ToBoolean(isAutoObj);
            }
            else
            {
                return false;
            }
        }
    }
}
