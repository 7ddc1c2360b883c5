/*
 * Reads the check items of one ZrCode and fc from T_CK_CheckItem and writes their main and
 * assistant hours back in one batch. Each method builds its SQL text with string.Format, passes
 * text values through SqlLiteral and runs the result through SQLObbeVik.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZR.Runtime;
using BRARITOR.Base;

namespace NorleVia
{
    public class BllCheckHours
    {
        /// <summary>
        /// 根据专业编码获取检验项目
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <returns></returns>
        public DataTable GetCheckItemByZrCode(string ZrCode, string fc)
        {
            // Returns every column, in OrderNumber order, with deleted items left out.
            string strSql = string.Format(@"select * from T_CK_CheckItem where ZrCode='{0}' and IsDel=0 AND FC='{1}' order by OrderNumber", SqlLiteral(ZrCode), SqlLiteral(fc));
            return SQLObbeVik.QueryTable(strSql);
            
        }

        private static string SqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
        /// <summary>
        /// 批量保存
        /// </summary>
        /// <param name="list"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool SaveCheckItemCharge(List<ItemHours> list,string fc)
        {
            List<string> listSQL = new List<string>();
            // Builds one UPDATE per item, keyed by RowID and fc; the hours go in as quoted text,
            // and a null value is written as ''.
            foreach (ItemHours info in list)
            {
                string strSql = string.Format(@"Update T_CK_CheckItem set CheckItemHours='{0}',CheckItemHoursSub='{1}' where RowID={2} AND FC='{3}'"
                     , SqlLiteral(Convert.ToString(info.CheckItemHours)), SqlLiteral(Convert.ToString(info.CheckItemHoursSub)), info.RowID, SqlLiteral(fc));
                listSQL.Add(strSql);
            }

            // Returns true only when ExecuteSqlTran returns a positive number for the whole batch.
            return SQLObbeVik.ExecuteSqlTran(listSQL) > 0; 
        }
        /// <summary>
        /// 获取指定专业下的检测项目设置
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <returns></returns>
        public DataTable GetCheckItemSet(string ZrCode, string fc)
        {
            // The CASE shows Status 1 as 可用 and anything else as 停用; with the Status=1 filter in
            // place, every returned row shows 可用.
            string strSql = string.Format("select RowID, CheckItemName,CheckItemAlias,CheckItemHours,CheckItemHoursSub,\r\n                case  Status when '1' then '可用' else '停用' end Status from T_CK_CheckItem\r\n                    where ZrCode='{0}' and IsDel=0  AND FC='{1}' and Status=1\r\n                order by OrderNumber", SqlLiteral(ZrCode), SqlLiteral(fc));
            return SQLObbeVik.QueryTable(strSql);
        }
    }

}
