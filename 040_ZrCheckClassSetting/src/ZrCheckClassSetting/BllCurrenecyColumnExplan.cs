/*
 * Reads and replaces the column remark rows of T_CK_CurrencyPrivateColumnExplan for one ZRCode and
 * FC pair. GetConfig returns the rows not flagged deleted. Save flags every current row deleted
 * and inserts the given list, so it replaces the whole set rather than merging.
 */
using System.Collections.Generic;
using System.Data;
using BRARITOR.Model;
using ZR.Runtime;
using ZrApplicationMap;
using ZrLog;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// 列备注设置业务类
    /// </summary>
    public class BllCurrenecyColumnExplan
    {
        public DataTable GetConfig(string zrCode,string fc)
        {
            
            DataTable tb = new DataTable();
            string sql = $"SELECT * FROM T_CK_CurrencyPrivateColumnExplan WHERE IsDel=0 AND ZRCode='{Esc(zrCode)}' AND FC='{Esc(fc)}'" ;
            tb = SQLObbeVik.QueryTable(sql);
            return tb;
        }

        /// <summary>
        /// 保存列备注
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool Save(IList<CurrencyPrivateColumnExplan> list)
        {
            // Needs at least one item, because the soft-delete scope comes from the first item's
            // ZRCode and FC, so all items are expected to share them.
            List<string> listSql = new List<string>(list.Count + 1) {$"UPDATE T_CK_CurrencyPrivateColumnExplan SET IsDel=1 WHERE ZRCode='{Esc(list[0].ZRCode)}' AND FC='{Esc(list[0].FC)}' AND IsDel=0"};
            foreach (var item in list)
            {
                listSql.Add($"INSERT INTO T_CK_CurrencyPrivateColumnExplan(Ver,ZRCode,FC,ColumnName,Description,MachineInfo,Remark,Status)VALUES('{Esc(System.Convert.ToString(item.Ver))}','{Esc(item.ZRCode)}','{Esc(item.FC)}','{Esc(item.ColumnName)}','{Esc(item.Description)}','{Esc(System.Convert.ToString(ApplicationData.MachineInfo))}','{Esc(item.Remark)}','{(item.Status?1:0)}')");
            }

            // The soft-delete goes first in the list, ahead of the inserts, and Save is true only
            // when ExecuteSqlTran returns a positive value.
            return 0<SQLObbeVik.ExecuteSqlTran(listSql);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Esc(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
