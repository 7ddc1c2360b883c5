/*
 * Reads the user settings section through IniSet one key at a time and keeps each value after its
 * first read. A boolean option is true only for the exact text 是. A string option returns the raw
 * text, and a missing key reads as an empty string.
 */
using System.Collections.Generic;
using BRARITOR.Base.CommonFunctions;

namespace ZrApplicationMap
{
    /// <summary>
    /// 用户配置：Settings.ini 的“用户配置”节，由用户设置窗体（FormUserConfig）写入；键为窗体上的
    /// 文字，复选框保存“是”/“否”。读过的值缓存起来，保存设置后调用 Reset 重新读取。
    /// </summary>
    public static class UserConfig
    {
        const string SECTION = "用户配置";
        static readonly Dictionary<string, string> cache = new Dictionary<string, string>();

        /// <summary>
        /// The lock covers the whole lookup, so two threads that miss the same key cannot both
        /// write it. A missing key is cached as empty and is not read again until Reset.
        /// </summary>
        static string read(string key)
        {
            lock (cache)
            {
                string value;
                if (!cache.TryGetValue(key, out value))
                {
                    value = IniSet.ReadKey(SECTION, key) ?? "";
                    cache[key] = value;
                }
                return value;
            }
        }

        /// <summary>
        /// 清除缓存，下次读取时重新取配置文件
        /// </summary>
        public static void Reset()
        {
            lock (cache) cache.Clear();
        }

        /// <summary>
        /// Any other value reads as false, including an absent key or 是 with surrounding spaces.
        /// </summary>
        public static bool IsNoButtonIcon => read("无图标主题模式") == "是";
        public static bool IsAppendAmount_AtReportReceive => read("报告领取台账导出签名包含折后价") == "是";
        public static bool IsAutoCalcTotalAmount_AtChargeQuery => read("收费台帐导出自动计算总价") == "是";
        public static bool IsShowDataSource_AtTrustFile => read("委托书打印显示数据来源") == "是";
        public static bool IsExportCheckItemsDetails_AtChargeQuery => read("收费台帐导出检测参数详情") == "是";
        public static string ExportCheckItemsDetailsRole_AtChargeQuery => read("收费台帐导出检测参数详情规则");
        public static bool IsAppendColumn_FirstReportReceivedDate_AtChargeQuery => read("收费台帐显示第一个报告领取日期") == "是";
        public static bool IsAppendColumn_ReportReceived_TrialQuery => read("试验台帐增加报告领取状态列") == "是";
        public static bool IsAppendColumn_ReportModify_TrialQuery => read("试验台帐增加报告修改状态列") == "是";
        public static string PdfPreviewAssembly => read("pdf预览插件");
        public static string PdfProcessAssembly => read("pdf报告文件处理程序");
        public static string OfficeVersion => read("office版本");
        public static string OfficeToPdfAssembly => read("office文档转pdf接口文件");
    }
}
