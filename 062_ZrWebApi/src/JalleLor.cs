/*
 * Sends reporting calls to the JalleLor controller of the Web API at the static BaseUrl, as
 * blocking GETs with every argument in the query string. Each public method borrows an HttpClient
 * from HttpClientFactory and logs the URL, the raw response and the body. It then deserializes the
 * body into ZrResponseInfo, maps it onto a BaseResult and hands the client back in finally. The
 * instance's single Stopwatch times each call, so calls on the same instance must not overlap.
 */
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Web;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.DB;
using BRARITOR.Model;
using ZrApplicationMap;
using ZrCache;
using ZrLog4Net;
using ObbeVik.Infrastructure;
using ObbeVik.Infrastructure.Enums;
using BRARITOR.SystemExtendFunction;
using MarkEnum = ZrLog4Net.MarkEnum;

namespace ZrWebApi {
    public class JalleLor {
        /// <summary>
        /// Reset and restarted by every call, but stopped only once the response is parsed; on an
        /// exception the logged time is read while it is still running.
        /// </summary>
        private Stopwatch stopwatch;

        /// <summary>
        /// webapi根地址
        /// </summary>
        public static string BaseUrl { get; set; }

        public JalleLor() {
            stopwatch = new Stopwatch();
        }

        /// <summary>
        /// Sends dataId with empty reportid and ageday, since both are passed as null and
        /// interpolate as empty text.
        /// </summary>
        public BaseResult UploadDataId(string userCode, string machineName, long dataId, int minutesLater) {
            return uploadOne(userCode, machineName, dataId, null, null, minutesLater);
        }

        /// <summary>
        /// Sends dataid=0 alongside the report id and age day.
        /// </summary>
        public BaseResult UploadReportId(string userCode, string machineName, string reportId, string ageDay, int minutesLater) {
            return uploadOne(userCode, machineName, 0, reportId, ageDay, minutesLater);
        }

        /// <summary>
        /// minutesLater above zero picks the UploadOneLater action and adds its value; otherwise it
        /// calls UploadOne without it. Example: 5 gives
        /// ".../UploadOneLater?...&amp;minutesLater=5", while 0 or -1 gives ".../UploadOne?...".
        /// </summary>
        private BaseResult uploadOne(string userCode, string machineName, long dataId, string reportId, string ageDay, int minutesLater) {
            HttpClient httpClient = null;
            stopwatch.Reset();
            stopwatch.Start();

            int hashCode = 0;
            try {
                var actionName = minutesLater > 0 ? "UploadOneLater" : "UploadOne";
                // Values are inserted as given, with no URL encoding.
                var url = $"{BaseUrl}/Api/JalleLor/{actionName}?userCode={userCode}&machineName={machineName}&dataid={dataId}&reportid={reportId}&ageday={ageDay}{(minutesLater > 0 ? $"&minutesLater={minutesLater}" : "")}";
                httpClient = HttpClientFactory.GetHttpClientFuJian(JalleLorUploadConfig.Timeout);
                // The hash code ties this log line to the closing one in finally, which logs it
                // again.
                hashCode = httpClient.GetHashCode();
                File.WriteLine($"get {url},timeout:{httpClient.Timeout},httpClientHashCode:{hashCode}");

                // The HTTP status is not checked, so an error response body is parsed like any
                // other.
                var resp = httpClient.GetAsync(url).Result;
                File.WriteLine($"{actionName}.Result:{Newtonsoft.Json.JsonConvert.SerializeObject(resp)}");

                var jsonContent = resp.Content.ReadAsStringAsync().Result;
                File.WriteLine($"{actionName}.ReadAsStringAsync().Result:{jsonContent}");

                var responseInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ZrResponseInfo>(jsonContent);
                stopwatch.Stop();

                // An empty body deserializes to null and counts as success.
                if (responseInfo == null) return BaseResultInstance.Ok();
                // Only Data and Message are carried over; the server's Code is dropped.
                return new BaseResult() {Result = responseInfo.Data, Error = responseInfo.Message};
            } catch (Exception ex) {
                File.WriteException(ex);
                // Any failure, including a timeout of the borrowed client, becomes an error result
                // rather than an exception.
                return BaseResultInstance.Error(ex.Message);
            } finally {
                // finally runs on every path, so the client is always passed to DoneFuJian with a
                // ticks-based id. It is null when the exception occurred before a client was
                // obtained.
                var id = DateTime.Now.Ticks;
                HttpClientFactory.DoneFuJian(httpClient, id);

                File.WriteLine($"api UploadOneJalleLor:{stopwatch.ElapsedMilliseconds}ms,id:{id},httpClientHashCode:{hashCode}");
            }
        }

