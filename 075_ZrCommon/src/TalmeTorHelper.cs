/*
 * A client for the platform's login and paged listing endpoints, shared as one instance per
 * process. The constructor reads the endpoint URL and API account for the given FC from
 * configuration and logs in at once when both credentials exist. Each query method checks the held
 * token and logs in again when it is missing or more than an hour old. It then posts the filter as
 * JSON with the token as a cookie and deserializes the reply into its result type. Query methods
 * return null when no login is possible.
 */
using Newtonsoft.Json;
using System;
using BRARITOR.Model.TalmeTor;
using ZrSystemSet;

namespace ZrCommon
{
    public class TalmeTorHelper
    {
        string url;
        /// <summary>
        /// The single shared instance; it keeps the FC, URL, credentials and token of whichever
        /// caller created it first.
        /// </summary>
        private static TalmeTorHelper helper;
        private string fc;
        private string token_account;
        private string token_password;
        /// <summary>
        /// Null only when credentials were missing at construction, and then every query returns
        /// null without sending a request; otherwise the query methods refresh it in place.
        /// </summary>
        tokenInfo _tokenInfo;

        private TalmeTorHelper(string _fc)
        {
            this.fc = _fc;
            // Falls back to a fixed default address when no URL is configured for the FC.
            url = string.IsNullOrEmpty(GetValue.Get(ConfigKey.海迈平台接口地址, null, null, fc)) ? "http://203.0.113.10:9108" : GetValue.Get(ConfigKey.海迈平台接口地址, null, null, fc);
            token_account = GetValue.Get(ConfigKey.海迈平台接口ApiAccount, null, null, fc);
            token_password = GetValue.Get(ConfigKey.海迈平台接口ApiPassWord, null, null, fc);
            if (!string.IsNullOrEmpty(token_account) && !string.IsNullOrEmpty(token_password))
            {
                _tokenInfo = get_token(new tokenFilter() { account = token_account, password = token_password });
            }
        }

        public static TalmeTorHelper GetInstance(string _fc)
        {

            if (helper == null)
            {
                // Later calls return this same object whatever FC they pass, so the per-FC
                // settings are fixed by the first caller.
                helper = new TalmeTorHelper(_fc);
            }
            return helper;
        }

        public tokenInfo get_token(tokenFilter filter)
        {
            tokenInfo info = new tokenInfo();
            // Logs in with the serialized account and password; no cookie is sent because no token
            // exists yet.
            string data = TalmeTorApiClient.UploadData(
                url + "/api/login",
                JsonConvert.SerializeObject(filter).ToString(), "");
            // An empty reply leaves info as a fresh object with no data, which the query methods
            // treat as a failed login.
            if (data.Length > 0)
            {
                info = JsonConvert.DeserializeObject<tokenInfo>(data);
                if (info != null && info.data != null)
                    info.data.dueDate = DateTime.Now;
            }
            return info;
        }

        ///<summary>
        ///获取检测项目列表路口
        ///</summary>
        public projectInfoResult get_projectPageList(projectFilter filter)
        {
            if (_tokenInfo == null)
                return null;
            // Refreshes when the last login gave no data or is over an hour old. For example, a
            // token fetched 61 minutes ago has TotalHours of about 1.02 and is renewed before this
            // request.
            if (_tokenInfo.data == null || (DateTime.Now - _tokenInfo.data.dueDate).TotalHours > 1)
            {
                _tokenInfo = get_token(new tokenFilter() { account = token_account, password = token_password });
            }
            // If there is still no data after the refresh, the login failed and the request is
            // skipped.
            if (_tokenInfo.data == null)
                return null;
            projectInfoResult info = new projectInfoResult();
            string data = TalmeTorApiClient.UploadData(
                url + "/api/project/page",
                JsonConvert.SerializeObject(filter).ToString(), _tokenInfo.data.token);
            if (data.Length > 0)
            {
                info = JsonConvert.DeserializeObject<projectInfoResult>(data);
                if (info != null && info.data != null && info.data.rows != null)
                    info.data.rows.ForEach(x => x.testUnitId = _tokenInfo.data.unit.unitId);
            }
            return info;
        }

        ///<summary>
        ///获取检测合同列表路口
        ///</summary>
        public contractInfoResult get_contractPageList(contractFilter filter)
        {
            if (_tokenInfo == null)
                return null;
            if (_tokenInfo.data == null || (DateTime.Now - _tokenInfo.data.dueDate).TotalHours > 1)
            {
                _tokenInfo = get_token(new tokenFilter() { account = token_account, password = token_password });
            }
            if (_tokenInfo.data == null)
                return null;
            contractInfoResult info = new contractInfoResult();
            string data = TalmeTorApiClient.UploadData(
                url + "/api/contract/Page",
                JsonConvert.SerializeObject(filter).ToString(), _tokenInfo.data.token);
            if (data.Length > 0)
            {
                info = JsonConvert.DeserializeObject<contractInfoResult>(data);
            }
            return info;
        }


        ///<summary>
        ///获取检测单位列表路口
        ///</summary>
        public unitInfoResult get_unitPageList(unitFilter filter)
        {
            if (_tokenInfo == null)
                return null;
            if (_tokenInfo.data == null || (DateTime.Now - _tokenInfo.data.dueDate).TotalHours > 1)
            {
                _tokenInfo = get_token(new tokenFilter() { account = token_account, password = token_password });
            }
            if (_tokenInfo.data == null)
                return null;
            unitInfoResult info = new unitInfoResult();
            string data = TalmeTorApiClient.UploadData(
                url + "/api/unit/page",
                JsonConvert.SerializeObject(filter).ToString(), _tokenInfo.data.token);
            if (data.Length > 0)
            {
                info = JsonConvert.DeserializeObject<unitInfoResult>(data);
            }
            return info;
        }
        ///<summary>
        ///获取检测指标列表
        ///</summary>
        public detectionTestResult get_detectionTest()
        {
            if (_tokenInfo == null)
                return null;
            if (_tokenInfo.data == null || (DateTime.Now - _tokenInfo.data.dueDate).TotalHours > 1)
            {
                _tokenInfo = get_token(new tokenFilter() { account = token_account, password = token_password });
            }
            if (_tokenInfo.data == null)
                return null;
            detectionTestResult info = new detectionTestResult();
            // This endpoint takes no filter, so the body is empty and only the token identifies
            // the caller.
            string data = TalmeTorApiClient.UploadData(
                url + "/api/list/detectionTest",
                "", _tokenInfo.data.token);
            if (data.Length > 0)
            {
                info = JsonConvert.DeserializeObject<detectionTestResult>(data);
            }
            return info;
        }

        ///<summary>
        ///根据检测项目关联表id获取检测单位列表接（用于创建任务）
        ///</summary>
        public unitInfoResult2 get_unitPageByEngineeringId(unitFilter2 filter)
        {
            if (_tokenInfo == null)
                return null;
            if (_tokenInfo.data == null || (DateTime.Now - _tokenInfo.data.dueDate).TotalHours > 1)
            {
                _tokenInfo = get_token(new tokenFilter() { account = token_account, password = token_password });
            }
            if (_tokenInfo.data == null)
                return null;
            unitInfoResult2 info = new unitInfoResult2();
            string data = TalmeTorApiClient.UploadData(
                url + "/api/get/unitPageByEngineeringId",
                JsonConvert.SerializeObject(filter).ToString(), _tokenInfo.data.token);
            if (data.Length > 0)
            {
                info = JsonConvert.DeserializeObject<unitInfoResult2>(data);
            }
            return info;
        }
    }
}
