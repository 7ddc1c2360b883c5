/*
 * Reads and deletes rows of T_SYS_Department for one fc value, and checks whether a display code
 * is already taken. Reads go through a DBEasyOperation bound to that table, and their results are
 * mapped to T_SYS_Department objects by a DTOAutoMapper. ExistsCode is the exception: it builds
 * its own SELECT and runs it through SQLObbeVik. Every text value placed in a condition first
 * passes through SqlLiteral, and reads keep only rows with IsDel=0.
 */
using BRARITOR.Base;
using BRARITOR.Base.CommonFunctions;
using CommonFunctions = BRARITOR.Base.CommonFunctions;
using System;
using System.Collections.Generic;
using System.Data;
using ZR.Runtime;
namespace NorleVia
{
    class BllDepartmentManage
    {
        DBEasyOperation db;
        CommonFunctions.DTOAutoMapper<T_SYS_Department> modelHelper =
              new CommonFunctions.DTOAutoMapper<T_SYS_Department>();
        internal BllDepartmentManage()
        {
            // The table name given here is the one that every GetList, DeleteByRowID and GetSinge
            // call in this class works on.
            db = new DBEasyOperation("T_SYS_Department");
            new DBModelHelper<T_SYS_Department>();
        }
        /// <summary>
        /// 获取所有非删除数据
        /// </summary>
        /// <returns></returns>
        public List<T_SYS_Department> GetModel(string fc)
        {
            DataTable dt = db.GetList(string.Format(" WHERE IsDel=0 AND FC='{0}'", SqlLiteral(fc)));
            return modelHelper.FillModel(dt);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty literal ''.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
        /// <summary>
        /// 根据父id获取非删除数据
        /// </summary>
        /// <param name="parentCode"></param>
        /// <returns></returns>
        public List<T_SYS_Department> GetModelByParentCode(string parentCode, string fc)
        {
            DataTable dt = db.GetList(string.Format(" WHERE IsDel=0 and ParentCode ='{0}' AND FC='{1}'", SqlLiteral(parentCode), SqlLiteral(fc)));
            return modelHelper.FillModel(dt);
        }
        /// <summary>
        /// 根据rowid获取
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public T_SYS_Department GetModel(string rowID, string fc)
        {
            int id = 0;
            // A rowID that is not an integer returns null without querying; when rows match, only
            // the first one is mapped and returned.
            if (Int32.TryParse(rowID, out id))
            {
                DataTable dt = db.GetList(string.Format(" WHERE IsDel=0 AND RowID={0} AND FC='{1}'", id, SqlLiteral(fc)));
                if (dt == null || dt.Rows.Count == 0)
                {
                    return null;
                }
                return modelHelper.FillModel(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public bool Delete(string rowID)
        {
            int id = 0;
            // Succeeds only when DeleteByRowID returns exactly 1; a non-numeric rowID returns
            // false without touching the table.
            if (Int32.TryParse(rowID, out id))
            {
                return db.DeleteByRowID(id, true) == 1;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据rowid获取部门名称
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public object GetNameByCode(string code, string fc)
        {
            return db.GetSinge("DeptName", string.Format(" DeptCode='{0}' AND FC='{1}'", SqlLiteral(code), SqlLiteral(fc)));
        }
        //判单部门编码是否存在
        public bool ExistsCode(string code, int id, string fc)
        {
            // Matches on DisplayCode, not DeptCode, among non-deleted rows of the same fc.
            string strSql = "SELECT TOP 1 DeptCode FROM [dbo].[T_SYS_Department] WHERE DisplayCode='" + (code ?? string.Empty).Replace("'", "''") + "'" +
                        " AND IsDel=0 AND FC='" + SqlLiteral(fc) + "'";
            // A non-zero id excludes that row, so a record being edited is not counted as a
            // duplicate of itself; id 7 appends ' AND RowID<>7', while 0 checks against every row.
            if (id != 0)
            {
                strSql += " AND RowID<>" + id.ToString() + "";
            }
            if (SQLObbeVik.GetSingle(strSql) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
