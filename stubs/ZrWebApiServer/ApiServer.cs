// Stand-in for the application's web service: the HTTP routes that BRARITOR.DB.DBWebApi and
// ObbeVikUpNoMDM.AccessToken call, in the request and reply formats they write and read.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Linq;

namespace ZrWebApiServer
{
    /// <summary>
    /// HttpListener on 127.0.0.1 answering /Api/Test/Index, /Api/ApiAccount/GetToken and
    /// /Api/ApiDBCURD/*.
    /// </summary>
    public partial class ApiServer
    {
        private const int SqlFailed = 420;
        private readonly SqlEngine engine;
        private readonly HttpListener listener = new HttpListener();
        private readonly ConcurrentDictionary<string, List<ZrToken>> tokens = new ConcurrentDictionary<string, List<ZrToken>>(StringComparer.Ordinal);
        private volatile bool running;

        public ApiServer(SqlEngine engine, int port)
        {
            this.engine = engine;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            running = true;
            var t = new Thread(loop) { IsBackground = true, Name = "ZrWebApiServer" };
            t.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
        }

        private void loop()
        {
            while (running)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    if (!running) return;
                    continue;
                }
                ThreadPool.QueueUserWorkItem(_ => handle(ctx));
            }
        }

        private void handle(HttpListenerContext ctx)
        {
            try
            {
                route(ctx);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try
                {
                    reply(ctx, 500, "Internal error", new ZrResponseInfo { Code = 500, Message = "内部请求出错", Data = e.Message });
                }
                catch (Exception)
                {
                }
            }
        }

        private void route(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            var parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 3 && parts[0].Equals("Api", StringComparison.OrdinalIgnoreCase))
            {
                string controller = parts[1], action = parts[2];
                if (controller.Equals("Test", StringComparison.OrdinalIgnoreCase) && action.Equals("Index", StringComparison.OrdinalIgnoreCase))
                {
                    // The client takes the server's time from Message.
                    reply(ctx, 200, "OK", new ZrResponseInfo { Code = 200, Message = DateTime.Now.ToString(SqlValues.DateFormat, CultureInfo.InvariantCulture) });
                    return;
                }
                if (controller.Equals("ApiAccount", StringComparison.OrdinalIgnoreCase) && action.Equals("GetToken", StringComparison.OrdinalIgnoreCase))
                {
                    getToken(ctx);
                    return;
                }
                if (controller.Equals("ApiDBCURD", StringComparison.OrdinalIgnoreCase))
                {
                    if (ctx.Request.HttpMethod != "POST")
                    {
                        reply(ctx, 405, "Method Not Allowed", new ZrResponseInfo { Code = 405, Message = "HTTP请求类型不合法" });
                        return;
                    }
                    string refused = checkSignature(ctx.Request);
                    if (refused != null)
                    {
                        reply(ctx, 403, "Forbidden", new ZrResponseInfo { Code = 403, Message = refused });
                        return;
                    }
                    dbRoute(ctx, action);
                    return;
                }
                if (serviceRoute(ctx, controller, action)) return;
            }
            if (fileRoute(ctx, parts)) return;
            if (platformRoute(ctx, parts)) return;
            reply(ctx, 404, "Not Found", new ZrResponseInfo { Code = 404, Message = "Not Found: " + path });
        }

        #region token

        /// <summary>
        /// Issues a token to whoever asks (appID and pwd in the headers, the query or the body);
        /// it stays valid for a day.
        /// </summary>
        private void getToken(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string appId = req.Headers["appID"];
            if (string.IsNullOrEmpty(appId)) appId = req.QueryString["appID"];
            if (string.IsNullOrEmpty(appId))
            {
                reply(ctx, 200, "OK", new ZrResponseInfo { Code = 400, Message = "请求参数不完整或不正确", Data = "appID" });
                return;
            }
            var token = new ZrToken
            {
                AppID = appId,
                SignToken = Guid.NewGuid(),
                ExpireTime = DateTime.UtcNow.AddDays(1)
            };
            var list = tokens.GetOrAdd(appId, _ => new List<ZrToken>());
            lock (list)
            {
                list.RemoveAll(t => t.ExpireTime < DateTime.UtcNow);
                list.Add(token);
            }
            // Microsoft's date form reads back both with Json.NET and JavaScriptSerializer.
            string data = JsonConvert.SerializeObject(token, new JsonSerializerSettings { DateFormatHandling = DateFormatHandling.MicrosoftDateFormat });
            reply(ctx, 200, "OK", new ZrResponseInfo { Code = 200, Message = "ok", Data = data });
        }

        /// <summary>
        /// Checks the signature of a request signed with an issued token. Requests that carry no
        /// app id (made before sign-in) pass; a wrong or unknown token is refused.
        /// </summary>
        private string checkSignature(HttpListenerRequest req)
        {
            string appId = req.Headers["appid"];
            if (string.IsNullOrEmpty(appId)) return null;
            List<ZrToken> list;
            if (!tokens.TryGetValue(appId, out list)) return "TOKEN失效";
            string signature = req.Headers["signature"];
            string timeStamp = req.Headers["timestamp"] ?? "";
            string nonce = req.Headers["nonce"] ?? "";
            lock (list)
            {
                foreach (var t in list)
                {
                    if (t.ExpireTime < DateTime.UtcNow) continue;
                    if (signature == null || signature == sign(t, timeStamp, nonce)) return null;
                }
            }
            return signature == null ? "TOKEN失效" : "HTTP请求不合法,请求参数可能被篡改";
        }

        private static string sign(ZrToken token, string timeStamp, string nonce)
        {
            string str = timeStamp + nonce + token.AppID + token.SignToken.ToString();
            string sorted = string.Concat(str.OrderBy(c => c));
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(sorted));
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }

        #endregion

        #region database routes

        private void dbRoute(HttpListenerContext ctx, string action)
        {
            byte[] body = readBody(ctx.Request);
            string text = null;
            bool bson = (ctx.Request.ContentType ?? "").IndexOf("bson", StringComparison.OrdinalIgnoreCase) >= 0;
            if (!bson) text = Encoding.UTF8.GetString(body);
            switch (action.ToLowerInvariant())
            {
                case "querytable":
                    sqlReply(ctx, () => jsonText(runTables(text).First()));
                    return;
                case "querydataset":
                    sqlReply(ctx, () => jsonText(toDataSet(runTables(text))));
                    return;
                case "querytablewitharraybyte":
                case "gettablecolumns":
                    sqlReply(ctx, () => JsonConvert.SerializeObject(zip(runTables(text).First())));
                    return;
                case "querydatasetwitharraybyte":
                    sqlReply(ctx, () => JsonConvert.SerializeObject(zip(toDataSet(runTables(text)))));
                    return;
                case "querytableasstream":
                    {
                        byte[] bytes;
                        try
                        {
                            bytes = serialize(runTables(text).First());
                        }
                        catch (Exception e)
                        {
                            sqlError(ctx, e, true);
                            return;
                        }
                        replyBytes(ctx, 200, "OK", "application/octet-stream", bytes);
                        return;
                    }
                case "getsingle":
                    sqlReply(ctx, () => JsonConvert.SerializeObject(new ZrResponseInfo { Code = 200, Message = "ok", Data = SqlValues.ToText(single(text)) }));
                    return;
                case "getsinglewitharraybyte":
                    sqlReply(ctx, () =>
                    {
                        var v = single(text);
                        return JsonConvert.SerializeObject(new ZrResponseInfo
                        {
                            Code = 200,
                            Message = "ok",
                            Data = v is DBNull ? null : JsonConvert.SerializeObject(zip(v))
                        });
                    });
                    return;
                case "executesql":
                    executeSql(ctx, text);
                    return;
                case "executesqltran":
                    sqlReply(ctx, () =>
                    {
                        var list = JsonConvert.DeserializeObject<List<string>>(text) ?? new List<string>();
                        int count = engine.Run(s => runList(s, list, null));
                        return JsonConvert.SerializeObject(new ZrResponseInfo { Code = 200, Message = "ok", Data = count.ToString(CultureInfo.InvariantCulture) });
                    });
                    return;
                case "executesqltranwithsqlparameter":
                    sqlReply(ctx, () =>
                    {
                        var req = readSqlAndParameters(body, bson, text);
                        int count = engine.Run(s => runList(s, req.Item1, req.Item2));
                        return JsonConvert.SerializeObject(new ZrResponseInfo { Code = 200, Message = "ok", Data = count.ToString(CultureInfo.InvariantCulture) });
                    });
                    return;
                case "executeprocedure":
                    sqlReply(ctx, () =>
                    {
                        var p = JsonConvert.DeserializeObject<ZrRequestInfoProcedure>(text);
                        var v = engine.Run(s => s.ExecuteProcedure(p.Name, p.ListInput ?? new List<string>()));
                        return JsonConvert.SerializeObject(new ZrResponseInfo { Code = 200, Message = "ok", Data = SqlValues.ToText(v) });
                    });
                    return;
            }
            reply(ctx, 404, "Not Found", new ZrResponseInfo { Code = 404, Message = "Not Found: " + action });
        }

        /// <summary>
        /// ExecuteSql answers 200 even when the SQL fails: the client reads Code, Message and Data
        /// from the body (the list form returns the rows done and the error message).
        /// </summary>
        private void executeSql(HttpListenerContext ctx, string text)
        {
            List<string> list = null;
            string trimmed = text.TrimStart();
            if (trimmed.StartsWith("["))
            {
                try
                {
                    list = JsonConvert.DeserializeObject<List<string>>(trimmed);
                }
                catch (JsonException)
                {
                    list = null;
                }
            }
            if (list != null)
            {
                int rows = 0;
                string message = null;
                foreach (var sql in list)
                {
                    if (string.IsNullOrWhiteSpace(sql)) continue;
                    try
                    {
                        rows += Math.Max(0, engine.Run(s =>
                        {
                            s.Execute(sql);
                            return s.RowsAffected;
                        }));
                    }
                    catch (Exception e)
                    {
                        message = errorText(e);
                        logError(sql, e);
                        break;
                    }
                }
                reply(ctx, 200, "OK", new ZrResponseInfo
                {
                    Code = message == null ? 200 : SqlFailed,
                    Message = message,
                    Data = rows.ToString(CultureInfo.InvariantCulture)
                });
                return;
            }
            try
            {
                int n = engine.Run(s =>
                {
                    s.Execute(text);
                    return s.RowsAffected;
                });
                reply(ctx, 200, "OK", new ZrResponseInfo { Code = 200, Message = "ok", Data = n.ToString(CultureInfo.InvariantCulture) });
            }
            catch (Exception e)
            {
                logError(text, e);
                reply(ctx, 200, "OK", new ZrResponseInfo { Code = SqlFailed, Message = "SQL脚本执行失败", Data = errorText(e) });
            }
        }

        private static int runList(SqlSession s, List<string> list, List<Dictionary<string, object>> parameters)
        {
            int count = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(list[i])) continue;
                int before = Math.Max(0, s.RowsAffected);
                s.Execute(list[i], parameters != null && i < parameters.Count ? parameters[i] : null);
                count += Math.Max(0, s.RowsAffected) - before;
            }
            return count;
        }

        private List<DataTable> runTables(string sql)
        {
            var tables = engine.Run(s =>
            {
                s.Execute(sql);
                return s.Results;
            });
            if (tables.Count == 0) tables.Add(new DataTable("Table"));
            return tables;
        }

        private object single(string sql)
        {
            var t = runTables(sql).First();
            if (t.Rows.Count == 0 || t.Columns.Count == 0) return DBNull.Value;
            return t.Rows[0][0];
        }

        private static DataSet toDataSet(List<DataTable> tables)
        {
            var ds = new DataSet("NewDataSet");
            for (int i = 0; i < tables.Count; i++)
            {
                tables[i].TableName = i == 0 ? "Table" : "Table" + i;
                ds.Tables.Add(tables[i]);
            }
            return ds;
        }

        /// <summary>
        /// SqlParameters as the client writes them to BSON: { ListSql: [...], ListListParameter:
        /// [[{ ParameterName, Value, ... }]] }. Names are matched ignoring case.
        /// </summary>
        private static Tuple<List<string>, List<Dictionary<string, object>>> readSqlAndParameters(byte[] body, bool bson, string text)
        {
            JObject root;
            if (bson)
            {
                using (var reader = new BsonReader(new MemoryStream(body)) { DateTimeKindHandling = DateTimeKind.Local })
                    root = JObject.Load(reader);
            }
            else root = JObject.Parse(text);
            var sqls = new List<string>();
            var prop = root.Properties().FirstOrDefault(p => p.Name.Equals("ListSql", StringComparison.OrdinalIgnoreCase));
            if (prop != null && prop.Value.Type == JTokenType.Array)
                foreach (var s in (JArray)prop.Value) sqls.Add(s.Type == JTokenType.Null ? null : s.ToString());
            var lists = new List<Dictionary<string, object>>();
            var pp = root.Properties().FirstOrDefault(p => p.Name.Equals("ListListParameter", StringComparison.OrdinalIgnoreCase) ||
                                                           p.Name.Equals("ListParam", StringComparison.OrdinalIgnoreCase) ||
                                                           p.Name.Equals("ListApiParam", StringComparison.OrdinalIgnoreCase));
            if (pp != null && pp.Value.Type == JTokenType.Array)
            {
                foreach (var l in (JArray)pp.Value)
                {
                    var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    if (l.Type == JTokenType.Array)
                    {
                        foreach (var p in ((JArray)l).OfType<JObject>())
                        {
                            string name = field(p, "ParameterName", "Name", "Key") as string;
                            if (string.IsNullOrEmpty(name)) continue;
                            if (!name.StartsWith("@")) name = "@" + name;
                            d[name] = parameterValue(p);
                        }
                    }
                    lists.Add(d);
                }
            }
            return Tuple.Create(sqls, lists);
        }

        private static object field(JObject o, params string[] names)
        {
            foreach (var n in names)
            {
                var p = o.Properties().FirstOrDefault(x => x.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
                if (p != null) return p.Value is JValue ? ((JValue)p.Value).Value : p.Value.ToString();
            }
            return null;
        }

        /// <summary>
        /// The value of a parameter, read as its declared SqlDbType/DbType where the value came as text.
        /// </summary>
        private static object parameterValue(JObject p)
        {
            var prop = p.Properties().FirstOrDefault(x => x.Name.Equals("Value", StringComparison.OrdinalIgnoreCase)) ??
                       p.Properties().FirstOrDefault(x => x.Name.Equals("SqlValue", StringComparison.OrdinalIgnoreCase));
            if (prop == null || prop.Value.Type == JTokenType.Null || prop.Value.Type == JTokenType.Undefined) return DBNull.Value;
            object v = prop.Value is JValue ? ((JValue)prop.Value).Value : prop.Value.ToString();
            var s = v as string;
            if (s == null) return v;
            object typeField = field(p, "SqlDbType", "DbType");
            string type = typeField == null ? null : typeField is string ? (string)typeField : typeField is long
                ? (field(p, "SqlDbType") != null ? ((SqlDbType)(int)(long)typeField).ToString() : ((DbType)(int)(long)typeField).ToString())
                : typeField.ToString();
            if (type == null) return v;
            switch (type.ToLowerInvariant())
            {
                case "image":
                case "varbinary":
                case "binary":
                    try
                    {
                        return Convert.FromBase64String(s);
                    }
                    catch (FormatException)
                    {
                        return s;
                    }
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                case "date":
                    {
                        DateTime d;
                        return SqlValues.TryParseDate(s, out d) ? (object)d : s;
                    }
                case "bit":
                case "boolean":
                    return s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1";
                default:
                    return v;
            }
        }

        private delegate string Answer();

        /// <summary>
        /// Replies with the body the work gives, or with the SQL error (HTTP 420 and a ZrResponseInfo).
        /// </summary>
        private void sqlReply(HttpListenerContext ctx, Answer work)
        {
            string json;
            try
            {
                json = work();
            }
            catch (Exception e)
            {
                sqlError(ctx, e, true);
                return;
            }
            replyBytes(ctx, 200, "OK", "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json));
        }

        private void sqlError(HttpListenerContext ctx, Exception e, bool httpStatus)
        {
            logError(null, e);
            string msg = errorText(e);
            // The status line carries ASCII only.
            string reason = "SQL script failed: " + new string(msg.Select(c => c >= 32 && c < 127 ? c : '?').Take(200).ToArray());
            reply(ctx, httpStatus ? SqlFailed : 200, reason, new ZrResponseInfo { Code = SqlFailed, Message = "SQL脚本执行失败", Data = msg });
        }

        private static string errorText(Exception e)
        {
            while (e is AggregateException && e.InnerException != null) e = e.InnerException;
            // Mono.Data.Sqlite puts "SQLite error" and a line break before SQLite's own message.
            return e.Message.Replace("SQLite error\r\n", "").Replace("SQLite error\n", "");
        }

        private static void logError(string sql, Exception e)
        {
            Console.Error.WriteLine("SQL error: " + errorText(e) + (sql == null ? "" : Environment.NewLine + "  in: " + sql));
        }

        #endregion

        #region formats

        private static string jsonText(object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        /// <summary>
        /// BinaryFormatter, as the client's unZipObject and PostForDBAsStreamDataTable read.
        /// </summary>
        private static byte[] serialize(object o)
        {
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, o);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// BinaryFormatter inside gzip, as the client's unZipObject reads.
        /// </summary>
        private static byte[] zip(object o)
        {
            var raw = serialize(o);
            using (var ms = new MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress, true))
                    gz.Write(raw, 0, raw.Length);
                return ms.ToArray();
            }
        }

        private static byte[] readBody(HttpListenerRequest req)
        {
            using (var ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                var bytes = ms.ToArray();
                string enc = req.Headers["Content-Encoding"];
                if (enc != null && enc.IndexOf("gzip", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    using (var gz = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
                    using (var outMs = new MemoryStream())
                    {
                        gz.CopyTo(outMs);
                        bytes = outMs.ToArray();
                    }
                }
                return bytes;
            }
        }

        private static void reply(HttpListenerContext ctx, int status, string reason, ZrResponseInfo body)
        {
            replyBytes(ctx, status, reason, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body)));
        }

        private static void replyBytes(HttpListenerContext ctx, int status, string reason, string contentType, byte[] bytes)
        {
            var res = ctx.Response;
            res.StatusCode = status;
            res.StatusDescription = reason;
            res.ContentType = contentType;
            res.ContentLength64 = bytes.Length;
            res.OutputStream.Write(bytes, 0, bytes.Length);
            res.OutputStream.Close();
        }

        #endregion
    }
}
