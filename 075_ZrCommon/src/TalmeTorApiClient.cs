/*
 * Thin WebClient wrappers for the platform API: a JSON POST with an optional cookie, and a plain
 * GET. Both decode responses as UTF-8.
 */
using System;
using System.Net;
using System.Text;

namespace ZrCommon
{
    public class TalmeTorApiClient
    {

        public static string UploadData(string url, string postData, string HeaderValue)
        {
            byte[] postBytes = Encoding.UTF8.GetBytes(postData);
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers.Add("Content-Type", "application/json");
                client.Headers.Add("ContentLength", postData.Length.ToString());
                client.Headers.Add("Accept", "application/json");
                if (!string.IsNullOrEmpty(HeaderValue))
                    client.Headers.Add("Cookie", HeaderValue);
                // WebClient throws WebException for non-success status codes, so errors surface as
                // exceptions rather than as a returned string.
                byte[] responseBytes = client.UploadData(url, "POST", postBytes);

                return Encoding.GetEncoding("UTF-8").GetString(responseBytes);
            }
        }
        public static string DownloadString(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                string returnvalue = client.DownloadString(url);
                return returnvalue;
            }
        }
    }

}
