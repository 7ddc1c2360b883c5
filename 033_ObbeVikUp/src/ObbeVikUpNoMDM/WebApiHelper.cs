/*
 * Wraps three update-server calls: list the versions not yet installed, download a package to a
 * file, and report a download's outcome. Each call sorts its parameters with
 * JoinParametersForHttpGet into a signing string and a query string, then sends them with the
 * token as a signed ZrRequestInfo through Helper. Exceptions are caught here, so callers get an
 * empty list, null or an error string instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZrWebApi;
using ZrApplicationMap;
using ZrLog4Net;

namespace ObbeVikUpNoMDM
{
    /// <summary>
    /// webapi 访问帮助类
    /// </summary>
    public class WebApiHelper
    {
        /// <summary>
        /// 获得最近的发布
        /// </summary>
        /// <param name="version"></param>
        /// <param name="softType"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public List<ZrVersion> GetLastIssusVersion(ZrToken token, string version, string softType, ref string error)
        {
            // Starts empty so that an exception inside the try still returns an empty list; error
            // is left unchanged then, and FormUpdate reports that there are no new versions.
            List<ZrVersion> zrVersionList = new List<ZrVersion>();
            try
            {
                Dictionary<string, string> reqPra = new Dictionary<string, string>();
                reqPra.Add("version", version);
                reqPra.Add("softType", softType);
                var mapPraString = JoinParametersForHttpGet(reqPra);
                File.WriteLine("GetUnUpdateVersion", GetType());
                ZrRequestInfo req = new ZrRequestInfo()
                {
                    Token = token,
                    Url = Helper.GetUrl(AutoUpdateConfig.Host, "ApiSoftVersion", "GetUnUpdateVersion", null),
                    SingString = mapPraString["singString"],
                    UrlParametersString = mapPraString["urlParametersString"],
                    IsSign = true
                };
                File.WriteLine("GetUnUpdateVersion:" + req.Url, GetType());
                // A null result from Helper passes through as null; FormUpdate substitutes an
                // empty list.
                zrVersionList = Helper.GetHttpResponseMessageString<List<ZrVersion>>(req, ref error);
            }
            catch (Exception ex)
            {
                File.WriteException(ex);
            }
            return zrVersionList;
        }
        /// <summary>
        /// 下载升级包
        /// </summary>
        /// <param name="token"></param>
        /// <param name="v"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string DownUpdatePack(ZrToken token, ZrVersion v, string fileName)
        {
            try
            {
                Dictionary<string, string> reqPra = new Dictionary<string, string>();
                reqPra.Add("version", v.SoftVersion);
                reqPra.Add("softType", v.SoftType);
                var mapPraString = JoinParametersForHttpGet(reqPra);

                ZrRequestInfo req = new ZrRequestInfo()
                {
                    Token = token,
                    Url = Helper.GetUrl(AutoUpdateConfig.Host, "ApiDown", "GetFileZip", null),
                    SingString = mapPraString["singString"],
                    UrlParametersString = mapPraString["urlParametersString"],
                    IsSign = true
                };
                // Returns Helper's result, which DownFile treats as error text, blank meaning
                // success.
                return Helper.GetHttpResponseMessageFileStream(req, fileName);
            }
            catch (Exception)
            {
                // An exception yields null, which DownFile also reads as success; the
                // file-existence and MD5 checks in btnDown_Click then decide the outcome.
                return null;
            }
        }

        /// <summary>
        /// 下载完成，升级，是否成功
        /// </summary>
        /// <param name="token"></param>
        /// <param name="v"></param>
        public ZrResponseInfo DownDone(ZrToken token, ZrVersion v, bool updateResult)
        {
            try
            {
                Dictionary<string, string> reqPra = new Dictionary<string, string>();
                reqPra.Add("version", v.SoftVersion);
                // bool.ToString gives "True" or "False".
                reqPra.Add("updateResult", updateResult.ToString());
                reqPra.Add("softType", v.SoftType);
                var mapPraString = JoinParametersForHttpGet(reqPra);

                ZrRequestInfo req = new ZrRequestInfo()
                {
                    Token = token,
                    Url = Helper.GetUrl(AutoUpdateConfig.Host, "ApiDown", "PutDownDone", null),
                    SingString = mapPraString["singString"],
                    UrlParametersString = mapPraString["urlParametersString"],
                    IsSign = true
                };
                string message = null;
                // Any message from the helper is discarded, and callers ignore the returned
                // response.
                return Helper.GetHttpResponseMessageString<ZrResponseInfo>(req, ref message);
            }
            catch (Exception)
            {
            }
            return null;
        }
        //输出HttpGet请求时参数排序后的：签名字符串（包括私钥）、URL请求后的字符串
        public static Dictionary<string, string> JoinParametersForHttpGet(Dictionary<string, string> parameters)
        {
            // Both keys are always present, null when there are no parameters, so callers can
            // index them without checking.
            Dictionary<string, string> returnPrameMap = new Dictionary<string, string>();
            returnPrameMap.Add("singString", null);//签名字符串
            returnPrameMap.Add("urlParametersString", null);//Get请求字符串
            if (parameters == null || parameters.Count == 0)
            {
                return returnPrameMap;
            }
            // Sorting by key fixes the order used for signing; the signing string joins each key
            // and value with no separator, and the query uses key=value pairs joined by &.
            IDictionary<string, string> sortedParameters = new SortedDictionary<string, string>(parameters);
            IEnumerator<KeyValuePair<string, string>> dem = sortedParameters.GetEnumerator();
            StringBuilder query = new StringBuilder("");
            StringBuilder query2 = new StringBuilder("");
            while (dem.MoveNext())
            {
                string key = dem.Current.Key;
                string value = dem.Current.Value;
                // Entries with an empty key are left out of both strings.
                if (!string.IsNullOrEmpty(key))
                {
                    query.Append(key).Append(value);
                    query2.Append("&").Append(key).Append("=").Append(value);
                }
            }
            returnPrameMap["singString"] = query.ToString();
            // Example: version 3.0.1 and softType 检测软件3.0 sort as softType then version, giving
            // signing string softType检测软件3.0version3.0.1 and query softType=检测软件3.0&version=3.0.1
            // once the leading & is cut.
            returnPrameMap["urlParametersString"] = query2.ToString().Substring(1, query2.Length - 1);
            return returnPrameMap;
        }
    }

}
