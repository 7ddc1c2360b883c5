/*
 * Pools HttpClient objects in two independent pools. Each pool has its own lock, keys its clients
 * by hash code, and keeps a Status record with a use count and a Busy flag. GetHttpClient and
 * GetHttpClientFuJian return the first client not marked busy, or create a keep-alive client when
 * none is free, and throw once 21 clients exist and all are busy. Callers must release a client
 * through Done or DoneFuJian, matching the pool it came from, which clears Busy. A client that is
 * never released stays busy and counts toward the limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using ZrLog4Net;
namespace BRARITOR.DB
{
    public static class HttpClientFactory
    {
        /// <summary>
        /// CallCount starts at 1 because a Status is created when its client is first handed out.
        /// Next adds one for each reuse and marks the client busy again.
        /// </summary>
        public sealed class Status
        {
            public Status()
            {
                CallCount = 1;
                Busy = true;
            }

            public void Next()
            {
                CallCount++;
                Busy = true;
            }
            public string Url { get; set; }
            public int CallCount { get; set; }

            public bool Busy { get; set; }
        }

        static readonly object @lock = new object();

        /// <summary>
        /// Both dictionaries share keys: entries are added in pairs under the lock and never
        /// removed.
        /// </summary>
        static Dictionary<int, HttpClient> dictHttpClient = new Dictionary<int, HttpClient>();
        static Dictionary<int, Status> dictHttpClientStatus = new Dictionary<int, Status>();

        public static HttpClient GetHttpClient(string url)
        {
            var key = 0;
            lock (@lock)
            {
                // When no client is free, FirstOrDefault returns a default pair whose Key is 0, so
                // key 0 is read as "no free client".
                key = dictHttpClientStatus.FirstOrDefault(i => i.Value.Busy == false).Key;
                if (key == 0)
                {
                    // Example: with 20 clients all busy, a 21st is created; with 21 all busy,
                    // Count is 21 > 20, so the table is logged and the call throws.
                    if (dictHttpClientStatus.Count > 20)//HttpClient超过20个则抛出异常
                    {
                        HttpClientFactory.WriteStatusLog();
                        throw new Exception("HttpClient 没有可用资源使用，使用超出上限，请联系管理员");
                    }
                    var tempHttpClient = new HttpClient();
                    // HttpClient keeps object's identity hash, so Done can recompute the same key
                    // from the same instance.
                    key = tempHttpClient.GetHashCode();
                    tempHttpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                    dictHttpClient.Add(key, tempHttpClient);
                    dictHttpClientStatus.Add(key, new Status());
                    // The new client is already marked busy because the Status constructor sets
                    // Busy.
                    return tempHttpClient;
                }
                // The lookup and the Busy update happen inside one lock, so two callers cannot
                // both claim the same free client.
                dictHttpClientStatus[key].Next();
                return dictHttpClient[key];
            }
        }

        /// <summary>
        /// Only clears Busy: the client is not disposed and remains available for reuse. A client
        /// from the FuJian pool is not found here and stays busy.
        /// </summary>
        public static void Done(this HttpClient httpClient)
        {
            if (httpClient == null) return;

            lock (@lock)
            {
                var key = httpClient.GetHashCode();
                Console.WriteLine("HttpClient is done HashCode:" + key);
                if (dictHttpClient.ContainsKey(key))
                    dictHttpClientStatus[key].Busy = false;
            }
        }
        public static void WriteStatusLog()
        {
            File.WriteLine($"HttpClientFactory Info Count:{ dictHttpClientStatus.Count },Details:{JsonConvert.SerializeObject(dictHttpClientStatus)}");
        }

        #region HttpClient申请HttpClient
       static readonly object lockFuJian = new object();

        static Dictionary<int, HttpClient> dictHttpClientFuJian = new Dictionary<int, HttpClient>();
        static Dictionary<int, Status> dictHttpClientStatusFuJian = new Dictionary<int, Status>();

        /// <summary>
        /// Works like GetHttpClient but uses its own lock and dictionaries. Timeout can only be set
        /// before a client's first request, so it is set at creation; a reused client keeps its
        /// original timeout, and timeOut affects only newly created clients.
        /// </summary>
        public static HttpClient GetHttpClientFuJian(int timeOut)
        {
            var key = 0;
            lock (lockFuJian)
            {
                key = dictHttpClientStatusFuJian.FirstOrDefault(i => i.Value.Busy == false).Key;
                if (key == 0)
                {
                    if (dictHttpClientFuJian.Count > 20)//HttpClient超过20个则抛出异常
                    {
                        HttpClientFactory.WriteStatusLog();
                        throw new Exception("HttpClient 没有可用资源使用，使用超出上限，请联系管理员");
                    }
                    var tempHttpClient = new HttpClient();
                    key = tempHttpClient.GetHashCode();
                    tempHttpClient.Timeout = TimeSpan.FromSeconds(timeOut);
                    tempHttpClient.DefaultRequestHeaders.Connection.Add("keep-alive");
                    dictHttpClientFuJian.Add(key, tempHttpClient);
                    dictHttpClientStatusFuJian.Add(key, new Status());
                    return tempHttpClient;
                }
                dictHttpClientStatusFuJian[key].Next();
                return dictHttpClientFuJian[key];
            }
        }

        /// <summary>
        /// id only tags the log lines so a release can be matched to its caller. A client not found
        /// in this pool is logged and otherwise left alone.
        /// </summary>
        public static void DoneFuJian(this HttpClient httpClient,long id)
        {
            if (httpClient == null) return;

            lock (lockFuJian)
            {
                var key = httpClient.GetHashCode();
                if (dictHttpClientFuJian.ContainsKey(key))
                {
                    File.WriteLine($"DoneFuJian id:{id} SET httpClientHashCode {key} Busy = false");
                    dictHttpClientStatusFuJian[key].Busy = false;                   
                }
                else
                {
                    File.WriteLine($"DoneFuJian id:{id} httpClientHashCode {key} IS NOT IN dictHttpClientFuJian");
                }

            }
        }
        #endregion
    }
}
