/*
 * Implements the database helper over OLE DB, using BaseAdress as the connection string for every
 * call. Each call opens its own connection, runs one text command and disposes everything before
 * returning. Only TestConnect, Query, QueryDataSetWithArrayByte, QueryTable and ExecuteSql(string)
 * reach the database. The column-info, array-byte and stream table variants forward to QueryTable,
 * and GetServerDateTime reads the local clock. Most other members throw NotImplementedException,
 * either directly or by forwarding to a member that does, and the list overload of ExecuteSql
 * returns null.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace BRARITOR.DB
{
    /// <summary>
    /// AccessSQLHelper
    /// </summary>
    public class DBAccess : AbstractDBHelper
    {
        /// <summary>
        /// Instance assigns the caller's connstr here, so this holds a complete OLE DB connection
        /// string, not a web address.
        /// </summary>
        public string BaseAdress { get; set; }

        public override string TestConnect()
        {
            // Reports through the return value instead of an exception: null when Open succeeds,
            // otherwise the exception's message. The using block closes the connection immediately
            // after a successful open.
            try
            {
                using (OleDbConnection conn = new OleDbConnection(BaseAdress))
                {
                    conn.Open();
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// No schema query is built here. The caller's SQL runs through QueryTable, and whatever
        /// rows it returns are the column information.
        /// </summary>
        public override DataTable GetTableColumns(string sql)
        {
            return QueryTable(sql);
        }

        /// <summary>
        /// Fill on a DataSet adds one table for each result set the command returns, whereas the
        /// DataTable overload used by QueryTable keeps only the first.
        /// </summary>
        public override DataSet Query(string sql)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(BaseAdress))
                {
                    using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                    {
                        using (OleDbDataAdapter da = new OleDbDataAdapter())
                        {
                            DataSet ds = new DataSet();
                            // The connection is opened before Fill, so Fill leaves it open; an
                            // adapter closes only connections it opened itself. The enclosing
                            // using block then closes it.
                            conn.Open();
                            cmd.CommandType = CommandType.Text;
                            da.SelectCommand = cmd;
                            da.Fill(ds);
                            return ds;
                        }
                    }
                }

            }
            catch (System.Exception e)
            {
                // The catch rethrows the same exception object, so callers receive the provider's
                // exception type unchanged.
                throw e;
            }
        }
        /// <summary>
        /// Runs the same steps as Query; binary columns receive no special handling here.
        /// </summary>
        public override DataSet QueryDataSetWithArrayByte(string sql)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(BaseAdress))
                {
                    using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                    {
                        using (OleDbDataAdapter da = new OleDbDataAdapter())
                        {
                            DataSet ds = new DataSet();
                            conn.Open();
                            cmd.CommandType = CommandType.Text;
                            da.SelectCommand = cmd;
                            da.Fill(ds);
                            return ds;
                        }
                    }
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Shared read path: GetTableColumns, QueryTableWithArrayByte and QueryTableAsStream all
        /// end here.
        /// </summary>
        public override DataTable QueryTable(string sql)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(BaseAdress))
                {
                    using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                    {
                        using (OleDbDataAdapter da = new OleDbDataAdapter())
                        {
                            DataTable dt = new DataTable();
                            conn.Open();
                            cmd.CommandType = CommandType.Text;
                            da.SelectCommand = cmd;
                            da.Fill(dt);
                            return dt;
                        }
                    }
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Throws, so on this backend only the source named by BaseAdress can be queried.
        /// </summary>
        public override DataTable QueryTableForConnstring(string connstring, string sql)
        {
            throw new System.NotImplementedException();
        }

        public override DataTable QueryTableWithArrayByte(string sql)
        {
            return QueryTable(sql);
        }
        public override DataTable QueryTableAsStream(string sql)
        {
            return QueryTable(sql);
        }

        /// <summary>
        /// Throws NotImplementedException. GetSingleWithArrayByte forwards here, so both scalar
        /// reads fail on this backend.
        /// </summary>
        public override object GetSingle(string sql)
        {
            throw new System.NotImplementedException();
        }

        public override object GetSingleWithArrayByte(string sql)
        {
            return GetSingle(sql);
        }

        /// <summary>
        /// Returns the local machine clock. Nothing is queried, so the value can differ from the
        /// database server's time.
        /// </summary>
        public override System.DateTime GetServerDateTime()
        {
            return System.DateTime.Now;
        }

        public override bool TableExists(string tableName)
        {
            throw new System.NotImplementedException();
        }

        public override bool ColumnExists(string tableName, string columnName)
        {
            throw new System.NotImplementedException();
        }

        public override bool DataExists(string tableName, params string[] where)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Returns ExecuteNonQuery's result: the affected-row count for INSERT, UPDATE and DELETE,
        /// and -1 for other statement types.
        /// </summary>
        public override int ExecuteSql(string exsql)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(BaseAdress))
                {
                    using (OleDbCommand cmd = new OleDbCommand(exsql, conn))
                    {
                        conn.Open();
                        cmd.CommandType = CommandType.Text;
                        return cmd.ExecuteNonQuery();
                    }
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs none of the statements and returns null instead of a tuple, so callers must check
        /// for null before reading Item1 or Item2.
        /// </summary>
        public override System.Tuple<int, string> ExecuteSql(System.Collections.Generic.List<string> listSql)
        {
            return null;
        }

        /// <summary>
        /// Forwards to ExecuteSqlTran(List&lt;string&gt;), which throws, so this call throws
        /// NotImplementedException as well.
        /// </summary>
        public override int ExecuteSqlTran_DbUpdate(System.Collections.Generic.List<string> listSql)
        {
            return ExecuteSqlTran(listSql);
        }

        public override int ExecuteSqlTran(System.Collections.Generic.List<string> listSql)
        {
            throw new System.NotImplementedException();
        }

        public override int ExecuteSqlTran(System.Collections.Generic.List<string> listSql, IsolationLevel level)
        {
            throw new System.NotImplementedException();
        }
        public override int ExecuteSqlTran(string sql, System.Collections.Generic.List<SqlParameter> listParam)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Every overload taking SqlParameter values throws on this backend, including the
        /// transactional ones.
        /// </summary>
        public override int ExecuteSql(string sql, SqlParameter[] listParam)
        {
            throw new System.NotImplementedException();
        }

        public override int ExecuteSqlTran(System.Collections.Generic.List<string> listSql, System.Collections.Generic.List<System.Collections.Generic.List<SqlParameter>> listParam)
        {
            throw new System.NotImplementedException();
        }

        public override object GetSingle(string connstring, string sql)
        {
            throw new System.NotImplementedException();
        }

        public override int GetMaxID(string fieldName, string tableName)
        {
            throw new System.NotImplementedException();
        }

        public override object GetSingleIgnoreError(string sql)
        {
            throw new System.NotImplementedException();
        }

        public override object GetSingle(string sql, params SqlParameter[] parameters)
        {
            throw new System.NotImplementedException();
        }

        public override bool Exists(string sql, params SqlParameter[] parameters)
        {
            throw new System.NotImplementedException();
        }

        public override bool IsTableHasField(string tableName, string fieldName)
        {
            throw new System.NotImplementedException();
        }

        public override object ExecuteProcedure(string exSql, System.Collections.Generic.List<string> contents)
        {
            throw new System.NotImplementedException();
        }

        public override int ExecuteSqlTranForConnstring(string connstring, System.Collections.Generic.List<string> listSql)
        {
            throw new System.NotImplementedException();
        }

        public override int ExecuteSqlForConnstring(string connstring, string sql)
        {
            throw new System.NotImplementedException();
        }

        public override bool DoSqlBulkCopy(string connstring, string tableName, DataTable dt)
        {
            throw new System.NotImplementedException();
        }
    }
}
