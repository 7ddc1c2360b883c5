/*
 * Gives ZR code a static facade whose members all pass their arguments unchanged to the
 * AbstractDBHelper currently held by BRARITOR.Runtime.SQLObbeVik. Nothing is stored here. The db
 * property is read on every call, so a replaced helper takes effect on the next call. Results,
 * exceptions and transaction handling all come from that helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BRARITOR.DB;

namespace ZR.Runtime
{
    /// <summary>
    /// 数据库访问入口：每个方法交给 BRARITOR.Runtime.SQLObbeVik（按 Settings.ini 建立的
    /// 本地 SQL 或 Web 服务帮助类），因此须先调用 BRARITOR.Runtime.Init。
    /// </summary>
    public static class SQLObbeVik
    {
        /// <summary>
        /// 当前的数据库帮助类
        /// </summary>
        private static AbstractDBHelper db => global::BRARITOR.Runtime.SQLObbeVik;

        public static string TestConnect() => db.TestConnect();

        public static DataTable GetTableColumns(string sql) => db.GetTableColumns(sql);

        public static DataSet Query(string sql) => db.Query(sql);

        public static DataSet QueryDataSetWithArrayByte(string sql) => db.QueryDataSetWithArrayByte(sql);

        public static DataTable QueryTable(string sql) => db.QueryTable(sql);

        public static DataTable QueryTableForConnstring(string connstring, string sql) => db.QueryTableForConnstring(connstring, sql);

        public static DataTable QueryTableWithArrayByte(string sql) => db.QueryTableWithArrayByte(sql);

        public static DataTable QueryTableAsStream(string sql) => db.QueryTableAsStream(sql);

        /// <summary>
        /// Paired with GetSingle below. Whether an error is swallowed is decided entirely by the
        /// helper.
        /// </summary>
        public static object GetSingleIgnoreError(string sql) => db.GetSingleIgnoreError(sql);

        public static object GetSingle(string sql) => db.GetSingle(sql);

        /// <summary>
        /// In this overload the first string is a connection string, not SQL. Both parameters are
        /// strings, so swapping them still compiles.
        /// </summary>
        public static object GetSingle(string connstring, string sql) => db.GetSingle(connstring, sql);

        /// <summary>
        /// Parameterized form: values travel in SqlParameter objects instead of being spliced into
        /// the text.
        /// </summary>
        public static object GetSingle(string sql, params SqlParameter[] parameters) => db.GetSingle(sql, parameters);

        public static object GetSingleWithArrayByte(string sql) => db.GetSingleWithArrayByte(sql);

        public static DateTime GetServerDateTime() => db.GetServerDateTime();

        public static bool TableExists(string tableName) => db.TableExists(tableName);

        public static bool ColumnExists(string tableName, string columnName) => db.ColumnExists(tableName, columnName);

        /// <summary>
        /// where is a params array, so conditions can be listed inline after the table name.
        /// </summary>
        public static bool DataExists(string tableName, params string[] where) => db.DataExists(tableName, where);

        public static int ExecuteSqlTran_DbUpdate(List<string> listSql) => db.ExecuteSqlTran_DbUpdate(listSql);

        public static int ExecuteSql(string exsql) => db.ExecuteSql(exsql);

        /// <summary>
        /// Unlike the other ExecuteSql overloads, this one returns a pair, an int and a string,
        /// straight from the helper.
        /// </summary>
        public static Tuple<int, string> ExecuteSql(List<string> listSql) => db.ExecuteSql(listSql);

        public static int ExecuteSql(string sql, SqlParameter[] listParam) => db.ExecuteSql(sql, listParam);

        /// <summary>
        /// The ExecuteSqlTran overloads differ only in what they pass on: a statement list, a list
        /// plus an explicit IsolationLevel, one statement with parameters, or statements with one
        /// parameter list each.
        /// </summary>
        public static int ExecuteSqlTran(List<string> listSql) => db.ExecuteSqlTran(listSql);

        public static int ExecuteSqlTran(List<string> listSql, IsolationLevel level) => db.ExecuteSqlTran(listSql, level);

        public static int ExecuteSqlTran(string sql, List<SqlParameter> listParam) => db.ExecuteSqlTran(sql, listParam);

        public static int ExecuteSqlTran(List<string> listSql, List<List<SqlParameter>> listParam) => db.ExecuteSqlTran(listSql, listParam);

        public static bool Exists(string sql, params SqlParameter[] parameters) => db.Exists(sql, parameters);

        public static int GetMaxID(string fieldName, string tableName) => db.GetMaxID(fieldName, tableName);

        public static bool IsTableHasField(string tableName, string fieldName) => db.IsTableHasField(tableName, fieldName);

        public static object ExecuteProcedure(string exSql, List<string> contents) => db.ExecuteProcedure(exSql, contents);

        public static int ExecuteSqlTranForConnstring(string connstring, List<string> listSql) => db.ExecuteSqlTranForConnstring(connstring, listSql);

        public static int ExecuteSqlForConnstring(string connstring, string sql) => db.ExecuteSqlForConnstring(connstring, sql);

        public static bool DoSqlBulkCopy(string connstring, string tableName, DataTable dt) => db.DoSqlBulkCopy(connstring, tableName, dt);

        /// <summary>
        /// 打开打印 sql 功能
        /// </summary>
        /// <param name="time">单位：s，从启用时间起多久关闭记录 Sql 功能</param>
        public static string OpenPrintPageSql(int time) => db.OpenPrintPageSql(time);
    }
}
