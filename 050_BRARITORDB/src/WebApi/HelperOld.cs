/*
 * Sends signed HTTP POST requests to a data web API and turns the replies into DataTables, streams
 * or response objects. Each Post method creates a fresh HttpClient and builds the body with
 * setHttpClientContent, which picks the format from the request's runtime type.
 * setHttpClientHeaders then adds the appid, timestamp, nonce, fc and optional signature headers.
 * Replies become ZrResponseInfo with the HTTP status as Code, or 499 for any exception, and
 * Extend.Actual interprets them later. The two GetServerDateTime methods read the server clock
 * from a fixed endpoint, and every call blocks on .Result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using SqlParameter = System.Data.SqlClient.SqlParameter;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using ZrApplicationMap;
using ZrLog4Net;

namespace BRARITOR.DB.WebApi
{
    /// <summary>
    /// OBBEVIK WebAPI 帮助类。
    /// </summary>
    public static class HelperOld
    {
        /// <summary>
        /// HttpClient POST 请求来调用数据接口,并返回 DataTable。
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static DataTable PostForDBAsStreamDataTable(ZrRequestInfo request, bool withSqlParamter)
        {
            // Every failure path here ends in null: a non-success status, a missing Temp folder, a
            // deserialization error, or a graph of another type.
            try
            {
                using (var httpClient = new HttpClient())
                {
                    var httpContent = setHttpClientContent(httpClient, request); //内容
                    setHttpClientHeaders(httpClient, request); //头

                    var result = httpClient.PostAsync(request.Url, httpContent.Item1).Result;
                    if (result.IsSuccessStatusCode)
                    {
                        // The body is spooled to a uniquely named file under the startup folder's
                        // Temp directory. That directory must already exist, because File.Create
                        // does not create folders.
                        string filePath = Path.Combine(ApplicationData.StartupPath, "Temp");
                        filePath = Path.Combine(filePath, Guid.NewGuid().ToString() + ".bin");

                        using (var fs = System.IO.File.Create(filePath))
                        {
                            var resultStream = result.Content.ReadAsStreamAsync().Result; // 获取内容的输入流。
                            resultStream.CopyTo(fs);
                        }

                        var info = new FileInfo(filePath);
                        System.Diagnostics.Debug.WriteLine("fileinfo,length:" + info.Length);

                        object obj = null;


                        // DeleteOnClose removes the temporary file once this stream closes,
                        // whether or not deserialization succeeds. FileShare.None keeps other
                        // openers out while it is read.
                        using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None, 4096, FileOptions.DeleteOnClose))
                        {
                            try
                            {
                                BinaryFormatter formatter = new BinaryFormatter();
                                // The reply must be a BinaryFormatter graph. On failure the catch
                                // below writes a console line and rethrows, so the outer handler
                                // still logs the error and returns null.
                                obj = formatter.Deserialize(fs);
                                System.Diagnostics.Debug.WriteLine("done");
                            }
                            catch (SerializationException e)
                            {
                                Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
                                throw;
                            }
                            finally
                            {
                                fs.Close();
                            }
                        }


                        // The as cast yields null when the graph is of some other type.
                        return obj as DataTable;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace));
                return null;
            }
        }

        /// <summary>
        /// HttpClient POST 请求来调用数据接口,并返回响应流。
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static ZrResponseInfo PostForDBAsStream(ZrRequestInfo request, bool withSqlParamter)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    var httpContent = setHttpClientContent(httpClient, request); //内容
                    setHttpClientHeaders(httpClient, request); //头

                    var result = httpClient.PostAsync(request.Url, httpContent.Item1).Result;
                    if (result.IsSuccessStatusCode)
                    {
                        // Any 2xx status is reported as Code 200, and the response content stream
                        // is handed back unread.
                        return new ZrResponseInfo()
                        {
                            Code = 200,
                            DataStream = result.Content.ReadAsStreamAsync().Result
                        };
                    }
                    else
                    {
                        // Non-success statuses keep the numeric status as Code and the reason
                        // phrase as Message, so Extend.Actual can tell 404 apart from other codes.
                        return new ZrResponseInfo()
                        {
                            Code = (int)result.StatusCode,
                            Message = result.ReasonPhrase.ToString()
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace));
                // 499 marks an exception raised while sending rather than an HTTP status, and
                // Extend.Actual reports it using this message.
                return new ZrResponseInfo()
                {
                    Code = 499,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// HttpClient POST请求来调用数据接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static ZrResponseInfo PostForDB(ZrRequestInfo request, bool withSqlParamter)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    var httpContent = setHttpClientContent(httpClient, request); //内容
                    setHttpClientHeaders(httpClient, request); //头

                    var result = httpClient.PostAsync(request.Url, httpContent.Item1).Result;
                    if (result.IsSuccessStatusCode)
                    {
                        // The body is kept as raw JSON text in Data. Extend.Actual parses it
                        // later, either as a nested envelope or directly as the target type.
                        string resulJson = result.Content.ReadAsStringAsync().Result;
                        return new ZrResponseInfo()
                        {
                            Code = 200,
                            Data = resulJson,
                        };
                    }
                    else
                    {
                        return new ZrResponseInfo()
                        {
                            Code = (int)result.StatusCode,
                            Message = result.ReasonPhrase.ToString()
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace));
                ZrResponseInfo info = new ZrResponseInfo()
                {
                    Code = 499,
                    Message = ex.Message
                };

                // Blocking on .Result wraps failures in an AggregateException whose own message is
                // generic, so the inner exception is appended to give the cause.
                if (ex.InnerException != null) info.Message += " " + ex.InnerException.ToString();

                return info;
            }
        }

        /// <summary>
        /// HttpClient POST请求来调用数据接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static ZrResponseInfo Post(ZrRequestInfoForNormal request)
        {
            try
            {
                using (var httpClient = new HttpClient())
                {
                    // Here headers are set before content, the reverse of the other methods. The
                    // order makes no difference because setHttpClientContent only replaces the
                    // Accept header.
                    setHttpClientHeaders(httpClient, request); //头
                    var httpContent = setHttpClientContent(httpClient, request); //内容

                    var result = httpClient.PostAsync(request.Url, httpContent.Item1).Result;
                    if (result.IsSuccessStatusCode)
                    {
                        string resulJson = result.Content.ReadAsStringAsync().Result;
                        return new ZrResponseInfo()
                        {
                            Code = 200,
                            Data = resulJson.ToString()
                        };
                    }
                    else
                    {
                        return new ZrResponseInfo()
                        {
                            Code = (int)result.StatusCode,
                            Message = result.ReasonPhrase.ToString()
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(string.Format("{0}{1}{2}", ex.Message, Environment.NewLine, ex.StackTrace));
                return new ZrResponseInfo()
                {
                    Code = 499,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// Reads the server clock from /Api/Test/Index, whose JSON envelope carries the time in
        /// Message. A Message that is not a date falls back to the local clock. Nothing is caught,
        /// so network or JSON errors reach the caller.
        /// </summary>
        public static DateTime GetServerDateTime(string url)
        {
            string result = string.Empty;

            //创建 HttpClient,发送 api 请求
            using (var httpClient = new HttpClient())
            {
                // No request object exists here, so the default user agent, built once from a new
                // ZrRequestInfo, is sent.
                httpClient.DefaultRequestHeaders.Add("user-agent", tempUserAgent);

                var t = httpClient.GetAsync($"{url}/Api/Test/Index");
                var _result = t.Result;
                string r = _result.Content.ReadAsStringAsync().Result;

                var zrResult = Newtonsoft.Json.JsonConvert.DeserializeObject<ZrResponseInfo>(r);

                DateTime outTime;
                if (DateTime.TryParse(zrResult.Message, out outTime))
                {
                    return outTime;
                }
                else
                {
                    return DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Same call as GetServerDateTime, but without a user agent header. It returns null instead
        /// of local time when Message is not a date, so callers can tell that no server time was
        /// obtained.
        /// </summary>
        public static DateTime? GetServerDateTimeAllowNull(string url)
        {
            string result = string.Empty;

            //创建 HttpClient,发送 api 请求
            using (var httpClient = new HttpClient())
            {
                var t = httpClient.GetAsync($"{url}/Api/Test/Index");
                var _result = t.Result;
                string r = _result.Content.ReadAsStringAsync().Result;

                var zrResult = Newtonsoft.Json.JsonConvert.DeserializeObject<ZrResponseInfo>(r);

                DateTime outTime;
                if (DateTime.TryParse(zrResult.Message, out outTime))
                {
                    return outTime;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 设置签名
        /// </summary>
        /// <param name="httpClient"></param>
        /// <param name="request"></param>
        private static void setHttpClientHeaders(HttpClient httpClient, ZrRequestInfo request)
        {
            // The timestamp and nonce are generated once and used both as headers and inside the
            // signature, so the server can recompute the signature from the headers.
            var timeStamp = getTimeStamp();
            var nonce = getRandom();
            // Token must be set; a null Token throws here, and the calling Post method turns that
            // into Code 499 or null.
            httpClient.DefaultRequestHeaders.Add("appid", request.Token.AppID);
            httpClient.DefaultRequestHeaders.Add("timestamp", timeStamp);
            httpClient.DefaultRequestHeaders.Add("nonce", nonce);
            httpClient.DefaultRequestHeaders.Add("fc", BRARITOR.Runtime.FC);

            if (!string.IsNullOrEmpty(request.UserAgent))
            {
                httpClient.DefaultRequestHeaders.Add("user-agent", request.UserAgent);
            }

            // BaseAddress is set, but PostAsync receives the full absolute URL, which takes
            // precedence over it.
            httpClient.BaseAddress = new Uri(request.Url);
            // The signature covers SingString, not the body. The caller must therefore put into
            // SingString whatever the server signs against.
            if (request.IsSign) //需要签名
            {
                var signature = getSignature(request.Token, timeStamp, nonce, request.SingString);
                httpClient.DefaultRequestHeaders.Add("signature", signature);
            }
        }

        private static Tuple<HttpContent, string> setHttpClientContent(HttpClient httpClient, ZrRequestInfo request)
        {
            // Every request type starts with an Accept of application/json; only the parameterised
            // transaction switches it to BSON.
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // The order of the type tests matters. ZrRequestInfoForDBTransactionWithSqlParameter
            // derives from ZrRequestInfoForDBTransaction, so it must be tested first. Otherwise
            // its parameters would be dropped and only the SQL list sent as JSON.
            if (request is ZrRequestInfoForDBSql)
            {
                HttpContent httpContent = new StringContent((request as ZrRequestInfoForDBSql).Sql);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                // Item2 holds the MD5 of the SQL text for this type and null for every other type.
                return new Tuple<HttpContent, string>(httpContent, BRARITOR.Base.CommonFunctions.Hash.GetMD5FromString((request as ZrRequestInfoForDBSql).Sql));
            }
            else if (request is ZrRequestInfoForDBTransactionWithSqlParameter)
            {
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/bson"));

                // Each SqlParameter is copied into a ZrWebApiSqlParameter in order, so the i-th
                // inner list stays aligned with the i-th statement in ListSql.
                var listParmater = new List<List<ZrWebApiSqlParameter>>();
                foreach (var item in (request as ZrRequestInfoForDBTransactionWithSqlParameter).ListParam)
                {
                    var tempZrListParameter = new List<ZrWebApiSqlParameter>();
                    foreach (SqlParameter parameter in item)
                    {
                        tempZrListParameter.Add(new ZrWebApiSqlParameter(parameter));
                    }
                    listParmater.Add(tempZrListParameter);
                }

                var s = new ZrWebApiSqlAndSqlParameter();
                s.ListSql = (request as ZrRequestInfoForDBTransactionWithSqlParameter).ListSql;
                s.ListListParameter = listParmater;

                // The BSON bytes are copied out with ToArray before the stream is disposed, so the
                // content owns its own array.
                using (MemoryStream stream = new MemoryStream())
                using (BsonWriter writer = new BsonWriter(stream))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Serialize(writer, s);
                    HttpContent httpContent = new ByteArrayContent(stream.ToArray());
                    httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/bson");
                    return new Tuple<HttpContent, string>(httpContent, null);
                }
            }
            else if (request is ZrRequestInfoForDBTransaction)
            {
                // A plain transaction is sent as a JSON array of SQL strings with no parameters.
                HttpContent httpContent = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject((request as ZrRequestInfoForDBTransaction).ListSql));
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                return new Tuple<HttpContent, string>(httpContent, null);
            }
            else if (request is ZrRequestInfoForNormal)
            {
                HttpContent httpContent = new StringContent((request as ZrRequestInfoForNormal).PostSerializeData);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                return new Tuple<HttpContent, string>(httpContent, null);
            }
            else if (request is ZrRequestInfoProcedure)
            {
                // The whole request object is serialized. Every public property, inherited ones
                // included, goes into the body alongside Name and ListInput.
                var jasonPara = Newtonsoft.Json.JsonConvert.SerializeObject(request as ZrRequestInfoProcedure);

                HttpContent httpContent = new StringContent(jasonPara);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                return new Tuple<HttpContent, string>(httpContent, null);
            }
            else
            {
                // Other request types fail here, and the Post methods catch this and report Code
                // 499 or return null.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        ///根据时间戳随机数加密等方法生成签名字符串
        /// </summary>
        /// <returns></returns>
        private static string getSignature(ZrToken token, string timeStamp, string nonce, string data)
        {
            MD5 md5 = MD5.Create();
            // A null data string adds nothing to the concatenation. SignToken appears in the
            // Guid's default hyphenated form.
            string app = timeStamp + nonce + token.AppID + token.SignToken.ToString() + data; //MD5 =  时间戳 + 随机数 + AppID + SigntTocken + Data(可有可无)

            //对App签名进行ASCII排序
            string encryptText = string.Concat(app.OrderBy(c => c));

            // Characters are sorted by UTF-16 code before hashing, so a fragment b2a1 becomes
            // 12ab; the server has to sort and hash the same way to match.
            byte[] mdInfo = md5.ComputeHash(Encoding.UTF8.GetBytes(encryptText));

            var strBulider = new StringBuilder();
            foreach (var b in mdInfo)
            {
                // X2 already gives two upper-case hex digits per byte, so the 16 MD5 bytes yield
                // 32 characters and the final ToUpper changes nothing.
                strBulider.Append(b.ToString("X2"));
            }

            return strBulider.ToString().ToUpper(); //返回值统一为大写；
        }

        /// <summary>
        /// 时间戳转换为 InUnixTimestamp 格式
        /// </summary>
        /// <returns></returns>
        private static string getTimeStamp()
        {
            // Gives milliseconds since the Unix epoch in UTC, with Convert.ToInt64 rounding the
            // fraction: 1.5 seconds after the epoch gives "1500", and 1500.6 ms gives "1501".
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds)
                .ToString(); //时间戳
        }

        private static string getRandom()
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            // Masking with int.MaxValue clears the sign bit, so the nonce lies in 0..2147483647.
            // Four bytes that read as -1 become 2147483647.
            int num = BitConverter.ToInt32(bytes, 0) & int.MaxValue;
            return num.ToString();
        }

        /// <summary>
        /// Built once at type initialisation from a default request and reused by
        /// GetServerDateTime.
        /// </summary>
        private static string tempUserAgent = new ZrRequestInfo().UserAgent;
    }
}
