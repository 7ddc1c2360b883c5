/*
 * Runs SQL Server work for the LocalSql helper: queries into DataSet or DataTable, scalar reads,
 * single statements, transactional batches, stored procedures, data readers and bulk copy. Most
 * calls use the ConnectionString property; the overloads that take a connstring argument use that
 * string instead. Each call opens its own SqlConnection and closes it at the end, except the
 * methods that return a SqlDataReader. Most calls also queue the SQL text through checkFC. A
 * background thread started in the constructor drains that queue to File.WriteLine and to log4net,
 * so logging never blocks the caller.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using log4net;
using ZrLog4Net;

namespace BRARITOR.DB {
    /// <summary>
    /// Implements the AbstractDBHelper overrides for SQL Server and adds overloads that take
    /// timeouts, parameters or isolation levels.
    /// </summary>
    public class LocalSql : AbstractDBHelper {
        /// <summary>
        /// Shared between any thread that calls a query method (producers) and the single writeLog
        /// thread (consumer), so it must stay a concurrent queue.
        /// </summary>
        private ConcurrentQueue<string> queueLog = new ConcurrentQueue<string>();
        /// <summary>
        /// Every instance starts its own logging thread, so each new LocalSql adds another polling
        /// thread.
        /// </summary>
        public LocalSql() {
            File.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " .ctor:" + typeof(LocalSql).FullName);
            // IsBackground lets the process exit even though writeLog never returns.
            var threadWriteLog = new Thread(writeLog) { IsBackground = true };
            threadWriteLog.Start();
        }

        /// <summary>
        /// Must be set before any method that does not take its own connstring argument; those
        /// methods pass it straight to new SqlConnection.
        /// </summary>
        public string ConnectionString { get; set; }

        #region 测试连接
        /// <summary>
        /// 测试连接
        /// </summary>
        /// <returns></returns>
        public override string TestConnect() {
            // Returns null when a connection opens and then closes without error; otherwise it
            // returns the exception message, which is also written to File.
            try {
                using (SqlConnection connection = new SqlConnection(ConnectionString)) {
                    connection.Open();
                }
                return null;
            } catch (Exception ex) {
                File.WriteLine("TestConnect:" + ex.Message);
                return ex.Message;
            }
        }
        #endregion

        #region 扩展基本方法
        /// <summary>
        /// 可选参数，替代重载
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="sqlParameters"></param>
        /// <param name="contents"></param>
        private void checkFC(string sql, SqlParameter[] sqlParameters = null, IList<string> contents = null) {
            // Parameters win over contents when both are given. For example, "select * from t
            // where id=@id" with @id holding 5 is queued as "select * from t where
            // id=@id;params5". Several values are joined with commas, and the parameter names are
            // not included.
            if (sqlParameters != null) {
                queueLog.Enqueue(sql + ";params" + string.Join(",", sqlParameters.Select(x => x.SqlValue).ToArray()));
            } else if (contents != null) {
                queueLog.Enqueue(sql + ";params" + string.Join(",", contents));
            } else {
                queueLog.Enqueue(sql);
            }
        }
        /// <summary>
        /// Runs forever on the constructor's thread. When the queue is empty it polls every 500 ms;
        /// otherwise it drains every queued entry before sleeping again.
        /// </summary>
        private void writeLog() {
            while (true) {
                if (queueLog.IsEmpty) {
                    Thread.Sleep(500);
                } else {
                    string sqllog;
                    while (queueLog.TryDequeue(out sqllog)) {
                        File.WriteLine(sqllog);
                        // Every entry goes to File, but only entries without the substring "FC"
                        // reach the log4net logger.
                        if (!sqllog.Contains("FC")) {
                            LogManager.GetLogger("logfiliale").Info(sqllog);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread queued from the batch ExecuteSqlTran overloads. The
        /// argument is an object[] of { List&lt;string&gt; statements, int index }, and the casts
        /// throw if that shape changes.
        /// </summary>
        private void appendLog(object data) {
            object[] args = (object[])data;
            List<string> listSql = (List<string>)args[0];
            int index = (int)args[1];
            // With three statements, a failure at index 1 gives 1 < 2, so the first entry gets a
            // prefix naming the index. A full success leaves index at 3, so 3 < 2 is false and
            // there is no prefix. A failure at the last index, 2, also gets no prefix.
            if (index < listSql.Count - 1) {
                // The prefix is written into the caller's own list object, not into a copy.
                listSql[0] = "第" + index + "条抛出异常。" + Environment.NewLine + listSql[0];
            }
            File.WriteLines(listSql);
        }
        #endregion

        #region Query
        #region 查询DataTable
        /// <summary>
        /// 表結構字段
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override DataTable GetTableColumns(string sql) {
            // Returns the full result of the query through QueryTable, so the caller's SQL decides
            // whether rows or only the schema come back.
            return QueryTable(sql);
        }
        #endregion

        #region 查询DataSet
        public override DataSet QueryDataSetWithArrayByte(string sql) {
            return Query(sql);
        }
        /// <summary>
        /// Uses a 30-second command timeout.
        /// </summary>
        public override DataSet Query(string sql) {
            return Query(sql, 30);
        }

        /// <summary>
        /// The timeout is in seconds and applies to the SelectCommand only. The result table is
        /// always named "ds".
        /// </summary>
        public DataSet Query(string sql, int timeOut) {
            checkFC(sql);
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                DataSet ds = new DataSet();
                try {
                    conn.Open();
                    SqlDataAdapter sda = new SqlDataAdapter(sql, conn);
                    sda.SelectCommand.CommandTimeout = timeOut;
                    sda.Fill(ds, "ds");
                } catch (SqlException ex) {
                    // The SqlException is replaced by a plain Exception that carries only its
                    // message, so callers cannot catch SqlException from this overload.
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }

        /// <summary>
        /// PrepareCommand opens the connection itself, so there is no explicit Open here.
        /// </summary>
        public DataSet Query(string sql, params SqlParameter[] parameters) {
            checkFC(sql, parameters);
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, conn, null, sql, parameters);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd)) {
                    DataSet ds = new DataSet();
                    try {
                        da.Fill(ds, "ds");
                        // A SqlParameter can belong to only one SqlParameterCollection at a time.
                        // Clearing it here lets the caller pass the same parameter objects to
                        // another command.
                        cmd.Parameters.Clear();
                    } catch (SqlException ex) {
                        throw new Exception(ex.Message);
                    }
                    return ds;
                }
            }
        }
        #endregion
        #endregion

        #region 查询单表
        /// <summary>
        /// 查询单表
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>DataTable</returns>
        public override DataTable QueryTable(string sql) {
            // QueryTable, QueryTableWithArrayByte and QueryTableAsStream all end in the same
            // QueryTab(sql) path with no timeout set on the command.
            return QueryTab(sql);
        }
        public override DataTable QueryTableWithArrayByte(string sql) {
            return QueryTab(sql);
        }

        public override DataTable QueryTableAsStream(string sql) {
            return QueryTab(sql);
        }

        /// <summary>
        /// Uses the connstring argument instead of ConnectionString and is not queued through
        /// checkFC, so this SQL never reaches writeLog.
        /// </summary>
        public override DataTable QueryTableForConnstring(string connstring, string sql) {
            using (SqlConnection conn = new SqlConnection(connstring)) {
                DataTable table = new DataTable();
                try {
                    conn.Open();
                    SqlCommand command = new SqlCommand(sql, conn);
                    SqlDataAdapter da = new SqlDataAdapter(command);
                    da.Fill(table);
                    return table;
                } catch (SqlException ex) {
                    throw ex;
                }
            }
        }
        #region Query

        /// <summary>
        /// Fills an unnamed DataTable and returns it from inside the using block; the connection is
        /// disposed after the return value has been produced.
        /// </summary>
        public DataTable QueryTab(string sql) {
            checkFC(sql);
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                DataTable table = new DataTable();
                try {
                    conn.Open();
                    SqlCommand command = new SqlCommand(sql, conn);
                    SqlDataAdapter da = new SqlDataAdapter(command);
                    da.Fill(table);
                    return table;
                } catch (SqlException ex) {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Unlike QueryTab(sql), a SqlException here is rewrapped as a plain Exception with only
        /// the message.
        /// </summary>
        public DataTable QueryTab(string sql, params SqlParameter[] parameters) {
            checkFC(sql, parameters);
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, conn, null, sql, parameters);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd)) {
                    DataTable dt = new DataTable();
                    try {
                        da.Fill(dt);
                        cmd.Parameters.Clear();
                    } catch (SqlException ex) {
                        throw new Exception(ex.Message);
                    }
                    return dt;
                }
            }
        }
        #endregion
        #endregion

        #region 返回首行首列 connstring
        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public override object GetSingle(string connstring, string sql) {
            // Uses the given connstring with a fixed 30-second timeout. Both a missing row (null)
            // and a SQL NULL (DBNull) come back as null, so callers cannot tell the two apart.
            checkFC(sql);
            using (SqlConnection connection = new SqlConnection(connstring)) {
                using (SqlCommand cmd = new SqlCommand(sql, connection)) {
                    try {
                        connection.Open();
                        cmd.CommandTimeout = 30;
                        object obj = cmd.ExecuteScalar();
                        if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value)) {
                            return null;
                        }
                        return obj;
                    } catch (SqlException e) {
                        connection.Close();
                        throw e;
                    }
                }
            }
        }
        #endregion

        #region 返回首行首列
        /// <summary>
        /// GetSingleWithArrayByte and GetSingleIgnoreError both forward unchanged to
        /// GetSingle(sql), so a SqlException still propagates from GetSingleIgnoreError.
        /// </summary>
        public override object GetSingleWithArrayByte(string sql) {
            return GetSingle(sql);
        }


        public override object GetSingleIgnoreError(string sql) {
            return GetSingle(sql);
        }
        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public override object GetSingle(string sql) {
            return GetSingle(sql, 30);
        }

        /// <summary>
        /// For example, "select max(id) from t" on an empty table yields DBNull, which this method
        /// turns into null.
        /// </summary>
        public object GetSingle(string sql, int timeOut) {
            checkFC(sql);
            using (SqlConnection connection = new SqlConnection(ConnectionString)) {
                using (SqlCommand cmd = new SqlCommand(sql, connection)) {
                    try {
                        connection.Open();
                        cmd.CommandTimeout = timeOut;
                        object obj = cmd.ExecuteScalar();
                        if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value)) {
                            return null;
                        }
                        return obj;
                    } catch (SqlException e) {
                        connection.Close();
                        throw e;
                    }
                }
            }
        }
        /// <summary>
        /// Has no explicit timeout, so the SqlCommand default applies. Parameters are cleared only
        /// after a successful execution.
        /// </summary>
        public override object GetSingle(string sql, params SqlParameter[] parameters) {
            checkFC(sql, parameters);
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                using (SqlCommand cmd = new SqlCommand()) {
                    try {
                        PrepareCommand(cmd, conn, null, sql, parameters);
                        object obj = cmd.ExecuteScalar();
                        cmd.Parameters.Clear();
                        if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value)) {
                            return null;
                        }
                        return obj;
                    } catch (SqlException e) {
                        throw e;
                    }
                }
            }
        }
        #endregion

        #region 执行批量语句
        /// <summary>
        /// All these forwarding overloads end in ExecuteSqlTran(listSql, level, timeOut) with
        /// ReadCommitted isolation and a 30-second timeout unless the caller says otherwise.
        /// </summary>
        public override int ExecuteSqlTran_DbUpdate(List<string> listSql) {
            return ExecuteSqlTran(listSql, 30);
        }
        public override int ExecuteSqlTran(List<string> listSql) {
            return ExecuteSqlTran(listSql, IsolationLevel.ReadCommitted, 30);
        }
        public override int ExecuteSqlTran(List<string> listSql, IsolationLevel level) {
            return ExecuteSqlTran(listSql, level, 30);
        }
        public int ExecuteSqlTran(List<string> listSql, int timeOut = 30) {
            return ExecuteSqlTran(listSql, IsolationLevel.ReadCommitted, timeOut);
        }
        /// <summary>
        /// Forwards to the connstring overload, which logs each statement before running it and
        /// clamps negative row counts.
        /// </summary>
        public override int ExecuteSqlTranForConnstring(string connstring, List<string> listSql) {
            return ExecuteSqlTran(connstring, listSql, IsolationLevel.ReadCommitted, 30);
        }
        /// <summary>
        /// 执行指定连接字符串的
        /// </summary>
        public int ExecuteSqlTran(string connstring, List<string> listSql, IsolationLevel level = IsolationLevel.ReadCommitted, int timeOut = 30) {
            // Runs every statement on one connection inside one transaction: either all of them
            // commit, or any exception rolls them all back and is rethrown.
            using (SqlConnection conn = new SqlConnection(connstring)) {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = timeOut;
                cmd.Connection = conn;

                SqlTransaction tx = conn.BeginTransaction(level);
                cmd.Transaction = tx;
                int index = 0;
                try {
                    int count = 0;
                    for (int n = 0; n < listSql.Count; n++) {
                        // Each statement is queued through checkFC and added to ExSqlLog.Helper
                        // before it runs, even when it is later skipped as blank.
                        checkFC(listSql[n]);
                        ExSqlLog.Helper.Add(listSql[n]);

                        string strsql = listSql[n];
                        // Statements with one or fewer non-space characters are skipped. For
                        // example, "" or ";" is skipped, while "x;" runs.
                        if (strsql.Trim().Length > 1) {
                            cmd.CommandText = strsql;
                            int result = cmd.ExecuteNonQuery();
                            // ExecuteNonQuery returns -1 for statements that report no affected
                            // rows. Clamping makes [-1, 3] add up to 3 instead of 2.
                            count += result < 0 ? 0 : result;
                        }
                        index++;
                    }
                    tx.Commit();
                    return count;
                } catch (Exception e) {
                    tx.Rollback();
                    throw e;
                }
            }
        }
        /// <summary>
        /// Same transaction pattern as the connstring overload, but the counter is a plain sum of
        /// ExecuteNonQuery results. The loop variable index is declared outside try, so the catch
        /// and finally can report how far the batch got.
        /// </summary>
        public int ExecuteSqlTran(List<string> listSql, IsolationLevel level, int timeOut) {
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = timeOut;
                cmd.Connection = conn;

                SqlTransaction tx = conn.BeginTransaction(level);
                cmd.Transaction = tx;
                int index = 0;
                try {
                    int count = 0;
                    index = 0;
                    for (; index < listSql.Count; index++) {

                        if (listSql[index].Trim().Length > 1) {
                            cmd.CommandText = listSql[index];
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                    return count;
                } catch (Exception e) {
                    // cmd.CommandText still holds the last statement assigned to the command,
                    // which is written with the index to File before rollback.
                    File.WriteLine(string.Format("第{0}条抛出异常：{1}", index, cmd.CommandText));
                    File.WriteException(e);
                    tx.Rollback();
                    throw e;
                } finally {
                    // The finally runs on both success and failure, so appendLog always writes the
                    // whole batch on a thread-pool thread after this method returns or throws.
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(appendLog), new object[] { listSql, index });
                }
            }
        }
        /// <summary>
        /// Wraps the single statement and its parameter list into one-element lists, so it still
        /// runs inside a transaction.
        /// </summary>
        public override int ExecuteSqlTran(string sql, List<SqlParameter> listParam) {
            return ExecuteSqlTran(new List<string> { sql }, new List<List<SqlParameter>> { listParam });
        }
        public override int ExecuteSqlTran(List<string> listSql, List<List<SqlParameter>> listParam) {
            return ExecuteSqlTran(listSql, listParam, 30);
        }
        public int ExecuteSqlTran(List<string> listSql, List<List<SqlParameter>> listParam, int timeOut = 30) {
            return ExecuteSqlTran(listSql, listParam, IsolationLevel.ReadCommitted, timeOut);
        }
        /// <summary>
        /// listParam must line up with listSql by index: listParam[i] holds the parameters for
        /// listSql[i], and a null entry means no parameters. A shorter listParam throws when an
        /// index past its end is reached.
        /// </summary>
        public int ExecuteSqlTran(List<string> listSql, List<List<SqlParameter>> listParam, IsolationLevel level, int timeOut = 30) {
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.CommandTimeout = timeOut;
                cmd.Connection = conn;

                SqlTransaction tx = conn.BeginTransaction(level);
                cmd.Transaction = tx;
                int index = 0;
                try {
                    int count = 0;
                    index = 0;
                    while (index < listSql.Count) {
                        // Null, empty or whitespace-only statements are skipped but still advance
                        // index, which keeps the two lists aligned.
                        if (string.IsNullOrWhiteSpace(listSql[index])) {
                        } else {
                            var parameters = listParam[index] == null ? null : listParam[index].ToArray();
                            // The ExSqlLog.Helper entry uses the same "sql;params..." layout as
                            // checkFC; this overload does not call checkFC.
                            ExSqlLog.Helper.Add(listSql[index] + ";params" + string.Join(",", (parameters ?? new SqlParameter[0]).Select(x => x.SqlValue).ToArray()));
                            // Passing tx binds the reused command to the open transaction on every
                            // statement.
                            PrepareCommand(cmd, conn, tx, listSql[index], parameters);
                            count += cmd.ExecuteNonQuery();
                            // The same cmd is reused for every statement and PrepareCommand
                            // appends parameters, so clearing them is required before the next
                            // iteration.
                            cmd.Parameters.Clear();
                        }
                        index++;
                    }
                    tx.Commit();
                    return count;
                } catch (Exception e) {
                    // Writes the failing statement's text from listSql at the current index, then
                    // the exception, then rolls back.
                    File.WriteLine(string.Format("第{0}条抛出异常：{1}", index, listSql[index]));
                    File.WriteException(e);
                    tx.Rollback();
                    throw e;
                } finally {
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(appendLog), new object[] { listSql, index });
                }
            }
        }
        #endregion

        #region 执行SQL语句
        /// <summary>
        /// Runs one statement against the given connstring with a 30-second timeout and returns
        /// ExecuteNonQuery's count.
        /// </summary>
        public override int ExecuteSqlForConnstring(string connstring, string exSql) {
            checkFC(exSql);
            using (SqlConnection conn = new SqlConnection(connstring)) {
                using (SqlCommand cmd = new SqlCommand(exSql, conn)) {
                    try {
                        conn.Open();
                        cmd.CommandTimeout = 30;
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    } catch (SqlException e) {
                        conn.Close();
                        throw e;
                    }
                }
            }
        }
        /// <summary>
        /// 执行按先后次序的语句
        /// </summary>
        /// <param name="listSql"></param>
        /// <returns></returns>
        public override Tuple<int, string> ExecuteSql(List<string> listSql) {
            // Runs each statement on its own connection with no shared transaction. It stops at
            // the first failure and returns the rows counted so far with the exception message;
            // statements that ran earlier stay applied. On full success the message is null.
            int rows = 0;
            foreach (var item in listSql) {
                checkFC(item);
                try {
                    rows += this.ExecuteSqlByTime(item, 30);
                } catch (Exception ex) {
                    return new Tuple<int, string>(rows, ex.Message);
                }
            }
            return new Tuple<int, string>(rows, default(string));
        }
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="exSql"></param>
        /// <returns></returns>
        public override int ExecuteSql(string exSql) {
            // Records the statement in ExSqlLog.Helper first, then runs it with a 30-second
            // timeout.
            ExSqlLog.Helper.Add(exSql);
            return ExecuteSqlByTime(exSql, 30);
        }
        /// <summary>
        /// 不记录日志
        /// </summary>
        /// <param name="exSql"></param>
        /// <returns></returns>
        public int ExecuteSqlNoSQLLog(string exSql) {
            // Skips only ExSqlLog.Helper; ExecuteSqlByTime still queues the SQL through checkFC,
            // so it still reaches File and, unless it contains "FC", log4net.
            return ExecuteSqlByTime(exSql, 30);
        }
        /// <summary>
        /// Shared executor for the single-statement overloads: it opens a new connection, applies
        /// the timeout in seconds and returns the affected-row count.
        /// </summary>
        private int ExecuteSqlByTime(string exSql, int timeOut) {
            checkFC(exSql);
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                using (SqlCommand cmd = new SqlCommand(exSql, conn)) {
                    try {
                        conn.Open();
                        cmd.CommandTimeout = timeOut;
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    } catch (SqlException e) {
                        Debug.WriteLine(exSql);
                        conn.Close();
                        throw e;
                    }
                }
            }
        }
        #endregion

        #region 带参数执行存储过程

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="exSql"></param>
        /// <param name="contents"></param>
        /// <returns></returns>
        public override object ExecuteProcedure(string exSql, List<string> contents) {
            // The list must be non-null, since it is joined for logging and then counted.
            checkFC(exSql, contents: contents);
            ExSqlLog.Helper.Add(exSql + ";params" + string.Join(",", contents));
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                SqlCommand cmd = new SqlCommand(exSql, conn);
                cmd.CommandText = exSql;
                cmd.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i < contents.Count; i++) {
                    // Input names follow the position in the list. For example, three values
                    // become @inputValue, @inputValue1 and @inputValue2, each an NVarChar(500).
                    SqlParameter parInputValue = new SqlParameter("@inputValue" + (i == 0 ? "" : i.ToString()), SqlDbType.NVarChar, 500);
                    parInputValue.Value = contents[i];
                    cmd.Parameters.Add(parInputValue);
                }
                // The procedure must declare @outputValue as an output parameter; its value after
                // execution is the method's result.
                SqlParameter par = new SqlParameter("@outputValue", SqlDbType.NVarChar, 500);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);
                try {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    return par.Value;
                } catch (SqlException e) {
                    throw e;
                } finally {
                    // Disposes the command in finally because it was not created in a using block.
                    cmd.Dispose();
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// The caller owns the returned reader and must close or dispose it. CloseConnection ties
        /// the connection's lifetime to the reader, and nothing else closes it.
        /// </summary>
        public SqlDataReader ExecuteReader(string strSQL) {
            checkFC(strSQL);
            SqlConnection connection = new SqlConnection(ConnectionString);
            SqlCommand cmd = new SqlCommand(strSQL, connection);
            try {
                connection.Open();
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return myReader;
            } catch (SqlException e) {
                throw e;
            }
        }

        /// <summary>
        /// Runs a parameterised statement on a new connection and returns the affected-row count.
        /// </summary>
        public override int ExecuteSql(string exSql, SqlParameter[] cmdParms) {
            checkFC(exSql, cmdParms);
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                using (SqlCommand cmd = new SqlCommand()) {
                    try {
                        PrepareCommand(cmd, conn, null, exSql, cmdParms);
                        int rows = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        return rows;
                    } catch (SqlException e) {
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// Each Hashtable key is the SQL text and each value must be that statement's
        /// SqlParameter[]. Keys are unique, so the same SQL text cannot appear twice. Statements
        /// run in Hashtable enumeration order, which does not follow insertion order.
        /// </summary>
        public void ExecuteSqlTran(Hashtable SQLStringList) {
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                conn.Open();
                using (SqlTransaction tx = conn.BeginTransaction()) {
                    SqlCommand cmd = new SqlCommand();
                    try {
                        foreach (DictionaryEntry myDE in SQLStringList) {
                            string cmdText = myDE.Key.ToString();
                            SqlParameter[] cmdParms = (SqlParameter[])myDE.Value;
                            PrepareCommand(cmd, conn, tx, cmdText, cmdParms);
                            int val = cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                        }
                        tx.Commit();
                    } catch (SqlException) {
                        tx.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Chains statements inside one transaction. After each statement, the value of any Output
        /// parameter is converted to int and written into the InputOutput parameters of the next
        /// statement. The first statement receives 0.
        /// </summary>
        public void ExecuteSqlTranWithIndentity(Hashtable SQLStringList) {
            using (SqlConnection conn = new SqlConnection(ConnectionString)) {
                conn.Open();
                using (SqlTransaction tx = conn.BeginTransaction()) {
                    SqlCommand cmd = new SqlCommand();
                    try {
                        int indentity = 0;
                        foreach (DictionaryEntry myDE in SQLStringList) {
                            string cmdText = myDE.Key.ToString();
                            SqlParameter[] cmdParms = (SqlParameter[])myDE.Value;
                            foreach (SqlParameter q in cmdParms) {
                                if (q.Direction == ParameterDirection.InputOutput) {
                                    q.Value = indentity;
                                }
                            }
                            PrepareCommand(cmd, conn, tx, cmdText, cmdParms);
                            int val = cmd.ExecuteNonQuery();
                            foreach (SqlParameter q in cmdParms) {
                                if (q.Direction == ParameterDirection.Output) {
                                    // Convert.ToInt32 throws if the output value cannot be
                                    // converted, and that exception is not a SqlException.
                                    indentity = Convert.ToInt32(q.Value);
                                }
                            }
                            cmd.Parameters.Clear();
                        }
                        tx.Commit();
                    } catch (SqlException) {
                        tx.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the parameters right after ExecuteReader so they can be reused; the connection
        /// closes only when the caller closes the returned reader.
        /// </summary>
        public SqlDataReader ExecuteReader(string SQLString, params SqlParameter[] cmdParms) {
            SqlConnection conn = new SqlConnection(ConnectionString);
            SqlCommand cmd = new SqlCommand();
            try {
                PrepareCommand(cmd, conn, null, SQLString, cmdParms);
                SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return myReader;
            } catch (SqlException) {
                throw;
            }
        }

        #endregion
        #region private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
        /// <summary>
        /// Opens the connection if needed, points the command at it and sets plain-text mode. It
        /// attaches trans only when one is given and appends each parameter.
        /// </summary>
        private void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms) {
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = CommandType.Text;
            if (cmdParms != null) {
                foreach (SqlParameter parameter in cmdParms) {
                    // Input and InputOutput parameters with a null Value are sent as DBNull.Value,
                    // which SQL Server receives as NULL.
                    if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                        (parameter.Value == null)) {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 判断表是否存在某个字段
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="fieldName">列名称</param>
        /// <returns>是否存在</returns>
        public override bool IsTableHasField(string tableName, string fieldName) {
            // Counts syscolumns rows matching the table's object_id and the column name. A count
            // above 0 means the field exists, and a null result means it does not.
            string strsql = "select count(1) from syscolumns where [id]=object_id(@tableName) and [name]=@fieldName";
            checkFC(strsql);
            object obj = GetSingle(strsql, new SqlParameter("@tableName", tableName), new SqlParameter("@fieldName", fieldName));
            if (obj == null) {
                return false;
            } else {
                return Convert.ToInt32(obj) > 0;
            }
        }
        public override int GetMaxID(string fieldName, string tableName) {
            // Both names are placed straight into the SQL text. If the current maximum is 7, the
            // query returns 8. On an empty table max() is NULL, so NULL+1 is NULL, GetSingle
            // returns null and the method returns 1.
            string strsql = "select max(" + fieldName + ")+1 from " + tableName;
            checkFC(strsql);
            object obj = GetSingle(strsql);
            if (obj == null) {
                return 1;
            } else {
                return int.Parse(obj.ToString());
            }
        }
        /// <summary>
        /// Passes the scalar, possibly null, to the ToBool extension.
        /// </summary>
        public bool Exists(string sql) {
            return GetSingle(sql).ToBool();
        }
        /// <summary>
        /// 表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public override bool TableExists(string tableName) {
            // The name is wrapped in brackets before object_id. OBJECTPROPERTY IsUserTable = 1
            // limits the match to user tables.
            string strsql = "select count(*) from sysobjects where id = object_id(N'[' + @tableName + N']') and OBJECTPROPERTY(id, N'IsUserTable') = 1";
            checkFC(strsql);
            return (GetSingle(strsql, new SqlParameter("@tableName", tableName))).ToBool();
        }
        /// <summary>
        /// 判断某表某列是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">列名</param>
        /// <returns></returns>
        public override bool ColumnExists(string tableName, string columnName) {
            string strsql = "IF EXISTS(SELECT TOP 1 1 FROM sys.columns WHERE OBJECT_ID=OBJECT_ID(@tableName) AND name=@columnName) SELECT 1 ELSE SELECT 0";
            checkFC(strsql);
            object obj = GetSingle(strsql, new SqlParameter("@tableName", tableName), new SqlParameter("@columnName", columnName));
            // Only a result of exactly "0" gives false; any other result, including null, gives
            // true.
            if (obj != null && obj.ToString() == "0")
                return false;
            else
                return true;
        }
        /// <summary>
        /// 判断某表的记录是否存在
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="where">记录查询参数</param>
        /// <returns></returns>
        public override bool DataExists(string tableName, params string[] where) {
            // The where fragments are joined with " AND ". For example, ["a=1", "b=2"] becomes
            // "WHERE a=1 AND b=2". Both the table name and the fragments are placed into the SQL
            // text.
            string strsql = string.Format("IF EXISTS(SELECT TOP 1 1 FROM {0} WHERE {1}) SELECT 1 ELSE SELECT 0", tableName, string.Join(" AND ", where));
            checkFC(strsql);
            object obj = GetSingle(strsql);
            if (obj != null && obj.ToString() == "0")
                return false;
            else
                return true;
        }
        public override bool Exists(string sql, params SqlParameter[] parameters) {
            return GetSingle(sql, parameters).ToBool();
        }

        /// <summary>
        /// Reads the database server's clock, not the local machine's.
        /// </summary>
        public override DateTime GetServerDateTime() {
            object obj = GetSingle($"SELECT getdate()");
            return Convert.ToDateTime(obj);
        }

        /// <summary>
        /// 判断表是否有自增列
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool HavePK(string tableName) {
            // Returns true when the table has at least one identity column, because GetSingle then
            // returns that column's name instead of null.
            string strsql = "SELECT name FROM syscolumns WHERE id = object_id(@tableName) AND COLUMNPROPERTY(id,name,'IsIdentity')=1";
            checkFC(strsql);
            return (GetSingle(strsql, new SqlParameter("@tableName", tableName)) == null ? 0 : 1) == 1;
        }
        #endregion

        #region 将DataTable类型的数据插入到数据库中
        /// <summary>
        /// 将DataTable类型的数据插入到数据库中
        /// </summary>
        /// <param name="connstring">数据库连接字符串</param>
        /// <param name="tableName">DestinationTableName</param>
        /// <param name="dt">DataTable类型的数据</param>
        public override bool DoSqlBulkCopy(string connstring, string tableName, DataTable dt) {
            // Maps every DataTable column to the destination column with the same name, so each
            // source column name must exist in tableName. It returns true only after WriteToServer
            // completes; failures propagate as exceptions.
            using (SqlBulkCopy sqlbulkcopy = new SqlBulkCopy(connstring)) {
                try {
                    sqlbulkcopy.DestinationTableName = tableName;
                    for (int i = 0; i < dt.Columns.Count; i++) {
                        sqlbulkcopy.ColumnMappings.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                    }
                    sqlbulkcopy.WriteToServer(dt);
                } catch (Exception ex) {
                    throw ex;
                }
            }
            return true;
        }
        /// <summary>
        /// 将DataTable类型的数据插入到数据库中
        /// </summary>
        /// <param name="connstring">数据库连接字符串</param>
        /// <param name="tableName">DestinationTableName</param>
        /// <param name="dt">DataTable类型的数据</param>
        public bool DoSqlBulkCopy(string connstring, string tableName, DataTable dt, SqlBulkCopyOptions option) {
            // Same name-to-name mapping as the other DoSqlBulkCopy overload, with
            // SqlBulkCopyOptions passed to the SqlBulkCopy constructor.
            using (SqlBulkCopy sqlbulkcopy = new SqlBulkCopy(connstring, option)) {
                try {
                    sqlbulkcopy.DestinationTableName = tableName;
                    for (int i = 0; i < dt.Columns.Count; i++) {
                        sqlbulkcopy.ColumnMappings.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                    }
                    sqlbulkcopy.WriteToServer(dt);
                } catch (Exception ex) {
                    throw ex;
                }
            }
            return true;
        }
        #endregion

        #region 暂时废弃
        /// <summary>
        /// 当IDataParameter参数没有返回值时,是需要调用的方法
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public SqlDataReader RunProcedure(string storedProcName, IDataParameter[] parameters) {
            // The connection is opened here and closes only when the caller closes the returned
            // reader, because of CloseConnection.
            SqlConnection connection = new SqlConnection(ConnectionString);
            connection.Open();
            SqlDataReader returnReader;
            SqlCommand command = buildQueryCommand(connection, storedProcName, parameters);
            command.CommandType = CommandType.StoredProcedure;
            returnReader = command.ExecuteReader(CommandBehavior.CloseConnection);
            return returnReader;
        }
        #region RunProcedure
        /// <summary>
        /// Fills the DataSet under tableName; buildQueryCommand has already set stored-procedure
        /// mode.
        /// </summary>
        public DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName) {
            using (SqlConnection connection = new SqlConnection(ConnectionString)) {
                DataSet dataSet = new DataSet();
                connection.Open();
                SqlDataAdapter sqlDA = new SqlDataAdapter();
                sqlDA.SelectCommand = buildQueryCommand(connection, storedProcName, parameters);
                sqlDA.Fill(dataSet, tableName);
                connection.Close();
                return dataSet;
            }
        }


        public DataSet RunProcedure(string storedProcName, IDataParameter[] parameters,
          string tableName, int Times) {
            using (SqlConnection connection = new SqlConnection(ConnectionString)) {
                DataSet dataSet = new DataSet();
                connection.Open();
                SqlDataAdapter sqlDA = new SqlDataAdapter();
                sqlDA.SelectCommand = buildQueryCommand(connection,
                  storedProcName, parameters);
                // Times is the command timeout in seconds.
                sqlDA.SelectCommand.CommandTimeout = Times;
                sqlDA.Fill(dataSet, tableName);
                connection.Close();
                return dataSet;
            }
        }
        /// <summary>
        /// Null entries in parameters are skipped. Every other entry must be a SqlParameter because
        /// of the foreach cast, and the array itself must not be null.
        /// </summary>
        private SqlCommand buildQueryCommand(SqlConnection connection,
          string storedProcName, IDataParameter[] parameters) {
            SqlCommand command = new SqlCommand(storedProcName, connection);
            command.CommandType = CommandType.StoredProcedure;
            foreach (SqlParameter parameter in parameters) {
                if (parameter != null) {
                    // 检查未分配值的输出参数,将其分配以DBNull.Value. 
                    if ((parameter.Direction == ParameterDirection.InputOutput ||
                      parameter.Direction == ParameterDirection.Input) &&
                      (parameter.Value == null)) {
                        parameter.Value = DBNull.Value;
                    }
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
        #endregion

        #region RunProcedure
        /// <summary>
        /// Returns the procedure's RETURN value and passes the affected-row count back through
        /// rowsAffected.
        /// </summary>
        public int RunProcedure(string storedProcName, IDataParameter[] parameters,
          out int rowsAffected) {
            using (SqlConnection connection = new SqlConnection(ConnectionString)) {
                connection.Open();
                int result;
                SqlCommand command = buildIntCommand(connection, storedProcName, parameters);
                rowsAffected = command.ExecuteNonQuery();
                // Reads the "ReturnValue" parameter added by buildIntCommand; the (int) cast needs
                // a non-null value.
                result = (int)command.Parameters["ReturnValue"].Value;
                return result;
            }
        }

        private SqlCommand buildIntCommand(SqlConnection connection,
          string storedProcName, IDataParameter[] parameters) {
            SqlCommand command = buildQueryCommand(connection, storedProcName, parameters);
            // Appends an Int ReturnValue parameter after the caller's parameters so that
            // RunProcedure can read the procedure's RETURN value.
            command.Parameters.Add(new SqlParameter("ReturnValue",
              SqlDbType.Int, 4, ParameterDirection.ReturnValue,
              false, 0, 0, String.Empty, DataRowVersion.Default, null));
            return command;
        }
        #endregion

        #endregion
    }
}
