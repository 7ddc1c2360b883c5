using System.Linq;

namespace BRARITOR.Base.CommonFunctions
{
    public class IPTool
    {
        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        /// <returns></returns>
		public static string GetIP()
        {
            string result;
            try
            {
                System.Net.IPHostEntry ipHost = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
                // Takes the first IPv4 (InterNetwork) address. If there is none, FirstOrDefault
                // gives null, ToString throws, and the catch below handles it.
                result = ipHost.AddressList.FirstOrDefault(e => (e.AddressFamily.ToString().Equals("InterNetwork"))).ToString();
            }
            catch
            {
                // Returned as ordinary text in place of an address, so callers must compare
                // against it.
                result = "获取出错";
            }
            return result;
        }

        public static string GetWebApiUrlFromDynamicDomain(string webApiUrl)
        {
            try
            {
                string[] domain = webApiUrl.Split(':');
                string ip = GetDynaminDomainIP(domain[1].Replace("//", ""));
                if (ip.Contains(":")) ip = "[" + ip + "]";
                return string.Format("{0}://{1}:{2}", domain[0], ip, domain[2]);
            }
            catch (System.Exception ex)
            {
                MsgShow.MsgError(ex.Message);
                return null;
            }
        }

        public static string GetDynaminDomainIP(string domainName)
        {
            //iPv6 and iPv4
            System.Net.IPHostEntry ipHost = System.Net.Dns.GetHostEntry(domainName);
            // Uses the first resolved address, which may be IPv6 or IPv4 depending on resolver
            // order.
            var a = new System.Net.IPEndPoint(ipHost.AddressList[0], 0);
            return a.Address.ToString();
        }
    }
}
