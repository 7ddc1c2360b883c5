/*
 * Fetches an access token from the update server, either by GET with the credentials in the query
 * string and headers or by POST with them in headers and body. Both paths take an HttpClient from
 * a static cache keyed by the full URL, reset its default headers, block on the response and
 * deserialize the JSON into a ZrTokenResultMessage. Failures never throw to the caller: they
 * return null and put the reason into errorMessage.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Sockets;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;
using static System.Environment;
using ZrWebApi;
namespace ObbeVikUpNoMDM
{
	public class AccessToken
	{
		//自定义头部信息 user-agent
		string userAgent = string.Format("{0}/3.0 ({1}) (Win{2} {3}) ({4})", "ObbeVik", "WinForm", Environment.Is64BitOperatingSystem ? 64 : 32, Environment.OSVersion.ToString(), Environment.MachineName);
		//存放已经打开的客户端连接
		static Dictionary<string, HttpClient> dictHttpClient = new Dictionary<string, HttpClient>();
		/// <summary>
		/// Returns the cached client for this exact URL or creates one; the cache is static, so
		/// every AccessToken instance shares it for the life of the process.
		/// </summary>
		static HttpClient getHttpClient(string url)
		{
			if (dictHttpClient.ContainsKey(url))
				return dictHttpClient[url];
			// A new client gets a keep-alive Connection header and is registered under its URL, so
			// the next call with the same URL reuses it instead of creating another.
			return new HttpClient()
			{
				BaseAddress = new Uri(url)
			}.Donext((o) => { o.DefaultRequestHeaders.Connection.Add("keep-alive"); }).Donext((o) => { dictHttpClient.Add(url, o); });
		}
		/// <summary>
		/// 通过 Get 请求获得 Token
		/// </summary>
		/// <param name="appID"></param>
		/// <param name="pwd"></param>
		/// <param name="errorMessage"></param>
		/// <returns></returns>
		public ZrToken GetTokenUsingGet(string appID, string pwd, ref string errorMessage)
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("appID", appID);
			parameters.Add("pwd", pwd);
			// The query carries appID and pwd, so each distinct credential pair gives a different
			// URL and therefore a separate cached client.
			string url = Helper.GetUrl(AutoUpdateConfig.Host, "ApiAccount", "GetToken", parameters);
			try
			{
				//发起HTTP请求，访问Token接口
				var httpClient = getHttpClient(url);
				// The client may be reused, and DefaultRequestHeaders.Add appends rather than
				// replaces, so clearing first keeps a single appID, pwd and user-agent value per
				// request.
				httpClient.DefaultRequestHeaders.Clear();
				httpClient.DefaultRequestHeaders.Add("appID", appID);
				httpClient.DefaultRequestHeaders.Add("pwd", pwd);
				httpClient.DefaultRequestHeaders.Add("user-agent", userAgent);
				// Result blocks the calling thread until the response arrives; the body read below
				// blocks the same way.
				HttpResponseMessage res = httpClient.GetAsync(url).Result;
				//输出响应过后的 JSON 结果信息
				string jsonResultMessage = res.Content.ReadAsStringAsync().Result;
				ZrTokenResultMessage resultMessage = JsonConvert.DeserializeObject<ZrTokenResultMessage>(jsonResultMessage);
				// Result is returned without checking Code; a non-JSON body or a null
				// deserialization surfaces as an exception and ends in the catch below.
				return resultMessage.Result;
			}
			catch (Exception ex)
			{
				// Logs the exception, hands the full exception text back through errorMessage and
				// returns null, which FormUpdate treats as a failed token request.
				File.WriteException(this.GetType().FullName + ".GetTokenUsingGet:", ex);
				errorMessage = ex.ToString();
				return null;
			}
		}
		/// <summary>
		/// 通过 Post 请求获得 Token
		/// </summary>
		/// <param name="appID"></param>
		/// <param name="pwd"></param>
		/// <param name="errorMessage"></param>
		/// <returns></returns>
		public ZrToken GetTokenUsingPost(string appID, string pwd, ref string errorMessage)
		{
			// Unlike the GET path, the URL comes from CacheKeyEnum.WebApi and has no query, so all
			// POST calls share one cached client.
			string url = Helper.GetUrl(CacheKeyEnum.WebApi, "ApiAccount", "GetToken", null);
			try
			{
				//发起HTTP请求，访问Token接口
				var httpClient = getHttpClient(url);
				httpClient.DefaultRequestHeaders.Clear();
				httpClient.DefaultRequestHeaders.Add("appID", appID);
				httpClient.DefaultRequestHeaders.Add("pwd", pwd);
				httpClient.DefaultRequestHeaders.Add("user-agent", userAgent);
				// The body is pwd sent as plain string content; appID travels only in the header.
				HttpContent content = new StringContent(pwd);
				HttpResponseMessage res = httpClient.PostAsync(url, content).Result;
				//输出响应过后的 JSON 结果信息
				string jsonResultMessage = res.Content.ReadAsStringAsync().Result;
				ZrTokenResultMessage resultMessage = JsonConvert.DeserializeObject<ZrTokenResultMessage>(jsonResultMessage);
				// A token counts only when Code is 200 and Result is present; otherwise
				// errorMessage is Code, Message and Data joined by spaces, e.g. Code 500 with
				// Message x and null Data gives "500 x ".
				if (resultMessage.Code == 200 && resultMessage.Result != null)
				{
					return resultMessage.Result;
				}
				else
				{
					errorMessage = resultMessage.Code + " " + resultMessage.Message + " " + resultMessage.Data;
					return null;
				}
			}
			catch (Exception ex)
			{
				File.WriteException(this.GetType().FullName + ".GetTokenUsingPost:", ex);
				errorMessage = ex.ToString();
				return null;
			}
		}
	}
}
