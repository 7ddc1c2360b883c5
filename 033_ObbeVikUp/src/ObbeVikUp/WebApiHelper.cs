/*
 * Builds signed, token-less requests against AutoUpdateConfig.Host to query versions, download a
 * package to disk, and report a finished download. The last two identify the client by Runtime.Ip
 * and Runtime.User, so both must be set before an upgrade.
 */
using System;
using System.Collections.Generic;
using ZrApplicationMap;
using ZrWebApi;

namespace ObbeVikUp
{
    public class WebApiHelper
    {
        /// <summary>
        /// Sends the running version and soft type, then deserialises the reply as a version list.
        /// Failures come back through error, and the result may then be null.
        /// </summary>
        public List<ZrVersion> GetLastIssusVersion(string version, string softType, ref string error)
        {
            ZrRequestInfo requestInfo = new ZrRequestInfo()
            {
                Token = null,
                Url = Helper.GetUrl(AutoUpdateConfig.Host, "Version", "GetAllIssusVersion", new Dictionary<string, string>()
                {
                    { "version",version},
                    {"softType", softType }
                }),
                SingString = null,
                UrlParametersString = null,
                IsSign = true
            };
            return Helper.GetHttpResponseMessageString<List<ZrVersion>>(requestInfo, ref error);
        }

        /// <summary>
        /// Streams the package for v into fileName and returns the helper's error text, which is
        /// empty or null on success.
        /// </summary>
        public string DownUpdatePack(ZrVersion v, string fileName)
        {
            ZrRequestInfo requestInfo = new ZrRequestInfo()
            {
                Token = null,
                Url = Helper.GetUrl(AutoUpdateConfig.Host, "Down", "GetFileZip", new Dictionary<string, string>()
                {
                    {"ip",Runtime.Ip },
                    {"user",Runtime.User },
                    {"version",v.Version },
                    {"softType",v.SoftType }
                }),
                SingString = null,
                UrlParametersString = null,
                IsSign = true
            };
            return Helper.GetHttpResponseMessageFileStream(requestInfo,fileName);
        }

        /// <summary>
        /// The reply and any error are discarded, so a failed report never stops the upgrade.
        /// </summary>
        public void DownDone(ZrVersion v)
        {
            ZrRequestInfo requestInfo = new ZrRequestInfo()
            {
                Token = null,
                Url = Helper.GetUrl(AutoUpdateConfig.Host, "Down", "PutDownDone", new Dictionary<string, string>()
                {
                    { "ip",Runtime.Ip },
                    { "user",Runtime.User },
                    { "version",v.Version },
                    {"softType",v.SoftType }
                }),
                SingString = null,
                UrlParametersString = null,
                IsSign = true
            };
            string error = null;
            Helper.GetHttpResponseMessageString<ZrResponseInfo>(requestInfo,ref error);
        }
    }
}
