/*
 * Reads, checks and deletes branch-company rows in T_SYS_Filiale, always leaving out rows flagged
 * IsDel=1. Row lookups go through a DBEasyOperation bound to that table, and one shared
 * DTOAutoMapper turns their rows into T_SYS_Filiale models. The FC queries run their own SQL
 * through SQLObbeVik.
 */
using System.Collections.Generic;
using System.Data;
using BRARITOR.Base;
using BRARITOR.Base.CommonFunctions;
using static BRARITOR.Runtime;
using ZrSystemManage.Model;

namespace ZrSystemManage.BLL
{
    internal class BllFiliale
    {
        /// <summary>
        /// Bound to the T_SYS_Filiale table in the constructor; every method except the FC queries
        /// relies on it.
        /// </summary>
        private DBEasyOperation db;
        private DTOAutoMapper<T_SYS_Filiale> modelHelper = new DTOAutoMapper<T_SYS_Filiale>();

        internal BllFiliale()
        {
            db = new DBEasyOperation("T_SYS_Filiale");
            DBModelHelper<T_SYS_Filiale> dbHelper = new DBModelHelper<T_SYS_Filiale>();
        }

        /// <summary>/// 取分公司信息/// </summary>
        public List<T_SYS_Filiale> GetModel()
        {
            DataTable dt = db.GetList(" WHERE IsDel=0");
            return modelHelper.FillModel(dt);
        }

        /// <summary>/// 取分公司信息/// </summary>
        public T_SYS_Filiale GetModel(string rowID)
        {
            int iRowID;
            // A rowID that is not an integer returns null without a query. Once it parses, the
            // text goes into the filter as a bare number, e.g. "12" gives RowID=12.
            if (int.TryParse(rowID, out iRowID))
            {
                DataTable dt = db.GetList(string.Format(" WHERE IsDel=0 AND RowID={0}", rowID));
                // A missing row gives null rather than an empty model.
                if (dt == null || dt.Rows.Count == 0) { return null; }
                return modelHelper.FillModel(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>/// 取父公司/// </summary>
        public T_SYS_Filiale GetParentModel(string guid)
        {
            // Guid is compared as a quoted string; the first matching undeleted row is mapped, or
            // null when there is none.
            DataTable dt = db.GetList(string.Format(" WHERE IsDel=0 AND Guid='{0}'", SqlEscape(guid))); if (dt == null || dt.Rows.Count == 0) { return null; } else { return modelHelper.FillModel(dt.Rows[0]); }
        }

        /// <summary>/// 删除公司信息/// </summary>
        public bool Delete(string rowID)
        {
            int iRowID;
            // Non-numeric ids return false. Success means DeleteByRowID returned exactly 1.
            if (int.TryParse(rowID, out iRowID))
            {
                return (this.db.DeleteByRowID(iRowID, true)) == 1;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 取业绩FC信息
        /// </summary>
        public DataTable GetFCInfo()
        {
            string sql = string.Format("SELECT Name,FC FROM T_SYS_Filiale WHERE IsDel=0");
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 检查数据库是否已存在此FC
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public bool CheckExistFC(string fc)
        {
            string sql = string.Format("select 1 from T_SYS_Filiale where IsDel=0 AND FC='{0}' ", SqlEscape(fc));
            var result = SQLObbeVik.GetSingle(sql);
            // True only when the query yields a non-null, non-empty value, that is, an undeleted
            // row with this FC exists.
            return result != null && result.ToString() != "";
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
