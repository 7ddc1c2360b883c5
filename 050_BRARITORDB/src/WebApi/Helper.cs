/*
 * Sends signed HTTP requests to the service and wraps each outcome in ZrResponseInfo. Every POST
 * follows the same order: take a client from HttpClientFactory, reset its default headers and add
 * the signing headers, build a body that matches the request's runtime type, post synchronously,
 * and hand the client back to HttpClientFactory.Done in a finally block. Unsuccessful statuses
 * come back as their numeric code and reason phrase. Any thrown exception is logged and becomes
 * code 499, which is the only outcome PostForDB's optional retry loop repeats. Separate GET
 * helpers read the server time from a test endpoint.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace BRARITOR.DB.WebApi
{
    public static class Helper
    {
        /// <summary>
        /// The user agent of a freshly built ZrRequestInfo. GetServerDateTime sends it, because
        /// that GET has no request object of its own.
        /// </summary>
        private static string tempUserAgent = new  ZrRequestInfo().UserAgent;
        /// <summary>
        /// 把数据发送给服务器并返回一个数据流
        /// PostAsStreamAsync
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static DataTable PostForDBAsStreamDataTable(ZrRequestInfo request, bool withSqlParamter)
        {
            // The whole body is written to disk before it is deserialized. Any exception is caught
            // by the outer handler, logged, and turned into null. This includes a missing Temp
            // folder or the rethrown SerializationException.
            HttpClient httpClient = null;
            try
            {
                httpClient = HttpClientFactory.GetHttpClient(request.Url);
                setHttpClientHeaders(httpClient, request);
                var rsc = setHttpClientContent(httpClient, request);
                HttpResponseMessage responseMessage = httpClient.PostAsync(request.Url, rsc.Item1).Result;
                if (responseMessage.IsSuccessStatusCode)
                {
                    string filepath = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "Temp");
                    // A new GUID file name per call means concurrent downloads do not share a
                    // file.
                    filepath = Path.Combine(filepath, Guid.NewGuid().ToString() + ".bin");
                    using (var fileStream = File.Create(filepath))
                    {
                        var responseStream = responseMessage.Content.ReadAsStreamAsync().Result;
                        responseStream.CopyTo(fileStream);
                    }
                    FileInfo fi = new FileInfo(filepath);
                    Debug.WriteLine("fileinfo,length:" + fi.Length);
                    Object obj = null;
                    
                    // DeleteOnClose removes the temporary file when this stream is closed in the
                    // finally block. FileShare.None keeps other openers out while it is read.
                    FileStream fstream = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.None, 4096, FileOptions.DeleteOnClose);
                    try
                    {
                        BinaryFormatter bformatter = new BinaryFormatter();
                        obj = bformatter.Deserialize(fstream);
                        Debug.WriteLine("done");
                    }
                    catch (SerializationException e)
                    {
                        Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
                        // The rethrow ends in the outer catch, so callers receive null rather than
                        // this exception.
                        throw;
                    }
                    finally
                    {
                        fstream.Close();
                    }
                    // A payload of any other type gives null rather than an invalid-cast
                    // exception.
                    return obj is DataTable? (DataTable)obj:null;
               }
                return null;
            }
            catch (Exception error)
            {
                ZrLog4Net.File.WriteException(error);
                return null;
            }
            finally
            {
                HttpClientFactory.Done(httpClient);
            }
        }

        /// <summary>
        /// 把数据发送给服务器并返回一个数据流
        /// PostAsStreamAsync
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static ZrResponseInfo PostForDBAsStream(ZrRequestInfo request, bool withSqlParamter)
        {
            // On success it returns code 200 with the open response stream in DataStream and does
            // not read the body. Failures follow the same code and message rules as
            // postForDBPolicy, without the inner-exception text.
            HttpClient httpClient = null;
            try
            {
                httpClient = HttpClientFactory.GetHttpClient(request.Url);
                setHttpClientHeaders(httpClient, request);
                var rsc= setHttpClientContent(httpClient, request);
                HttpResponseMessage responseMessage = httpClient.PostAsync(request.Url, rsc.Item1).Result;
                if (responseMessage.IsSuccessStatusCode)
                {
                    return new ZrResponseInfo()
                    {
                       Code=200,DataStream= responseMessage.Content.ReadAsStreamAsync().Result
                    };
                }
                return new ZrResponseInfo() { Code = (int)responseMessage.StatusCode, Message = responseMessage.ReasonPhrase.ToString() };
            }
            catch (Exception error)
            {
                ZrLog4Net.File.WriteException(error);
                return new ZrResponseInfo() { Code = 499, Message = error.Message };
            }
            finally
            {
                HttpClientFactory.Done(httpClient);
            }
        }

        /// <summary>
        /// 处理执行sql语句，带重试逻辑
        /// </summary>
        /// <param name="request">ZrRequestInfoForDBSql/ZrRequestInfoForDBTransaction</param>
        /// <returns></returns>
        public static ZrResponseInfo PostForDB(ZrRequestInfo request, bool withSqlParamter, bool isretry = false)
        {
            // Without retry, one attempt is made and its response is returned as is. With retry,
            // up to three attempts run, with a one-second sleep before the second and third. Only
            // code 499 triggers another attempt; any HTTP status, successful or not, is returned
            // at once. Each 499 shows a message box and writes a log line, and a third 499 throws.
            // For example, 499 then 200 returns the 200 response after one message box and one
            // pause.
            if (!isretry)
                return postForDBPolicy(request, withSqlParamter);
            else
            {
                ZrResponseInfo rv = null;
                for (int i = 0; i < 3; i++)
                {
                    if (i > 0)
                        System.Threading.Thread.Sleep(1000);

                    rv = postForDBPolicy(request, withSqlParamter);

                    if (rv.Code == 499)
                    {
                        MessageBox.Show(string.Format("第{0}次返回结果：{1},进行第{2}次重试。", i + 1, JsonConvert.SerializeObject(rv), i + 2));
                        ZrLog4Net.File.WriteLine(string.Format("第{0}次返回结果：{1},进行第{2}次重试。", i + 1, JsonConvert.SerializeObject(rv), i + 2));
                    }
                    else
                    {
                        return rv;
                    }
                    if (i == 2)
                        throw new Exception("数据库连接处理失败，请查看网络连接或者联系管理员。");
                }
                return rv;
            }
        }


        /// <summary>
        /// A successful status gives code 200 with the body text in Data. An unsuccessful status
        /// gives its numeric code and reason phrase, with Data unset.
        /// </summary>
        private static ZrResponseInfo postForDBPolicy(ZrRequestInfo request, bool withSqlParamter)
        {
            HttpClient httpClient = null;
            try
            {
                httpClient = HttpClientFactory.GetHttpClient(request.Url);
                setHttpClientHeaders(httpClient, request);
                var rsc = setHttpClientContent(httpClient, request);
                HttpResponseMessage responseMessage = httpClient.PostAsync(request.Url, rsc.Item1).Result;
                if (responseMessage.IsSuccessStatusCode)
                {
                    string resultData = responseMessage.Content.ReadAsStringAsync().Result;
                    return new ZrResponseInfo() { Code = 200, Data = resultData };
                }
                return new ZrResponseInfo() { Code = (int)responseMessage.StatusCode, Message = responseMessage.ReasonPhrase.ToString() };
            }
            catch (Exception error)
            {
                ZrLog4Net.File.WriteException(error);
                // Any exception becomes 499, including NotImplementedException from an unsupported
                // request type. The inner exception's full text is appended to the message when
                // there is one.
                ZrResponseInfo rv= new ZrResponseInfo() { Code = 499, Message = error.Message };
                if(error.InnerException!=null)
                    rv.Message += " "+error.InnerException.ToString();
                return rv;               
            }
            finally
            {
                HttpClientFactory.Done(httpClient);
            }
        }

        /// <summary>
        /// 通用Post接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static ZrResponseInfo Post(ZrRequestInfoForNormal request)
        {
            // Same flow as postForDBPolicy for ZrRequestInfoForNormal bodies. On an exception the
            // URL is logged before the exception, and the 499 message leaves out inner-exception
            // details.
            HttpClient httpClient = null;
            try
            {
                httpClient = HttpClientFactory.GetHttpClient(request.Url);
                setHttpClientHeaders(httpClient, request);
                var rsc = setHttpClientContent(httpClient, request);
                HttpResponseMessage responseMessage = httpClient.PostAsync(request.Url, rsc.Item1).Result;
                if (responseMessage.IsSuccessStatusCode)
                {
                    var resultData = responseMessage.Content.ReadAsStringAsync().Result;
                    return new ZrResponseInfo() { Code = 200, Data = resultData.ToString() };
                }
                return new ZrResponseInfo() { Code = (int)responseMessage.StatusCode, Message = responseMessage.ReasonPhrase.ToString() };
            }
            catch (Exception error)
            {
                ZrLog4Net.File.WriteLine(request.Url);
                ZrLog4Net.File.WriteException(error);
                return new ZrResponseInfo() { Code = 499, Message = error.Message};
            }
            finally
            {
                HttpClientFactory.Done(httpClient);
            }
        }

        /// <summary>
        /// 获取服务器当前时间
        /// 如果出错直接抛出异常
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static DateTime GetServerDateTime(string url)
        {
            // Appends "/Api/Test/Index" to the base URL and fetches it with GET. The reply is
            // parsed as ZrResponseInfo and its Message is read as a date-time. An unparseable
            // Message gives the local DateTime.Now, while exceptions such as network or JSON
            // errors are logged and rethrown.
            HttpClient httpClient = null;
            try
            {
                url = string.Format("{0}/Api/Test/Index", url);

                httpClient = HttpClientFactory.GetHttpClient(url);
                // Clearing drops any default headers already on the client, so this GET carries
                // only the user agent.
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Add("user-agent", tempUserAgent);

                HttpResponseMessage responseMessage = httpClient.GetAsync(url).Result; ;
                ZrLog4Net.File.WriteLine("GetServerDateTime:" + JsonConvert.SerializeObject(responseMessage));
                var result = responseMessage.Content.ReadAsStringAsync().Result;                
                ZrLog4Net.File.WriteLine("GetServerDateTime:" + result);
                var rv = JsonConvert.DeserializeObject<ZrResponseInfo>(result);
                DateTime dt;
                if (DateTime.TryParse(rv.Message, out dt))
                {
                    return dt;
                }
                return DateTime.Now;
            }
            catch (Exception error)
            {
                ZrLog4Net.File.WriteException(error);
                throw error;                
            }
            finally
            {
                HttpClientFactory.Done(httpClient);
            }
        }

        /// <summary>
        /// 获取服务器当前时间
        /// 如果出错返回null
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static DateTime? GetServerDateTimeAllowNull(string url)
        {
            // Same GET as GetServerDateTime, but the client's default headers are left as they
            // are. An unparseable Message or any exception gives null instead of a fallback time
            // or a throw.
            HttpClient httpClient = null;
            try
            {
                url = string.Format("{0}/Api/Test/Index", url);

                httpClient = HttpClientFactory.GetHttpClient(url);

                HttpResponseMessage responseMessage = httpClient.GetAsync(url).Result;
                ZrLog4Net.File.WriteLine("GetServerDateTimeAllowNull:" + JsonConvert.SerializeObject(responseMessage));
                var result = responseMessage.Content.ReadAsStringAsync().Result;
                ZrLog4Net.File.WriteLine("GetServerDateTimeAllowNull:" + result);
                var rv = JsonConvert.DeserializeObject<ZrResponseInfo>(result);
                DateTime dt;
                if (DateTime.TryParse(rv.Message, out dt))
                {
                    return dt;
                }
                return null;
            }
            catch (Exception error)
            {
                ZrLog4Net.File.WriteException(error);
                return null;
            }
            finally
            {
                HttpClientFactory.Done(httpClient);
            }
        }

        /// <summary>
        /// Must run before setHttpClientContent, because Clear also removes Accept, which the
        /// content step then sets. A fresh timestamp and nonce are generated for every request. The
        /// signature is computed from these same two values, so the signed values and the sent
        /// headers always match.
        /// </summary>
        private static void setHttpClientHeaders(HttpClient httpClient, ZrRequestInfo request)
        {
            string timeStamp = getTimeStamp();
            string nonce = getRandom();

            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Add("appid", request.Token.AppID);
            httpClient.DefaultRequestHeaders.Add("timestamp", timeStamp);
            httpClient.DefaultRequestHeaders.Add("nonce", nonce);
            httpClient.DefaultRequestHeaders.Add("fc", Runtime.FC);
            // The user-agent header is added only when the request supplies one.
            if (!string.IsNullOrEmpty(request.UserAgent))
            {
                httpClient.DefaultRequestHeaders.Add("user-agent", request.UserAgent);
            }            
            if (request.IsSign)
            {
                string signature = getSignature(request.Token, timeStamp, nonce, request.SingString);
                httpClient.DefaultRequestHeaders.Add("signature", signature);
            }
        }

        /// <summary>
        /// Chooses the body by the request's runtime type, and the first matching check wins.
        /// Accept is reset to JSON for every type and switched to BSON only for parameterised
        /// transactions. Item2 carries an MD5 of the SQL for plain SQL requests and null otherwise.
        /// </summary>
        private static Tuple<HttpContent, string> setHttpClientContent(HttpClient httpClient, ZrRequestInfo request)
        {
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (request is ZrRequestInfoForDBSql)
            {
                // The raw SQL text itself is the body, not a JSON encoding of it, even though the
                // content type says JSON.
                var content =new StringContent((request as ZrRequestInfoForDBSql).Sql);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                return new Tuple<HttpContent, string>(content, Hash.GetMD5FromString((request as ZrRequestInfoForDBSql).Sql));
            }
            else if (request is ZrRequestInfoForDBTransactionWithSqlParameter)
            {
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/bson"));
                // Each SqlParameter is wrapped as ZrWebApiSqlParameter while the nested shape is
                // kept, so inner list i still belongs to statement i of ListSql.
                List<List<ZrWebApiSqlParameter>> listP = new List<List<ZrWebApiSqlParameter>>();
                foreach(var sqlParams in (request as ZrRequestInfoForDBTransactionWithSqlParameter).ListParam)
                {
                    List<ZrWebApiSqlParameter> webApiParams = new List<ZrWebApiSqlParameter>();
                    foreach (var p in sqlParams)
                    {
                        webApiParams.Add(new ZrWebApiSqlParameter(p));
                    }
                    listP.Add(webApiParams);
                }
                ZrWebApiSqlAndSqlParameter sqlparam = new ZrWebApiSqlAndSqlParameter();
                sqlparam.ListSql =(request as ZrRequestInfoForDBTransactionWithSqlParameter).ListSql;
                sqlparam.ListListParameter = listP;
                using (MemoryStream ms = new MemoryStream())
                using (BsonWriter writer = new BsonWriter(ms))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Serialize(writer, sqlparam);

                    // ToArray copies the BSON bytes while the stream is still open inside the
                    // using blocks.
                    var content = new ByteArrayContent(ms.ToArray());
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/bson");
                    return new Tuple<HttpContent, string>(content, null);
                }
            }
            else if (request is ZrRequestInfoForDBTransaction)
            {
                // The statement list is sent as a JSON array of strings.
                var content = new StringContent(JsonConvert.SerializeObject((request as ZrRequestInfoForDBTransaction).ListSql));
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                return new Tuple<HttpContent, string>(content, null);
            }
            else if (request is ZrRequestInfoForNormal)
            {
                // PostSerializeData is sent exactly as given, with no further serialization.
                var content = new StringContent((request as ZrRequestInfoForNormal).PostSerializeData);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                return new Tuple<HttpContent, string>(content, null);
            }
            else if (request is ZrRequestInfoProcedure)
            {
                // Json.NET serializes the whole procedure request object, so every property it
                // picks up is in the body, not only Name and ListInput.
                string js = JsonConvert.SerializeObject(request as ZrRequestInfoProcedure);
                var content = new StringContent(js);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                return new Tuple<HttpContent, string>(content, null);
            }
            else
            {
                // Unsupported request types throw here, and the callers' catch blocks turn that
                // into code 499 or null.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Joins timestamp, nonce, AppID, the SignToken text and data, sorts the characters, hashes
        /// the UTF-8 bytes with MD5 and returns hex. Characters are sorted by their numeric
        /// code-unit value, so "b2a1" becomes "12ab". Anyone checking the signature must sort in
        /// the same order.
        /// </summary>
        private static string getSignature(ZrToken token, string timeStamp, string nonce, string data)
        {
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            string str = timeStamp + nonce + token.AppID + token.SignToken.ToString() + data;
            //经过检验，c#的排序是经过测试可以与其他语言一致
            string StrVerify = string.Concat(str.OrderBy(c => c));  // 把字符串转换成字符数组 再根据ASCLL排序 c代表字符
            var byteVerify = Encoding.UTF8.GetBytes(StrVerify);//UTF8编码 将排序后的字符串转换为字节数组
            var resultVerify = md5.ComputeHash(byteVerify);//将编码后的md5加密
            var sb = new StringBuilder();
            foreach (byte item in resultVerify)//加密后的MD5转十六进制编码格式
            {
                sb.Append(item.ToString("X2"));
            }
            // "X2" already gives uppercase digits, so ToUpper leaves the 32-character result
            // unchanged.
            return sb.ToString().ToUpper();
        }
        /// <summary>
        /// Unix epoch reference. Subtracting it from UtcNow compares ticks only, regardless of its
        /// unspecified Kind.
        /// </summary>
        private static DateTime dt1970 = new DateTime(1970, 1, 1);
        private static string getTimeStamp()
        {
            // Milliseconds since the epoch, rounded by Convert.ToInt64 and sent as decimal text;
            // 1.5 seconds after the epoch gives "1500".
            return Convert.ToInt64((DateTime.UtcNow - dt1970).TotalMilliseconds).ToString();
        }

        private static string getRandom()
        {
            byte[] buffer = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(buffer);
            }
            // Masking with Int32.MaxValue clears the sign bit, so the nonce is never negative.
            // Bytes that read as -5 become 2147483643, and the range is 0 to 2147483647.
            int sd = BitConverter.ToInt32(buffer, 0) & Int32.MaxValue;
            return sd.ToString();
        }

    }
}