        /// <summary>
        /// 业务数据符合性
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="reportId"></param>
        /// <param name="ageDay"></param>
        /// <param name="fc"></param>
        /// <param name="dataConformClassify"></param>
        /// <returns></returns>
        public BaseResult DataConform(string userCode, string machineName, string zrCode, string reportId, string ageDay, string fc, DataConformClassifyEnum dataConformClassify) {
            // Same flow as uploadOne, against DataConform4Classify; the classify enum is sent as
            // its member name through ToString.
            HttpClient httpClient = null;
            stopwatch.Reset();
            stopwatch.Start();

            int hashCode = 0;
            try {
                var url = $"{BaseUrl}/Api/JalleLor/DataConform4Classify?userCode={userCode}&machineName={machineName}&zrCode={zrCode}&reportId={reportId}&ageday={ageDay}&fc={fc}&dataConformClassify={dataConformClassify.ToString()}";
                httpClient = HttpClientFactory.GetHttpClientFuJian(JalleLorUploadConfig.Timeout);
                hashCode = httpClient.GetHashCode();
                File.WriteLine($"get {url},timeout:{httpClient.Timeout},httpClientHashCode:{hashCode}");

                var resp = httpClient.GetAsync(url).Result;
                File.WriteLine($"DataConform:{Newtonsoft.Json.JsonConvert.SerializeObject(resp)}");

                var jsonContent = resp.Content.ReadAsStringAsync().Result;
                File.WriteLine($"DataConform:{jsonContent}");

                var responseInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ZrResponseInfo>(jsonContent);
                stopwatch.Stop();

                if (responseInfo == null) return BaseResultInstance.Ok();
                return new BaseResult() {Result = responseInfo.Data, Error = responseInfo.Message};
            } catch (Exception ex) {
                File.WriteException(ex);
                return BaseResultInstance.Error(ex.Message);
            } finally {
                var id = DateTime.Now.Ticks;
                HttpClientFactory.DoneFuJian(httpClient, id);

                File.WriteLine($"api DataConform:{stopwatch.ElapsedMilliseconds}ms,id:{id},httpClientHashCode:{hashCode}");
            }
        }

        /// <summary>
        /// 业务数据符合性
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="reportID"></param>
        /// <param name="ageDay"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public BaseResult TalmeTorDataConform(string zrCode, string reportID, string ageDay, string fc, string sc, string userCode = null, string machineName = null) {
            // Same flow as uploadOne, against TalmeTorDataConform, with no classify value.
            HttpClient httpClient = null;
            stopwatch.Reset();
            stopwatch.Start();

            int hashCode = 0;
            // Built before the try so the catch and finally can tag their log lines with the
            // report id.
            var markName = $"WebApi_TalmeTorDataConform-{reportID}";
            try {
                // A missing machine name falls back to this computer's name; a null userCode is
                // sent as an empty value.
                if (machineName == null) machineName = Environment.MachineName;
                File.WriteLine(MarkEnum.FJJG_RecordParam, $"{markName} > {BaseUrl}");
                var url = $"{BaseUrl}/Api/JalleLor/TalmeTorDataConform?userCode={userCode}&machineName={machineName}&zrCode={zrCode}&reportId={reportID}&ageday={ageDay}&fc={fc}";
                httpClient = HttpClientFactory.GetHttpClientFuJian(JalleLorUploadConfig.Timeout);
                hashCode = httpClient.GetHashCode();
                File.WriteLine($"get {url},timeout:{httpClient.Timeout},httpClientHashCode:{hashCode}");

                var resp = httpClient.GetAsync(url).Result;
                File.WriteLine($"TalmeTorDataConform:{Newtonsoft.Json.JsonConvert.SerializeObject(resp)}");

                var jsonContent = resp.Content.ReadAsStringAsync().Result;
                File.WriteLine($"TalmeTorDataConform:{jsonContent}");

                var responseInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ZrResponseInfo>(jsonContent);
                stopwatch.Stop();

                if (responseInfo == null) return BaseResultInstance.Ok();
                return new BaseResult() {Result = responseInfo.Data, Error = responseInfo.Message};
            } catch (Exception ex) {
                File.WriteException(markName, ex);
                // Uses ToUserText instead of the raw exception message that the other methods
                // return.
                return BaseResultInstance.Error(ex.ToUserText());
            } finally {
                var id = DateTime.Now.Ticks;
                HttpClientFactory.DoneFuJian(httpClient, id);

                // Logs only the mark name and the elapsed time, not the id or the hash code.
                File.WriteLine($"{markName} TalmeTorDataConform:{stopwatch.ElapsedMilliseconds}ms");
            }
        }
    }
}
