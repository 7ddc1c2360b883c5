using System.Collections.Generic;

namespace ZrApplicationMap
{
    /// <summary>
    /// 报告相关的全局设置
    /// </summary>
    public static class Report
    {
        /// <summary>
        /// 网页委托公共信息字段与检测公共信息字段的对应（系统设置 KVWebCommonInfoAndTBMCommonInfo，启动时读入）
        /// </summary>
        public static Dictionary<string, string> KVWebCommonInfoAndTBMCommonInfo = new Dictionary<string, string>();

        /// <summary>
        /// 报告使用自定义二维码（系统设置 启用自定义二维码功能）
        /// </summary>
        public static bool IsUsingCustomQRCode;

        /// <summary>
        /// 自定义二维码服务地址（系统设置 自定义二维码服务地址）
        /// </summary>
        public static string CustomQRCodeServerUrl;

        /// <summary>
        /// 报告声明（系统设置 报告声明）
        /// </summary>
        public static string Declare;

        /// <summary>
        /// 报告上的地址（系统设置 报告地址）
        /// </summary>
        public static string Address;
    }
}
