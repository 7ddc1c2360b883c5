/*
 * Sends JSON over HTTP with WebClient. UploadData POSTs a UTF-8 body and returns the reply decoded
 * as UTF-8; DownloadString GETs a URL as a UTF-8 string.
 */
using System;
using System.Text;
using System.Net;

namespace ZrProjectManage.Bll
{
    public class ZhiWoApiClient
    {
        public static string UploadData(string url, string postData)
        {
            byte[] data = Encoding.UTF8.GetBytes(postData);
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = System.Text.Encoding.UTF8;

                webClient.Headers.Add("Content-Type", "application/json");
                webClient.Headers.Add("ContentLength", postData.Length.ToString());
                webClient.Headers.Add("Accept", "application/json");
                // WebClient throws WebException for failed connections and non-success status
                // codes, so callers get an exception rather than an empty string.
                byte[] responseArray = webClient.UploadData(url, "POST", data);
                return Encoding.GetEncoding("UTF-8").GetString(responseArray);
            }
        }
        public static string DownloadString(string url)
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = System.Text.Encoding.UTF8;

                string response = webClient.DownloadString(url);
                return response;

            }
        }
    }
}
