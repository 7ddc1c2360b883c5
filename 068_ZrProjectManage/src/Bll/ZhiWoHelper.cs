/*
 * Wraps the remote contract-list API behind one shared instance. The constructor reads the base
 * URL, account and password for the given branch from configuration, and logs in right away when
 * both credentials are set. get_projectPageList reuses that token, logs in again once it is more
 * than half an hour old, and posts the filter as JSON to /data/contractList. Both calls go through
 * ZhiWoApiClient.UploadData.
 */
using System;
using Newtonsoft.Json;
using ZrProjectManage.Model.ZhiWo;
using ZrProjectManage.Model.ZhiWo.filter;
using static ZrSystemSet.GetValue;
using ZrSystemSet;
using System.Runtime.CompilerServices;

namespace ZrProjectManage.Bll
{
    /// <summary>
    /// 智卧接口调用
    /// </summary>
    class ZhiWoHelper
    {

        private string url;
        private ZhiWoHelper(string _fc)
        {
            fc = _fc;
            // An empty configured address falls back to a built-in default.
            url = string.IsNullOrEmpty(Get(ConfigKey.智握平台接口地址, null, null, fc)) ? "http://203.0.113.10:8090" : Get(ConfigKey.智握平台接口地址, null, null, fc);
            token_account = Get(ConfigKey.智握平台接口ApiAccount, null, null, fc);
            token_password = Get(ConfigKey.智握平台接口ApiPassWord, null, null, fc);
            if (!string.IsNullOrEmpty(token_account) && !string.IsNullOrEmpty(token_password))
            {
                _tokenInfoData = get_token(new tokenFilter()
                {
                    username = token_account,
                    password = token_password,
                });
            }
        }
        /// <summary>
        /// 实例
        /// </summary>
        private static ZhiWoHelper helper = null;

        private string fc;
        private string token_account;
        private string token_password;
        /// <summary>
        /// 静态方法
        /// </summary>
        /// <param name="_fc"></param>
        /// <returns></returns>
        public static ZhiWoHelper GetInstance(string _fc)
        {
            // The instance is created on the first call, and the branch given then fixes the URL
            // and credentials. Later calls with another branch still get that same instance.
            if (helper == null)
            {
                helper = new ZhiWoHelper(_fc);
            }
            return helper;
        }
        /// <summary>
        /// token 信息
        /// </summary>
        tokenInfoData _tokenInfoData = null;

        public tokenInfoData get_token(tokenFilter filter)
        {
            tokenInfoData tokenData = new tokenInfoData();
            var response_task = ZhiWoApiClient.UploadData(url + "/data/login",
    Newtonsoft.Json.JsonConvert.SerializeObject(filter).ToString());
            if (response_task.Length > 0)
            {
                tokenData = JsonConvert.DeserializeObject<tokenInfoData>(response_task);
                // dueDate holds the time the token was fetched, and the half-hour check compares
                // against it.
                tokenData.dueDate = DateTime.Now;
            }
            return tokenData;
        }

        /// <summary>
        /// 项目列表
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public projectInfoResult get_projectPageList(projectFilter filter)
        {
            // Null when no login was attempted because the account or password was empty.
            if (_tokenInfoData == null) return null;
            if ((DateTime.Now - _tokenInfoData.dueDate).TotalHours > 0.5)
            {
                _tokenInfoData = get_token(new tokenFilter()
                {
                    username = token_account,
                    password = token_password,
                });
            }

            projectInfoResult result = new projectInfoResult();
            // The login reply's msg field is sent as the token in each request filter.
            filter.token= _tokenInfoData.msg;
            var response_task = ZhiWoApiClient.UploadData(url + "/data/contractList",
    Newtonsoft.Json.JsonConvert.SerializeObject(filter).ToString());
            if (response_task.Length > 0)
            {
                result = JsonConvert.DeserializeObject<projectInfoResult>(response_task);
            }
            return result;
        }

    }
}
