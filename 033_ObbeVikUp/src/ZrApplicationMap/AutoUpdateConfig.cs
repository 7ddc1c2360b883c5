/*
 * Static update-service settings. Host is the base address for every WebApiHelper request.
 */
namespace ZrApplicationMap
{
    public static class AutoUpdateConfig
    {
        /// <summary>
        /// 请求地址
        /// </summary>
        public static string Host;

        public static string AppID;

        public static string AppPassWord;

        public static int Classify = 0;
    }
}
