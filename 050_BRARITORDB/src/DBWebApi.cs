/*
 * Carries out the database-helper operations by sending HTTP requests to a remote service instead
 * of opening a database connection. QueryTableForConnstring is the one exception and opens its own
 * SQL Server connection. Each other call builds a signed request from Runtime.Token, the SQL text
 * and an endpoint under BaseAdress plus "/Api/ApiDBCURD/", sends it through Helper.PostForDB, and
 * converts the reply with Actual. Most reads ask PostForDB to retry transport failures, while
 * data-changing statements, Query and GetTableColumns are posted once. The existence checks and
 * GetMaxID are built on GetSingle or QueryTableWithArrayByte, so they use the same endpoints and
 * retry behaviour.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRARITOR.DB.WebApi;

namespace BRARITOR.DB
{
    public class DBWebApi : AbstractDBHelper
    {
        /// <summary>
        /// Every endpoint URL is this value followed by a path, so a value X gives
        /// X/Api/ApiDBCURD/QueryTable; it must be set before any remote call.
        /// </summary>
        public string BaseAdress { get; set; }
        private string tempUserAgent = new ZrRequestInfo().UserAgent;

        /// <summary>
        /// Checks connectivity by asking the server for its time. A null result means the server
        /// answered with a time that could be parsed. Any failure, including an unparseable reply,
        /// returns the same text CodeMessage uses for unknown codes.
        /// </summary>
        public override string TestConnect()
        {
            DateTime? r = BRARITOR.DB.WebApi.Helper.GetServerDateTimeAllowNull(BaseAdress);
            if (r == null) return "未知错误";
            return null;
        }
        /// <summary>
        /// Sent once without the retry flag, so a transport failure reaches Actual as a single 499
        /// response.
        /// </summary>
        public override DataTable GetTableColumns(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/GetTableColumns", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false);
            var o = r.Actual<DataTable>(q, true);
            return o;
        }
        /// <summary>
        /// Like GetTableColumns, this posts once, and the DataSet comes from Actual converting the
        /// response body.
        /// </summary>
        public override DataSet Query(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/QueryDataSet", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false);
            var o = r.Actual<DataSet>(q);
            return o;
        }
        public override DataSet QueryDataSetWithArrayByte(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/QueryDataSetWithArrayByte", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            // The third argument turns on PostForDB's retry loop: up to three attempts, one second
            // apart, repeated only when the request itself throws.
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false, true);
            var o = r.Actual<DataSet>(q, true);
            return o;
        }
        public override DataTable QueryTable(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/QueryTable", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false, true);
            var o = r.Actual<DataTable>(q);
            return o;
        }
        /// <summary>
        /// Bypasses the web service and BaseAdress entirely, using the given connection string
        /// directly. The using block closes the connection whether Fill succeeds or throws. A
        /// SqlException is passed on to the caller.
        /// </summary>
        public override DataTable QueryTableForConnstring(string connstring, string sql)
        {
            using (SqlConnection connection = new SqlConnection(connstring))
            {
                DataTable dt = new DataTable();
                try
                {
                    connection.Open();
                    SqlDataAdapter dap = new SqlDataAdapter(new SqlCommand(sql, connection));
                    dap.Fill(dt);
                    return dt;
                }
                catch (SqlException e)
                {
                    throw e;
                }
            }
        }
        public override DataTable QueryTableWithArrayByte(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/QueryTableWithArrayByte", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false, true);
            var o = r.Actual<DataTable>(q, true);
            return o;
        }
        /// <summary>
        /// Returns Helper's DataTable directly, without Actual. The result is null when the request
        /// throws, when the status is unsuccessful, or when the downloaded payload is not a
        /// DataTable.
        /// </summary>
        public override DataTable QueryTableAsStream(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/QueryTableAsStream", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            return BRARITOR.DB.WebApi.Helper.PostForDBAsStreamDataTable(q, false);
        }
        /// <summary>
        /// Scalar query with retry. TableExists, ColumnExists, DataExists and GetMaxID all route
        /// through this overload.
        /// </summary>
        public override object GetSingle(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/GetSingle", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false, true);
            var o = r.Actual<object>(q);
            return o;
        }
        public override object GetSingle(string connstring, string sql)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Uses the same GetSingle endpoint and retry as GetSingle and differs only in the flags
        /// passed to Actual.
        /// </summary>
        public override object GetSingleIgnoreError(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/GetSingle", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false, true);
            var o = r.Actual<object>(q, false, true);
            return o;
        }
        public override object GetSingleWithArrayByte(string sql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/GetSingleWithArrayByte", BaseAdress),
                SingString = "",
                UrlParametersString = "",
                IsSign = true,
                Sql = sql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false, true);
            // The scalar is converted to a byte array before being returned as object.
            var o = r.Actual<byte[]>(q, true);
            return o;
        }
        /// <summary>
        /// Unlike TestConnect, exceptions from the time request reach the caller, and an
        /// unparseable reply yields the local clock instead of null.
        /// </summary>
        public override DateTime GetServerDateTime()
        {
            return BRARITOR.DB.WebApi.Helper.GetServerDateTime(BaseAdress);
        }
        public override bool TableExists(string tableName)
        {
            // Doubling single quotes keeps the name inside the N'...' literal, so O'Brien becomes
            // O''Brien; the count is then turned into a bool by Extend.ToBool.
            string safeTableName = tableName == null ? null : tableName.Replace("'", "''");
            string strsql = "select count(*) from sysobjects where id = object_id(N'[" + safeTableName + "]') and OBJECTPROPERTY(id, N'IsUserTable') = 1";
            return Extend.ToBool(this.GetSingle(strsql));
        }
        public override bool ColumnExists(string tableName, string columnName)
        {
            string sql = string.Format("IF EXISTS(SELECT TOP 1 1 FROM sys.columns WHERE OBJECT_ID=OBJECT_ID('{0}') AND name='{1}') SELECT 1 ELSE SELECT 0",
                tableName == null ? null : tableName.Replace("'", "''"),
                columnName == null ? null : columnName.Replace("'", "''"));
            object result = GetSingle(sql);
            // The IF EXISTS query yields 1 or 0, and only a scalar whose text is "0" returns
            // false.
            if (result != null && result.ToString() == "0")
                return false;
            return true;
        }
        public override bool DataExists(string tableName, params string[] where)
        {
            // The where fragments are joined with AND and inserted as given, as is tableName, so
            // ("a=1", "b=2") becomes "WHERE a=1 AND b=2".
            string strsql = string.Format("IF EXISTS(SELECT TOP 1 1 FROM {0} WHERE {1}) SELECT 1 ELSE SELECT 0", tableName, string.Join(" AND ", where));
            object obj = GetSingle(strsql);
            if (obj != null && obj.ToString() == "0")
                return false;
            return true;
        }
        public override int ExecuteSql(string exsql)
        {
            var q = new ZrRequestInfoForDBSql()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/ExecuteSql", BaseAdress),
                IsSign = true,
                Sql = exsql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false);
            var o = r.Actual<int>(q);
            return o;
        }
        /// <summary>
        /// Posts the list as a JSON array to the ExecuteSql endpoint. It parses the body itself as
        /// a ZrResponseInfo instead of calling Actual, and returns the body's Data as an int
        /// together with its Message.
        /// </summary>
        public override Tuple<int, string> ExecuteSql(List<string> listSql)
        {
            var q = new ZrRequestInfoForDBTransaction()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/ExecuteSql", BaseAdress),
                IsSign = true,
                ListSql = listSql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false);
            var o = Newtonsoft.Json.JsonConvert.DeserializeObject<ZrResponseInfo>(r.Data);

            return new Tuple<int, string>(Extend.ToInt(o.Data), o.Message);
        }
        public override int ExecuteSqlTran_DbUpdate(List<string> listSql)
        {
            var q = new ZrRequestInfoForDBTransaction()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/ExecuteSqlTran", BaseAdress),
                IsSign = true,
                ListSql = listSql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false);
            // Only the HTTP outcome is checked: code 200 gives 0, and any other status or a 499
            // transport failure gives -999. The response body is never examined.
            if (r.Code == 200)
            {
                return 0;
            }
            else
            {
                return -999;
            }
        }
        public override int ExecuteSqlTran(List<string> listSql)
        {
            var q = new ZrRequestInfoForDBTransaction()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/ExecuteSqlTran", BaseAdress),
                IsSign = true,
                ListSql = listSql
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, false);
            // Same endpoint as ExecuteSqlTran_DbUpdate, but the count comes from Actual reading
            // the response body.
            var o = r.Actual<int>(q);
            return o;
        }
        public override int ExecuteSqlTran(List<string> listSql, IsolationLevel level)
        {
            throw new NotImplementedException();
        }
        public override int ExecuteSqlTran(string sql, List<SqlParameter> listParam)
        {
            // A single statement and its parameters are wrapped in one-element lists so the
            // parameterised transaction endpoint can handle them.
            return ExecuteSqlTran(new List<string> { sql }
            , new List<List<SqlParameter>> { listParam });
        }
        public override int ExecuteSql(string sql, SqlParameter[] listParam)
        {
            // A null listParam makes ToList throw ArgumentNullException before any request is
            // sent.
            return ExecuteSqlTran(new List<string> { sql }, new List<List<SqlParameter>> { listParam.ToList() });
        }
        /// <summary>
        /// Entry i of listParam holds the parameters for statement i of listSql. Helper encodes
        /// this pair as BSON instead of JSON.
        /// </summary>
        public override int ExecuteSqlTran(List<string> listSql, List<List<SqlParameter>> listParam)
        {
            var q = new ZrRequestInfoForDBTransactionWithSqlParameter()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/ExecuteSqlTranWithSqlParameter", BaseAdress),
                IsSign = true,
                ListSql = listSql,
                ListParam = listParam
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, true);
            var o = r.Actual<int>(q);
            return o;
        }
        public override int GetMaxID(string fieldName, string tableName)
        {
            object obj = GetSingle("select max(" + fieldName + ")+1 from " + tableName);
            // When the scalar's text is null or empty, as with max over no rows, the result is 1;
            // otherwise the text is parsed, so a maximum of 41 yields 42. Non-integer text makes
            // int.Parse throw.
            return string.IsNullOrEmpty(obj?.ToString()) ? 1 : int.Parse(obj.ToString());
        }
        public override object GetSingle(string sql, params SqlParameter[] parameters)
        {
            return ExecuteSqlTran(new List<string>() { sql },
                new List<List<SqlParameter>> { parameters.ToList() });
        }
        public override bool Exists(string sql, params SqlParameter[] parameters)
        {
            throw new NotImplementedException();
        }
        public override bool IsTableHasField(string tableName, string fieldName)
        {
            string safeTableName = tableName == null ? null : tableName.Replace("'", "''");
            string safeFieldName = fieldName == null ? null : fieldName.Replace("'", "''");
            string strSql = "select count(1) from syscolumns where [id]=object_id('" + safeTableName + "') and [name]='" + safeFieldName + "'";
            var ds = this.QueryTableWithArrayByte(strSql);
            // Returns true only when exactly one row comes back and its first cell reads "1"; a
            // null table or a count of 0 gives false.
            return ds != null && ds.Rows.Count == 1 && ds.Rows[0][0].ToString() == "1";
        }
        public override object ExecuteProcedure(string name, List<string> listInput)
        {
            // Helper serializes this whole request object, including Name and ListInput, as the
            // JSON body.
            var q = new ZrRequestInfoProcedure()
            {
                Token = Runtime.Token,
                Url = string.Format("{0}/Api/ApiDBCURD/ExecuteProcedure", BaseAdress),
                IsSign = true,
                Name = name,
                ListInput = listInput,
            };
            var r = BRARITOR.DB.WebApi.Helper.PostForDB(q, true);
            var o = r.Actual<Object>(q);
            return o;
        }

        public override int ExecuteSqlTranForConnstring(string connstring, List<string> listSql)
        {
            throw new NotImplementedException();
        }

        public override int ExecuteSqlForConnstring(string connstring, string sql)
        {
            throw new NotImplementedException();
        }

        public override bool DoSqlBulkCopy(string connstring, string tableName, DataTable dt)
        {
            throw new NotImplementedException();
        }
    }
}
