/*
 * Adds extension methods so a SQL string or a statement list can be run where it stands, e.g.
 * sql.QueryTableWithArrayByte(), through SQLObbeVik.
 */
using System.Collections.Generic;
using System.Data;

namespace ZR.Runtime
{
    /// <summary>
    /// SQL 语句直接执行的扩展方法，转给 SQLObbeVik
    /// </summary>
    public static class SQLObbeVikExtend
    {
        public static DataTable QueryTableWithArrayByte(this string sql) => SQLObbeVik.QueryTableWithArrayByte(sql);

        public static int ExecuteSqlTran(this List<string> listSql) => SQLObbeVik.ExecuteSqlTran(listSql);
    }
}
