/*
 * Builds Web API addresses and runs blocking HTTP GET calls for the desktop program, either
 * turning a JSON reply into an object or saving a reply body to a file. A base address is read
 * from the shared cache by key, then `/Api/{controller}/{action}` and a query string are appended
 * to it. Before each call that takes a `ZrRequestInfo`, `setHttpClientHeaders` finishes the URL
 * and adds `appID`, `timestamp` and `nonce` headers, plus an MD5 `signature` header when the
 * request asks for signing. The download methods return null on success and otherwise an error
 * text, either the server's reply body or an exception message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.DB;
using ZrApplicationMap;
using ZrLog4Net;
using ZrCache;
using File = ZrLog4Net.File;

namespace ZrWebApi {
    public class Helper {
        private string apiUrl;

        public Helper(string controller, string action) {
        }

        /// <summary>
        /// Looks up the base address stored in the cache under the enum's name, with no domain. If
        /// nothing is cached, it logs the key and returns null. Otherwise it passes the cached
        /// value on to the string overload.
        /// </summary>
        public static string GetUrl(CacheKeyEnum cacheKey, string controller, string action, Dictionary<string, string> param) {
            var cacheValue = ZrCache.Helper.Get(Domain.NoDomain, cacheKey.ToString());
            if (cacheValue == null) {
                File.WriteLine("没有软件更新地址，" + cacheKey.ToString());
                return null;
            }

            return GetUrl(cacheValue.ToString(), controller, action, param);
        }

        /// <summary>
        /// Same as the overload above, with no query parameters.
        /// </summary>
        public static string GetUrl(CacheKeyEnum cacheKey, string controller, string action) {
            return GetUrl(cacheKey, controller, action, null);
        }

        public static string GetUrl(string baseUrl, string controller, string action, Dictionary<string, string> param) {
            var url = baseUrl.TrimEnd('/', '\\');
            if (string.IsNullOrEmpty(url)) return null;
            File.WriteLine("软件更新地址:" + url);
            StringBuilder sb = new StringBuilder(256);
            sb.Append($"{url}/Api/{controller}/{action}");
            if (param != null && param.Count > 0) {
                sb.Append("?");
                foreach (var p in param) {
                    sb.Append($"{p.Key}={p.Value}&");
                }

                return sb.ToString().TrimEnd('&');
            }

            return sb.ToString();
        }

        /// <summary>
        /// Sends a GET request and deserializes the reply body as JSON into T. Problems are
        /// reported only through `error`, and the return value is then `default(T)`. A failed send
        /// sets `error` from the third nested inner exception and leaves `result` empty before the
        /// JSON step. Any other exception overwrites `error` with its own message.
        /// </summary>
        public static T GetHttpResponseMessageString<T>(ZrRequestInfo request, ref string error) {
            var t = default(T);
            try {
                var result = string.Empty;

                using (HttpClient httpClient = new HttpClient()) {
                    setHttpClientHeaders(httpClient, request);
                    try {
                        File.WriteLine(request.Url);
                        HttpResponseMessage response = httpClient.GetAsync(request.Url).Result;
                        result = response.Content.ReadAsStringAsync().Result;
                    } catch (AggregateException e) {
                        error = e.InnerException.InnerException.InnerException.Message;
                    }
                }

                JavaScriptSerializer js = new JavaScriptSerializer();
                t = js.Deserialize<T>(result);
            } catch (Exception e) {
                error = e.Message;
            }

            return t;
        }

        /// <summary>
        /// Sends an unsigned GET with no custom headers and accepts gzip replies. On a success
        /// status, the body is copied into `fileName`, which `File.Create` creates or overwrites,
        /// and the method returns null. On any other status it returns the reply body as text. On
        /// an exception it logs it and returns its message.
        /// </summary>
        public static string DownloadHttpFile(string url, string fileName) {
            try {
                HttpClientHandler clientHandler = new HttpClientHandler {
                    AutomaticDecompression = DecompressionMethods.GZip
                };

                using (HttpClient httpClient = new HttpClient(clientHandler)) {
                    var response = httpClient.GetAsync(url).Result;
                    if (response.IsSuccessStatusCode) {
                        using (Stream fileStream = System.IO.File.Create(fileName)) {
                            Stream responseStream = response.Content.ReadAsStreamAsync().Result;
                            responseStream.CopyTo(fileStream);
                        }

                        return null;
                    } else {
                        return response.Content.ReadAsStringAsync().Result;
                    }
                }
            } catch (Exception e) {
                File.WriteLine(e.Message + e.StackTrace);
                return e.Message;
            }
        }

        /// <summary>
        /// Works like `DownloadHttpFile`, but first adds the request headers and signature. It
        /// keeps HttpClient's default timeout and, like the others, blocks on `.Result`.
        /// </summary>
        public static string GetHttpResponseMessageFileStreamAsync(ZrRequestInfo request, string fileName) {
            try {
                HttpClientHandler clientHandler = new HttpClientHandler {
                    AutomaticDecompression = DecompressionMethods.GZip
                };

                using (HttpClient httpClient = new HttpClient(clientHandler)) {
                    setHttpClientHeaders(httpClient, request);

                    var response = httpClient.GetAsync(request.Url).Result;
                    if (response.IsSuccessStatusCode) {
                        using (Stream fileStream = System.IO.File.Create(fileName)) {
                            Stream responseStream = response.Content.ReadAsStreamAsync().Result;
                            responseStream.CopyTo(fileStream);
                        }

                        return null;
                    } else {
                        return response.Content.ReadAsStringAsync().Result;
                    }
                }
            } catch (Exception e) {
                File.WriteLine(e.Message + e.StackTrace);
                return e.Message;
            }
        }

        /// <summary>
        /// Signed download to a given file, with the timeout cut to one minute. A timeout ends up
        /// in the catch block and its message is returned.
        /// </summary>
        public static string GetHttpResponseMessageFileStream(ZrRequestInfo request, string fileName) {
            try {
                HttpClientHandler clientHandler = new HttpClientHandler {
                    AutomaticDecompression = DecompressionMethods.GZip
                };

                using (HttpClient httpClient = new HttpClient(clientHandler)) {
                    httpClient.Timeout = TimeSpan.FromMinutes(1);
                    setHttpClientHeaders(httpClient, request);

                    var response = httpClient.GetAsync(request.Url).Result;
                    if (response.IsSuccessStatusCode) {
                        using (Stream fileStream = System.IO.File.Create(fileName)) {
                            Stream responseStream = response.Content.ReadAsStreamAsync().Result;
                            responseStream.CopyTo(fileStream);
                        }

                        return null;
                    } else {
                        return response.Content.ReadAsStringAsync().Result;
                    }
                }
            } catch (Exception e) {
                File.WriteLine(e.Message + e.StackTrace);
                return e.Message;
            }
        }

        /// <summary>
        /// Signed download with a five-minute timeout, for larger files.
        /// </summary>
        public static string GetHttpResponseMessageFileStream(ZrRequestInfo request) {
            try {
                HttpClientHandler clientHandler = new HttpClientHandler {
                    AutomaticDecompression = DecompressionMethods.GZip
                };

                using (HttpClient httpClient = new HttpClient(clientHandler)) {
                    httpClient.Timeout = TimeSpan.FromMinutes(5);
                    setHttpClientHeaders(httpClient, request);

                    var response = httpClient.GetAsync(request.Url).Result;
                    if (response.IsSuccessStatusCode) {
                        // No file name is given: the file keeps its own name, in the program's Temp folder.
                        string fileName = Path.Combine(ApplicationData.StartupPath, "Temp", Path.GetFileName(response.RequestMessage.RequestUri.LocalPath));
                        // If the `Temp` folder does not exist, `File.Create` throws. The catch
                        // block then logs the error and returns its message.
                        using (Stream fileStream = System.IO.File.Create(fileName)) {
                            Stream responseStream = response.Content.ReadAsStreamAsync().Result;
                            responseStream.CopyTo(fileStream);
                        }

                        return null;
                    } else {
                        return response.Content.ReadAsStringAsync().Result;
                    }
                }
            } catch (Exception e) {
                File.WriteLine(e.Message + e.StackTrace);
                return e.Message;
            }
        }

        /// <summary>
        /// The query string is written back into `request.Url`, so the caller's object keeps the
        /// full address. This happens before `BaseAddress` is set and before signing, so the
        /// signature covers the parameters, and the later `GetAsync(request.Url)` uses the same
        /// address. With no token, `appID` is sent as an empty string.
        /// </summary>
        private static void setHttpClientHeaders(HttpClient httpClient, ZrRequestInfo request) {
            if (!string.IsNullOrEmpty(request.UrlParametersString)) {
                request.Url = string.Format("{0}?{1}", request.Url, request.UrlParametersString);
            }

            string timeStamp = getTimeStamp();
            string nonce = nextNonce().ToString();

            httpClient.BaseAddress = new Uri(request.Url);

            httpClient.DefaultRequestHeaders.Add("appID", request.Token == null ? "" : request.Token.AppID);
            httpClient.DefaultRequestHeaders.Add("timestamp", timeStamp);
            httpClient.DefaultRequestHeaders.Add("nonce", nonce);

            if (request.IsSign) {
                var signature = getSignature(request.Token, request.Url, timeStamp, nonce, request.SingString);
                httpClient.DefaultRequestHeaders.Add("signature", signature);
            }
        }

        /// <summary>
        /// Joins timestamp, nonce, AppID, SignToken and data, treating a missing token as empty. It
        /// sorts all the characters and hashes the UTF-8 bytes with MD5, giving 32 uppercase hex
        /// characters. Example: the characters of `b2a1` sort to `12ab` before hashing. The
        /// receiving side must build the same string to match the signature.
        /// </summary>
        private static string getSignature(ZrToken token, string url, string timeStamp, string nonce, string data) {
            var md5 = MD5.Create();
            var str = $"{timeStamp}{nonce}{(token == null ? "" : token.AppID)}{(token == null ? "" : token.SignToken.ToString())}{data}";

            var resultStr = new string(str.OrderBy(c => c).ToArray());
            byte[] bytes = Encoding.UTF8.GetBytes(resultStr);
            var hash = md5.ComputeHash(bytes);
            StringBuilder builder = new StringBuilder();
            foreach (var b in hash) {
                builder.Append(b.ToString("X2"));
            }

            return builder.ToString().ToUpper();
        }

        /// <summary>
        /// Whole milliseconds since the Unix epoch in UTC. For example, 1.5 seconds after the epoch
        /// gives `1500`.
        /// </summary>
        private static string getTimeStamp() {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString();
        }

        /// <summary>
        /// Fills four bytes from the shared generator under a lock, because `random` is static and
        /// shared by all callers. Masking with `int.MaxValue` clears the sign bit, so the nonce is
        /// between 0 and 2147483647. For example, bytes that read as -1 become 2147483647.
        /// </summary>
        private static int nextNonce() {
            var bytes = new byte[4];
            lock (random) {
                random.GetBytes(bytes);
            }

            return BitConverter.ToInt32(bytes, 0) & int.MaxValue;
        }

        /// <summary>
        /// Shared cryptographic generator, used only inside the lock in `nextNonce`.
        /// </summary>
        static RandomNumberGenerator random = RandomNumberGenerator.Create();
    }
}
