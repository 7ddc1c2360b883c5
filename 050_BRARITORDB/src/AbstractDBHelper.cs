/*
 * Declares the shared set of database operations that each backend implements: queries returning a
 * DataSet or DataTable, scalar reads, existence checks, plain and transactional execution,
 * procedures and bulk copy. It also provides a static factory that chooses the backend. Instance
 * maps a DBConnClassify value to LocalSql, DBWebApi or DBAccess and passes the connection string
 * or address to the new object, so callers work only through the abstract members. IsPrintSql is
 * shared state visible to derived helpers; OpenPrintPageSql turns it on and schedules it to turn
 * off again after a timeout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;
using System.Data.SqlClient;

namespace BRARITOR.DB
{
    /// <summary>
    /// 抽象工厂基类
    /// </summary>
    public abstract class AbstractDBHelper
    {
        /// <summary>
        /// Protected so derived helpers can read it. Within this class it is set to true by
        /// OpenPrintPageSql and back to false only by that method's timer.
        /// </summary>
        protected bool IsPrintSql { get; set; }

        /// <summary>
        /// 测试连接
        /// </summary>
        /// <returns></returns>
        public abstract string TestConnect();
        /// <summary>
        /// 查询表设计中的列信息
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public abstract DataTable GetTableColumns(string sql);
        public abstract DataSet Query(string sql);
        public abstract DataSet QueryDataSetWithArrayByte(string sql);
        public abstract DataTable QueryTable(string sql);
        public abstract DataTable QueryTableForConnstring(string connstring, string sql);
        public abstract DataTable QueryTableWithArrayByte(string sql);
        public abstract DataTable QueryTableAsStream(string sql);


        /// <summary>
        /// 查询，忽略异常
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public abstract object GetSingleIgnoreError(string sql);
        public abstract object GetSingle(string sql);
        public abstract object GetSingle(string connstring, string sql);
        public abstract object GetSingleWithArrayByte(string sql);

        #region 方法三:
        public abstract DateTime GetServerDateTime();
        public abstract bool TableExists(string tableName);
        /// <summary>
        /// 判断表中某列是否已经存在（如果存在则不再执行修改表）
        /// </summary>
        public abstract bool ColumnExists(string tableName, string columnName);
        /// <summary>
        /// 表是否存在记录
        /// </summary>
        public abstract bool DataExists(string tableName, params string[] where);

        /// <summary>
        /// 执行sql
        /// </summary>
        public abstract int ExecuteSqlTran_DbUpdate(List<string> listSql);
        /// <summary>
        /// 执行sql
        /// </summary>
        /// <param name="exsql"></param>
        /// <returns></returns>
        public abstract int ExecuteSql(string exsql);
		public abstract Tuple<int, string> ExecuteSql(List<string> listSql);
        public abstract int ExecuteSql(string sql, SqlParameter[] listParam);
        public abstract int ExecuteSqlTran(List<string> listSql);
        public abstract int ExecuteSqlTran(List<string> listSql, IsolationLevel level);
        public abstract int ExecuteSqlTran(string sql, List<SqlParameter> listParam);
        public abstract int ExecuteSqlTran(List<string> listSql, List<List<SqlParameter>> listParam);
        public abstract bool Exists(string sql, params SqlParameter[] parameters);
        public abstract int GetMaxID(string fieldName, string tableName);
        public abstract object GetSingle(string sql, params SqlParameter[] parameters);
        public abstract bool IsTableHasField(string tableName, string fieldName);

        #endregion
        public abstract object ExecuteProcedure(string exSql, List<string> contents);
        public abstract int ExecuteSqlTranForConnstring(string connstring, List<string> listSql);
        public abstract int ExecuteSqlForConnstring(string connstring, string sql);
        public abstract bool DoSqlBulkCopy(string connstring, string tableName, DataTable dt);


        /// <summary>
        /// 打开打印sql功能
        /// </summary>
        /// <param name="time">单位：s，从启用时间起多久关闭记录Sql功能</param>
        public string OpenPrintPageSql(int time)
        {
            // A non-null message means logging was already on, and this call neither starts
            // another timer nor extends the window. Null means this call turned logging on.
            if (IsPrintSql) return "已经开启";
            IsPrintSql = true;
            // time is in seconds but System.Timers.Timer takes milliseconds, so time = 30 gives an
            // interval of 30000 ms. A zero or negative result makes the Timer constructor throw
            // ArgumentException.
            Timer aTimer = new Timer(time * 1000);
            aTimer.Enabled = true;
            // Elapsed is raised on a thread-pool thread, so the flag is cleared from a different
            // thread than the one that set it.
            aTimer.Elapsed += new ElapsedEventHandler((s, e) => IsPrintSql = false);
            return null;
        }
        /// <param name="connstr">数据库连接字符串</param>
        public static AbstractDBHelper Instance(DBConnClassify dBConnClassify, string connstr)
        {
            // LocalSql receives the string as ConnectionString, while DBWebApi and DBAccess both
            // receive it as BaseAdress. Each call returns a new object with no caching.
            switch (dBConnClassify)
            {
                case DBConnClassify.LocalSql:
                    return new LocalSql
                    {
                        ConnectionString = connstr
                    };
                case DBConnClassify.WebApi:
                    return new DBWebApi
                    {
                        BaseAdress = connstr
                    };
                case DBConnClassify.Access:
                    return new DBAccess
                    {
                        BaseAdress = connstr
                    };
                // Any other enum value yields null, so callers must check the result before use.
                default:
                    return null;
            }
        }
    }
}
