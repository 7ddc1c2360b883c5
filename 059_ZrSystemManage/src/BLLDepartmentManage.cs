/*
 * Reads and deletes rows of table T_SYS_Department, scoped by an FC value, through a
 * DBEasyOperation bound to that table. Result tables are mapped to T_SYS_Department objects with
 * DTOAutoMapper. Text arguments pass through EscapeSql before being formatted into WHERE clauses,
 * and row ids are parsed as integers first. Every lookup filters on IsDel=0 except the name
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using BRARITOR.Base;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace ZrSystemManage
{
    class BllDepartmentManage
    {
        DBEasyOperation db;
        DTOAutoMapper<T_SYS_Department> modelHelper = new DTOAutoMapper<T_SYS_Department>();
        internal BllDepartmentManage()
        {
            db = new DBEasyOperation("T_SYS_Department");

            new DBModelHelper<T_SYS_Department>();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. a'b
        /// becomes a''b; null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 用于绑定dgv
        /// </summary>
        /// <returns></returns>
        public List<T_SYS_Department> GetModel(string fc)
        {
            DataTable dt = db.GetList(
                string.Format(" WHERE IsDel=0 AND FC='{0}'", EscapeSql(fc)));
            return modelHelper.FillModel(dt);
        }

        /// <summary>
        /// 获取实体数据
        /// </summary>
        public T_SYS_Department GetModel(string rowID, string fc)
        {
            int id = 0;
            // A non-numeric rowID returns null without querying the table.
            if (int.TryParse(rowID, out id))
            {
                DataTable dt = db.GetList(string.Format(" WHERE IsDel=0 AND RowID={0} AND FC='{1}'", rowID, EscapeSql(fc)));


                return modelHelper.FillModel(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string rowID)
        {
            int id = 0;
            if (int.TryParse(rowID, out id))
            {
                // True only when exactly one row was affected; a non-numeric rowID returns false
                // without touching the table.
                return db.DeleteByRowID(id, true) == 1;
            }
            else
            {
                return false;
            }
        }



        public object GetNameByCode(string code, string fc)
        {
            return db.GetSinge("DeptName", string.Format(" DeptCode='{0}' and FC='{1}' ", EscapeSql(code), EscapeSql(fc)));
        }

        /// <summary>
        /// 判断编码是否已存在
        /// </summary>
        /// <param name="code"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool ExistsCode(string code, int id, string fc)
        {
            string sql = string.Format("SELECT TOP 1 DeptCode FROM [dbo].[T_SYS_Department] WHERE DisplayCode='{0}' AND IsDel=0 AND FC='{1}'", EscapeSql(code), EscapeSql(fc));
            // An id of 0 means a new record; otherwise that row is excluded, e.g. id 7 appends "
            // AND RowID<>7", so editing row 7 does not clash with its own code.
            if (id != 0)
            {
                sql += string.Format(" AND RowID<>{0}", id);
            }
            object ret = SQLObbeVik.GetSingle(sql);

            string msg = Extend.ObjectToString(ret);
            // Any non-blank returned value counts as the code already being in use.
            return !string.IsNullOrWhiteSpace(msg);
        }
    }
}
