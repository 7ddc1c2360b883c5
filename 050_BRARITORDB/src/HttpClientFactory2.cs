using System;
using System.Collections.Generic;
using System.Net.Http;

namespace BRARITOR.DB
{
    /// <summary>
    /// Keeps one client per distinct url string, created on first use and kept for the life of the
    /// process.
    /// </summary>
    public static class HttpClientFactory2
    {
        static readonly object @lock = new object();
        static Dictionary<string, HttpClient> dictHttpClient = new Dictionary<string, HttpClient>();

        public static HttpClient GetHttpClient(string url)
        {
            lock (@lock)
            {
                // Checked under the lock, so a lookup never overlaps an Add on another thread and two
                // threads racing on a new url do not both Add it; a second Add would throw.
                if (dictHttpClient.ContainsKey(url))
                    return dictHttpClient[url];
                // new Uri throws UriFormatException for a malformed url, and in that case nothing
                // is cached.
                var tempHttpClient = new HttpClient()
                {
                    BaseAddress = new Uri(url),
                };
                tempHttpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                dictHttpClient.Add(url, tempHttpClient);
                return tempHttpClient;
            }
        }
    }
}
